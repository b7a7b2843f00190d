using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// What the app does on the host's events, for a user signed in on the phone: back from the background it signs in
/// with the passcode again; a link opens its screen; a tapped push opens the screen it is about.
/// </summary>
public class DeviceReturnLinkAndPushTests
{
    [Fact]
    public async Task Back_from_the_background_the_app_signs_in_with_the_passcode_again()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61230001");
        var tokens = session.InStore(store => store.PasscodeTokens.Count(t => t.Value.UserId == user.Id));

        var transcript = await session.Run("home") + await session.Run("open") + await session.Run("wait 2000");

        Assert.DoesNotContain("threw", transcript);
        Assert.Contains("activity: MainView", transcript);
        Assert.Equal(tokens + 1, session.InStore(store => store.PasscodeTokens.Count(t => t.Value.UserId == user.Id)));
    }

    [Fact]
    public async Task A_link_to_add_a_card_opens_payments()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230002");

        var transcript = await session.Run("home") + await session.Run("link https://app.carsharing.example/link/add-credit-card")
                         + await session.Run("wait 2000");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + screen);
        Assert.Contains("PaymentsCustomToolbar Toolbar shown", screen);
    }

    [Fact]
    public async Task A_tapped_push_of_a_refused_licence_opens_the_licence_screen()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230003");

        var transcript = await session.Run("home") + await session.Run("push push_type=8") + await session.Run("notification")
                         + await session.Run("wait 2000");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + screen);
        Assert.Contains("shown as a notification", transcript);
        Assert.Contains("viewDriverLicenseAddNewButton MainButton \"DriverLicenseViewModel.AddLicenseButton\" shown", screen);
    }
}
