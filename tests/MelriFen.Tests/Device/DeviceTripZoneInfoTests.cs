using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A job a driver does on the phone during a trip: the car driven into the airport's zone, the drawer tells what ending
/// the trip there costs.
/// </summary>
public class DeviceTripZoneInfoTests
{
    [Fact]
    public async Task A_trip_driven_into_the_airport_zone_shows_its_drop_off_fee_in_the_drawer()
    {
        // The phone stands outside every zone, just west of the airport's, 490 m from the car parked in it.
        await using var session = await DeviceSession.StartAsync("54.6372,25.2798");
        await session.SignInDriver("61230031");

        // That car reserved on pay as you go and unlocked, the costs-and-fees story (shown first) closed.
        var transcript = await session.StartTripInNearestCar();
        var outside = await session.Run("screen");
        // Driven into the airport's zone; the app, put away and taken up again there, tells the phone's position and
        // at its next look at the trip (every 15 s) the drawer's info changes.
        await session.Run("location 54.636 25.286");
        await session.Run("home");
        await session.Run("open");
        await session.Run("wait 17000");
        var airport = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        // Outside every zone the drawer tells that the car may not be left there.
        Assert.Contains("reservationDrawerParkingInfoGroup Group shown", outside);
        Assert.DoesNotContain("costs 3 €", outside);
        Assert.Contains("reservationDrawerParkingInfoTextView TextView \"Ending a trip here costs 3 €.\" shown", airport);
        // The card kept since sign-in, read again on the app's return, is named in the trip's drawer.
        Assert.Contains("reservationDrawerAssetCardHolderDescription TextView \"Visa **** 4242\" shown", airport);
    }

    [Fact]
    public async Task A_second_trip_started_where_the_first_ended_in_the_airport_zone_shows_its_drop_off_fee_again()
    {
        // The phone stands outside every zone, just west of the airport's, 490 m from the car parked in it.
        await using var session = await DeviceSession.StartAsync("54.6372,25.2798");
        await session.SignInDriver("61230033");

        // A trip driven into the airport's zone, as above, and ended there.
        var transcript = await session.StartTripInNearestCar();
        await session.Run("location 54.636 25.286");
        await session.Run("home");
        await session.Run("open");
        await session.Run("wait 17000");
        var first = await session.Run("screen");
        transcript += await session.Run("tap reservationDrawerFinishTripButton") + await session.Run("tap finishTaskButton")
                      + await session.Run("wait 5000");
        // The same car taken again there, the app kept open: at its next look at the trip the drawer tells the fee.
        transcript += await session.StartTripInNearestCar() + await session.Run("wait 17000");
        var second = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("reservationDrawerParkingInfoTextView TextView \"Ending a trip here costs 3 €.\" shown", first);
        Assert.Contains("reservationDrawerParkingInfoTextView TextView \"Ending a trip here costs 3 €.\" shown", second);
    }
}
