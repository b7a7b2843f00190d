/*
 * Runs the registration and login flows end to end against a real backend app: StartBackend boots
 * it on a loopback port, and each test drives it only through the client Api classes built on an
 * HttpClientFactory. The factory is given the same Headers instance the test keeps, so changing
 * its Token or Device between calls changes what later requests send. The confirmation and device
 * codes are read from the backend's Store, taken from the app's services, rather than from any
 * response.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using MelriFen.Api.Api;
using MelriFen.Api.Enum;
using MelriFen.Api.Factories;
using MelriFen.Api.Interfaces;
using MelriFen.Backend;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace MelriFen.Tests.Backend;

/// <summary>
/// Registration by phone and then login, through MelriFen.Api's own Api classes and client factory,
/// against the backend stand-in running on a free loopback port.
/// </summary>
public class BackendRegistrationLoginTests
{
    [Fact]
    public async Task RegistrationThenLogin_IssuesTokenThatOpensTheProfile()
    {
        // Each test gets its own backend, so the store starts empty and the first GetToken finds
        // no user.
        var (backend, url) = await StartBackend();
        await using var _ = backend;

        var headers = new Headers();
        var errors = new Errors();
        // Both address providers return the same backend URL; the factory holds this Headers
        // instance, which is how the token set later is expected to reach the profile request.
        var factory = new HttpClientFactory(headers, errors, () => url, () => url, () => 1);
        var authorizeApi = new AuthorizeApi(factory, errors);
        var registrationApi = new RegistrationApi(factory, errors);
        const string phone = "+370 612 34567";

        var unknown = await authorizeApi.GetToken(phone);
        Assert.Equal("BadPasswordOrUsername", unknown.MessageKey);

        Assert.True((await registrationApi.StartRegistration(phone)).Success);
        // The store keys registrations by the phone's digits alone, so "+370 612 34567" is looked
        // up as "37061234567".
        var code = backend.Services.GetRequiredService<Store>().Registrations["37061234567"].Code;
        // Picks a code that always differs from the real one: if the real code is 111111 the wrong
        // guess is 222222, otherwise it is 111111.
        var wrong = await registrationApi.ConfirmRegistration(phone, code == "111111" ? "222222" : "111111");
        Assert.Equal("WrongConfirmationCode", wrong.MessageKey);
        Assert.True((await registrationApi.ConfirmRegistration(phone, code)).Success);
        Assert.True((await registrationApi.FinishRegistration(phone, "ona@example.com", "Ona", "Onaitė")).Success);

        var login = await authorizeApi.GetToken(phone);
        Assert.True(login.Success, login.Message);
        // The headers always send Country LT, and the login answers with that single country and
        // the same user id listed under it.
        Assert.Equal(new[] { "LT" }, login.Result.Countries);
        Assert.Equal(login.Result.UserId, login.Result.UserIds["LT"]);
        Assert.False(login.Result.PassCodeNeeded);

        // Until now Token was null, so GetAuthenticationHeader sent no Authorization header; from
        // here on it gives a Bearer header with this token.
        headers.Token = login.Result.Token;
        var profile = await new UserProfileApi(factory, errors).GetProfileData();
        Assert.True(profile.Success, profile.Message);
        Assert.Equal("Ona", profile.Result.Name);
        // The profile holds the number as "+" followed by digits, not in the spaced form it was
        // registered with.
        Assert.Equal("+37061234567", profile.Result.PhoneNumber);

        await backend.StopAsync();
    }

    /// <summary>
    /// The app confirms a known user's new device with the code sent at login through the registration confirm route.
    /// </summary>
    [Fact]
    public async Task LoginOnANewDevice_IsConfirmedThroughRegistrationConfirm()
    {
        var (backend, url) = await StartBackend();
        await using var _ = backend;
        var headers = new Headers();
        var factory = new HttpClientFactory(headers, new Errors(), () => url, () => url, () => 1);
        var authorizeApi = new AuthorizeApi(factory, new Errors());
        var registrationApi = new RegistrationApi(factory, new Errors());
        var store = backend.Services.GetRequiredService<Store>();
        const string phone = "+37061234567";
        await registrationApi.StartRegistration(phone);
        // Registration is only started and confirmed, without FinishRegistration, yet the store
        // then holds a user that FindUser returns.
        Assert.True((await registrationApi.ConfirmRegistration(phone, store.Registrations["37061234567"].Code)).Success);

        // A DeviceId other than the default "test-device" used at registration makes this login
        // come from a new device.
        headers.Device = "second-phone";
        Assert.Equal("DeviceVerificationNeeded", (await authorizeApi.GetToken(phone)).MessageKey);
        // The device code stored on the user is sent through the registration confirm route, after
        // which the same login succeeds.
        Assert.True((await registrationApi.ConfirmRegistration(phone, store.FindUser(phone).DeviceCode)).Success);
        var login = await authorizeApi.GetToken(phone);
        Assert.True(login.Success, login.Message);
    }

    /// <summary>
    /// Binds a listener to port 0 so the OS picks a free loopback port, reads that port, releases
    /// it and hands the URL to the backend through --urls; the caller owns the returned app and
    /// disposes it.
    /// </summary>
    internal static async Task<(WebApplication Backend, string Url)> StartBackend()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        listener.Stop();
        var backend = BackendApp.Build(new[] { "--urls", url });
        await backend.StartAsync();
        return (backend, url);
    }

    /// <summary>
    /// Fixed header values for the client: DeviceId from Device, Country LT, a DateTime header
    /// holding the given ticks, and a bearer header only once Token is set.
    /// </summary>
    private class Headers : IApiHeaders
    {
        public string Token, Device = "test-device";
        public DeviceType GetDeviceType() => DeviceType.Android;
        public List<KeyValuePair<string, string>> GetHeaders() => new() { new("DeviceId", Device), new("Country", "LT") };
        public AuthenticationHeaderValue GetAuthenticationHeader() => Token == null ? null : new AuthenticationHeaderValue("Bearer", Token);
        /// <summary>
        /// Only the DateTime header is added; the token argument is ignored in both overloads.
        /// </summary>
        public void AddRemainingHeaders(HttpRequestHeaders headers, long ticks, string token) => headers.Add("DateTime", ticks.ToString());
        public void AddRemainingHeaders(IDictionary<string, string> headers, long ticks, string token) => headers["DateTime"] = ticks.ToString();
        public string GetPasscodeTokenHeader() => null;
        public List<string> GetCertificatePublicKeys() => new();
        public List<string> GetValidSslSubjects() => new();
        public string GetId() => "test-device";
        public string GetFormat() => "{0}{1}{2}{3}";
        public string GetString() => string.Empty;
        public string GetUser() => null;
    }

    /// <summary>
    /// Discards every error and trace, so failures show only through the responses the tests assert
    /// on.
    /// </summary>
    private class Errors : IApiErrorHandler
    {
        public void LogError(Exception ex, string remark) { }
        public void Trace(string message) { }
        public int Platform => 1;
    }
}
