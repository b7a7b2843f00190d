using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Jobs after the app was put away or a screen left with back: a trip ended where the phone was carried after the
/// app came back, and the carpool listings shown again after a listing's details.
/// </summary>
public class DeviceResumeLocationAndBackTests
{
    [Fact]
    public async Task A_trip_ends_in_the_zone_the_phone_was_carried_into_after_the_app_came_back()
    {
        // The phone stands outside every zone, by the car parked in the airport's zone.
        await using var session = await DeviceSession.StartAsync("54.6372,25.2798");
        var user = await session.SignInDriver("61230041");
        await session.StartTripInNearestCar();

        // The app put away and taken up again, then the car driven into Vilnius's zone and the trip ended there.
        await session.Run("home");
        await session.Run("open");
        await session.Run("location 54.6872 25.2797");
        var transcript = await session.Run("tap reservationDrawerFinishTripButton") + await session.Run("tap finishTaskButton")
                         + await session.Run("wait 5000") + await session.Run("screen");

        Assert.DoesNotContain("must be parked in a parking zone", transcript);
        Assert.Null(session.InStore(_ => user.Trip));
    }

    [Fact]
    public async Task Back_from_a_listings_details_shows_the_listings_again()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230042");

        var transcript = await session.OpenListing("Rūta");
        var details = await session.Run("screen");
        transcript += await session.Run("back") + await session.Run("wait 1500");
        var listings = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("btnBookRide", details);
        Assert.Contains("carpool_listing_driver_name TextView \"Rūta\" shown", listings);
        Assert.DoesNotContain("btnBookRide", listings);
    }
}
