using System.Text.RegularExpressions;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>A radar with auto-reserve set in its drawer over a free car: to start now, and to start later (the start
/// picked in the date and time pickers).</summary>
public class DeviceRadarStartTests
{
    [Fact]
    public async Task A_radar_set_to_start_now_reserves_the_free_car_in_its_circle()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61230392");

        var transcript = await OpenRadarWithAutoReserve(session) + await session.Run("tap enable_radar_button") + await session.Run("wait 4000");

        Assert.DoesNotContain("threw", transcript);
        // The Toyota Yaris where the phone and the map are.
        Assert.Equal(101, session.InStore(_ => user.Trip?.Car.Id));
    }

    [Fact]
    public async Task A_radar_set_to_start_tomorrow_shows_its_start_and_reserves_no_car_before_it()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        var user = await session.SignInDriver("61230391");

        var transcript = await OpenRadarWithAutoReserve(session) + await session.Run("tap radar_start_time")
                         + await session.PickDateAndTime(DateTime.Today.AddDays(1).AddHours(8.5))
                         + await session.Run("tap enable_radar_button") + await session.Run("wait 4000")
                         + await session.Run("tap bottom_sheet_radar_button") + await session.Run("wait 1500");
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript);
        Assert.Equal(2, Regex.Matches(transcript, "picked: ").Count);
        // The running radar's drawer shows its start, and no car has been reserved before it.
        Assert.Contains("radar_start_time TextView \"Tomorrow 08:30\" shown", drawer);
        Assert.Null(session.InStore(_ => user.Trip));
    }

    /// <summary>The radar's drawer opened over the free car by the phone (the radar's story, shown first, closed), auto-reserve
    /// switched on.</summary>
    private static async Task<string> OpenRadarWithAutoReserve(DeviceSession session) =>
        await session.Run("tap btnNearAssetsEmptyState") + await session.Run("camera 54.6872 25.2797 14")
        + await session.Run("tap bottom_sheet_radar_button") + await session.Run("wait 1500")
        + await session.Run("tap closeButton") + await session.Run("tap reserve_cars_switch");
}
