using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// The app started as a user starts it: on the device stand-in (its own process, typed commands on its input)
/// against the backend stand-in on a free loopback port.
/// </summary>
public class DeviceStartTests
{
    [Fact]
    public async Task App_starts_on_the_main_screen_with_its_views_bound_and_a_tap_runs_the_bound_command()
    {
        await using var session = await DeviceSession.StartAsync();
        var device = session.Device;
        await device.StandardInput.WriteLineAsync("screen\ntap bottom_sheet_radar_button\nscreen\nquit");
        var output = await device.StandardOutput.ReadToEndAsync().WaitAsync(TimeSpan.FromMinutes(3));
        await device.WaitForExitAsync();
        var screens = output.Split("\nactivity ").Skip(1).ToArray();

        Assert.True(screens.Length == 2, output + await session.Errors);
        // MainViewModel's screen, its views bound: no unread news, so the badge bound to IsUnreadBadgeVisible is gone
        // (the layout has it visible); the nearby sheet's texts come from its view model.
        Assert.StartsWith("MainView", screens[0]);
        Assert.Contains("unreadBadge View gone", screens[0]);
        Assert.Contains("bottom_sheet_radar_button_text TextView \"NearbyDrawerViewModel.RadarButtonTitle\" shown", screens[0]);
        Assert.DoesNotContain("threw", output);
        // The radar button's command asks a signed-out user to sign in first: the welcome screen is shown.
        Assert.StartsWith("WelcomeView", screens[1]);
    }
}
