/*
 * Checks how the API classes turn HTTP replies into ApiResponse values by pointing them at a
 * LocalServer whose handler picks each reply. Each test builds an HttpClientFactory through
 * Factory, wraps it in an API class, then inspects the responses, the requests the server recorded
 * and the remarks TestErrorHandler logged. The handlers read a captured local, so assigning a new
 * Reply changes what the next call receives. The clock test changes static SystemDateTime state
 * and restores it in finally.
 */
using System.Net;
using MelriFen.Api;
using MelriFen.Api.Api;
using MelriFen.Api.Factories;
using Xunit;

namespace MelriFen.Tests.Api;

/// <summary>
/// xUnit runs classes that share a collection one at a time, so these never overlap HttpCacheTests
/// while the clock offset is shifted.
/// </summary>
[Collection("Api")]
public class BaseApiTests
{
    /// <summary>
    /// Both address delegates return the server's URL, so every request the factory builds reaches
    /// LocalServer.
    /// </summary>
    private static HttpClientFactory Factory(LocalServer server, TestErrorHandler errors = null) =>
        new(new TestApiHeaders("user"), errors ?? new TestErrorHandler(), () => server.Url, () => server.Url, () => 1);

    /// <summary>
    /// The rows fix the order the test expects: message, then Message, then error_description, then
    /// error, with MessageKey always taken from error. For example, the 401 row lacks message, so
    /// Message yields m2. An empty body yields nulls, and status 500 yields nulls even with the
    /// fields present.
    /// </summary>
    [Theory]
    [InlineData(400, "{\"message\":\"m1\",\"Message\":\"m2\",\"error_description\":\"d\",\"error\":\"k\"}", "m1", "k")]
    [InlineData(401, "{\"Message\":\"m2\",\"error_description\":\"d\",\"error\":\"k\"}", "m2", "k")]
    [InlineData(426, "{\"error_description\":\"d\",\"error\":\"k\"}", "d", "k")]
    [InlineData(400, "{\"error\":\"k\"}", "k", "k")]
    [InlineData(400, "", null, null)]
    [InlineData(500, "{\"message\":\"m1\",\"error\":\"k\"}", null, null)]
    public async Task FailedReplyReportsTheFirstFilledErrorFieldForKnownStatusesOnly(int status, string body, string message, string key)
    {
        using var server = new LocalServer(_ => new LocalServer.Reply(status, body));
        var factory = Factory(server);

        var post = await new NewsApi(null, factory, new TestErrorHandler()).MarkAsRead(3);
        var get = await new AppSettingsApi(factory, new TestErrorHandler()).GetAppSettings();

        foreach (var response in new MelriFen.Api.Models.ApiResponse[] { post, get })
        {
            Assert.False(response.Success);
#pragma warning disable CS0618
            Assert.Equal((HttpStatusCode)status, response.StatusCode);
#pragma warning restore CS0618
            Assert.Equal(message, response.Message);
            Assert.Equal(key, response.MessageKey);
            Assert.Null(response.Exception);
        }
        Assert.Null(get.Result);
    }

    [Fact]
    public async Task TypedRepliesAreReadAndAnUnreadableOneFailsToSend()
    {
        var reply = new LocalServer.Reply(200, "{\"UseLoyaltyGifts\":true,\"BalanceOfValidGifts\":4.5}");
        using var server = new LocalServer(_ => reply);
        var errors = new TestErrorHandler();
        var api = new LoyaltyProgramApi(Factory(server), errors);

        var read = await api.GetFullInfo();
        Assert.True(read.Success);
        Assert.Equal(4.5, read.Result.BalanceOfValidGifts);

        // A status 200 reply that is not JSON must come back as FailedToSend, and the logged
        // remark must end with the request path.
        reply = new LocalServer.Reply(200, "<html>");
        var unreadable = await api.GetFullInfo();
        Assert.True(unreadable.FailedToSend);
        Assert.Null(unreadable.Result);
        Assert.Contains(errors.Errors, e => e.EndsWith("/api/LoyaltyProgram/GetFullInformation"));

        reply = new LocalServer.Reply(200, "");
        var posted = await api.UpdateLoyaltyGiftUsage(new MelriFen.Api.Dto.LoyaltyProgramGiftUsageDto { UseLoyaltyGifts = true });
        Assert.True(posted.Success);
        Assert.Equal("{\"UseLoyaltyGifts\":true}", server.Requests.Last().Body);
    }

    [Fact]
    public async Task ServerDateHeaderSetsTheClockOffsetAndAnUnreadableOneLeavesIt()
    {
        var reply = new LocalServer.Reply(400, "{}", ("Date", DateTime.UtcNow.AddHours(-2).ToString("r")));
        using var server = new LocalServer(_ => reply);
        var api = new NewsApi(null, Factory(server), new TestErrorHandler());
        try
        {
            await api.MarkAsRead(1);
            // The server's Date is two hours behind, so SystemDateTime should lag by about 7200
            // seconds, with five seconds of slack for run time. A 400 reply still sets it.
            Assert.InRange(DateTime.UtcNow - SystemDateTime.UtcNow, TimeSpan.FromSeconds(7195), TimeSpan.FromSeconds(7205));
            Assert.InRange(DateTime.Now - SystemDateTime.Now, TimeSpan.FromSeconds(7195), TimeSpan.FromSeconds(7205));

            reply = new LocalServer.Reply(200, "", ("Date", "yesterday"));
            await api.MarkAsRead(1);
            Assert.InRange(DateTime.UtcNow - SystemDateTime.UtcNow, TimeSpan.FromSeconds(7195), TimeSpan.FromSeconds(7205));

            // A later Date replaces the offset rather than adding to it, so SystemDateTime moves
            // to about 300 seconds ahead.
            reply = new LocalServer.Reply(200, "", ("Date", DateTime.UtcNow.AddMinutes(5).ToString("r")));
            await api.MarkAsRead(1);
            Assert.InRange(SystemDateTime.UtcNow - DateTime.UtcNow, TimeSpan.FromSeconds(295), TimeSpan.FromSeconds(305));
        }
        finally
        {
            SystemDateTime.ResetDateTime();
        }
    }
}
