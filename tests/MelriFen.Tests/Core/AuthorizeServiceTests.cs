/*
 * Checks the authorize service's login and logout against a route that the CoreHost's local server
 * answers, so the token comes from the test itself. It then inspects the service's current user,
 * its status messages, the secure storage entry and the request that was sent.
 */
using System.Text;
using MelriFen.Core;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Tests.Api;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Xunit;

namespace MelriFen.Tests.Core;

[Collection("Core")]
public class AuthorizeServiceTests(CoreHost host)
{
    /// <summary>
    /// Builds an unsigned JWT with alg none: the header and payload are base64url encoded (padding
    /// trimmed, + and / replaced) and the signature part is left empty after the final dot.
    /// </summary>
    private static string Jwt(string payloadJson)
    {
        static string Part(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        return $"{Part("{\"alg\":\"none\",\"typ\":\"JWT\"}")}.{Part(payloadJson)}.";
    }

    [Fact]
    public async Task Login_keeps_the_user_from_the_token_and_logout_forgets_it()
    {
        // Each country claim holds a JSON string; LT carries userId 42 and LV an empty object, so
        // both countries are listed but only LT gets a user id.
        var token = Jwt("{\"LT\":\"{\\\"userId\\\":\\\"42\\\"}\",\"LV\":\"{}\"}");
        // The route accepts only a body that holds the digits 37060000001; any other number gets
        // the 400 BadPasswordOrUsername reply.
        host.Route("api/User/Login", request => request.Body.Contains("37060000001")
            ? new LocalServer.Reply(200, $"{{\"access_token\":\"{token}\",\"refresh_token\":\"r1\",\"username\":\"37060000001\",\"expires_in\":3600}}")
            : new LocalServer.Reply(400, "{\"message\":\"Bad password or username\",\"error\":\"BadPasswordOrUsername\"}"));
        var auth = Mvx.IoCProvider.Resolve<IAuthorizeService>();
        var statuses = new List<AuthStatus>();
        // MvxReference.Strong keeps the lambda subscribed until the token is disposed at the end
        // of the test.
        using var token1 = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<AuthStatusChangedMessage>(m => statuses.Add(m.Parameter), MvxReference.Strong);

        // The number is sent as digits, 37060000002, which is not the accepted one, so this login
        // is refused.
        var refused = await auth.LoginAsync("+370 600 00002");
        Assert.False(refused.Success);
        Assert.Equal("BadPasswordOrUsername", refused.MessageKey);
        Assert.Null(auth.CurrentUser);

        var response = await auth.LoginAsync("+370 600 00001");

        Assert.True(response.Success);
        Assert.Equal(AuthStatus.LoggedIn, auth.Status);
        Assert.Equal("37060000001", auth.CurrentUser.Username);
        Assert.Equal(new[] { "LT", "LV" }, auth.CurrentUser.Countries);
        Assert.Equal("42", auth.CurrentUser.UserIds["LT"]);
        Assert.False(auth.CurrentUser.UserIds.ContainsKey("LV"));
        // The stored account record includes the refresh token from the reply.
        Assert.Contains("\"r1\"", await SecureStorage.GetAsync("account"));
        var login = host.Server.Requests.Last(r => r.Path == "/api/User/Login");
        Assert.Equal("37060000001", login.Headers["PhoneNumber"]);

        // The token already gives LT, so no refresh is asked for.
        var logins = host.Server.Count("/api/User/Login");
        await auth.LoginIntoCountryIfNeeded(CountryCode.LT);
        Assert.Equal(logins, host.Server.Count("/api/User/Login"));

        await auth.LogoutAsync();

        Assert.Equal(AuthStatus.LoggedOut, auth.Status);
        Assert.Null(auth.CurrentUser);
        Assert.Null(await SecureStorage.GetAsync("account"));
        // Only the last two messages are compared, so anything published earlier does not matter.
        Assert.Equal(new[] { AuthStatus.LoggedIn, AuthStatus.LoggedOut }, statuses.TakeLast(2));
    }
}
