/*
 * Tests the HTTP cache in two ways: through API classes against a LocalServer, counting how often
 * each path reaches the server, and directly on HttpCacheManager with hand-built messages. A
 * cached GET shows up as a call that returns data without raising the server's count.
 */
using MelriFen.Api.Api;
using MelriFen.Api.Factories;
using Xunit;
using Point = GeoLibrary.Model.Point;

namespace MelriFen.Tests.Api;

[Collection("Api")]
public class HttpCacheTests
{
    private const string Services = "/api/AvailableServices/Get";

    /// <summary>
    /// The user string becomes the bearer token in TestApiHeaders, so two factories act as two
    /// users.
    /// </summary>
    private static HttpClientFactory Factory(LocalServer server, string user = "user") =>
        new(new TestApiHeaders(user), new TestErrorHandler(), () => server.Url, () => server.Url, () => 1);

    [Fact]
    public async Task OnlyAnnotatedSuccessfulNonEmptyGetsAreCachedAndPerUser()
    {
        // The Services path first gets a 500, then a blank 200, and then a JSON list on every
        // later call.
        var replies = new Queue<LocalServer.Reply>(new[]
        {
            new LocalServer.Reply(500, "{}"),
            new LocalServer.Reply(200, " "),
        });
        using var server = new LocalServer(r => r.Path == Services && replies.Count > 0
            ? replies.Dequeue()
            : new LocalServer.Reply(200, "[{\"ServiceId\":7}]"));
        var services = new ServiceApi(Factory(server), new TestErrorHandler());

        // Trace: the 500 and the blank reply are not stored, the third call fetches and stores the
        // list, and the fourth is served from the cache, so the server sees Services three times.
        Assert.False((await services.GetServices()).Success);
        Assert.Null((await services.GetServices()).Result);
        Assert.Equal(7, (await services.GetServices()).Result.Single().Id);
        Assert.Equal(7, (await services.GetServices()).Result.Single().Id);
        Assert.Equal(3, server.Count(Services));

        // A different user misses the cache and reaches the server, which raises the count to
        // four.
        await new ServiceApi(Factory(server, "other"), new TestErrorHandler()).GetServices();
        Assert.Equal(4, server.Count(Services));

        var cars = new CarApi(Factory(server), new TestErrorHandler());
        // Two live-car calls make two hits, so that endpoint is not cached.
        await cars.GetCarsLiveData();
        await cars.GetCarsLiveData();
        Assert.Equal(2, server.Count("/api/CarsLive/GetAvailableCars"));
    }

    [Fact]
    public async Task ETagRevalidationKeepsTheEntryOnNotModifiedAndTakesANewerReply()
    {
        // Doubled braces are literal braces in string.Format, and {0} sets the zone Id. GeoJSON
        // puts longitude first, so 54.69 is read back as Latitude.
        const string zone = "[{{\"Id\":{0},\"PinPositions\":{{\"type\":\"Point\",\"coordinates\":[25.28,54.69]}}}}]";
        var reply = new LocalServer.Reply(200, string.Format(zone, 1), ("ETag", "\"v1\""), ("Last-Modified", "Mon, 01 Jan 2024 00:00:00 GMT"));
        using var server = new LocalServer(_ => reply);
        var zones = new ZoneApi(Factory(server, Guid.NewGuid().ToString()), new TestErrorHandler());

        var first = await zones.GetParkingZones();
        Assert.Equal(54.69, ((Point)first.Result.Single().PinPositions).Latitude);

        // A 304 has no body, so Id 1 must come from the cached entry, and the request must carry
        // the stored ETag.
        reply = new LocalServer.Reply(304);
        Assert.Equal(1, (await zones.GetParkingZones()).Result.Single().Id);
        Assert.Equal("\"v1\"", server.Requests.Last().Headers["If-None-Match"]);

        reply = new LocalServer.Reply(200, string.Format(zone, 2), ("ETag", "\"v2\""), ("Last-Modified", "Tue, 02 Jan 2024 00:00:00 GMT"));
        // A new 200 with ETag v2 replaces the entry, and the next revalidation sends v2.
        Assert.Equal(2, (await zones.GetParkingZones()).Result.Single().Id);
        reply = new LocalServer.Reply(304);
        Assert.Equal(2, (await zones.GetParkingZones()).Result.Single().Id);
        Assert.Equal("\"v2\"", server.Requests.Last().Headers["If-None-Match"]);
    }

    [Fact]
    public async Task EntriesLiveForTheirMinutesFirstLoadMayBeStaleAndANewVersionClearsAll()
    {
        var version = 1;
        // The cache reads the version through this delegate, and the last assertion shows that a
        // changed version drops every entry.
        var cache = new HttpCacheManager(() => version);
        // A Guid in each URL keeps the entries from different steps apart.
        HttpRequestMessage Get(string path) => new(HttpMethod.Get, "http://127.0.0.1/" + path + Guid.NewGuid());
        HttpResponseMessage Ok() => new(System.Net.HttpStatusCode.OK) { Content = new StringContent("[1]") };

        var fresh = Get("fresh");
        var live = new HttpCacheAttribute { ExpireInMinutes = 5 };
        await cache.AddToCache(fresh, Ok(), live);
        Assert.Equal("[1]", await (await cache.GetFromCache(fresh, live)).Content.ReadAsStringAsync());

        var stale = Get("stale");
        var expired = new HttpCacheAttribute { ExpireInMinutes = 0 };
        await cache.AddToCache(stale, Ok(), expired);
        Assert.Null(await cache.GetFromCache(stale, expired));
        var firstLoad = new HttpCacheAttribute { ExpireInMinutes = 0, FirstLoadFromCache = true };
        // FirstLoadFromCache returns the expired entry on the first read only, and the second read
        // gets null.
        Assert.NotNull(await cache.GetFromCache(stale, firstLoad));
        Assert.Null(await cache.GetFromCache(stale, firstLoad));

        var posted = new HttpRequestMessage(HttpMethod.Post, fresh.RequestUri + "post");
        await cache.AddToCache(posted, Ok(), live);
        // A POST response is not stored, even with a live attribute.
        Assert.Null(await cache.GetFromCache(posted, live));

        version = 2;
        Assert.Null(await cache.GetFromCache(fresh, live));
    }
}
