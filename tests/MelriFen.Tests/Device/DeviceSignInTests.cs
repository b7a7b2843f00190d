using MelriFen.Backend;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Sign-in as a new user does it on the phone: the welcome screen's GetStarted, the phone number, the code the backend
/// sent, the marketing preferences and a new passcode; then the main screen opens its profile tab.
/// </summary>
public class DeviceSignInTests
{
    [Fact]
    public async Task A_new_user_registers_with_the_phone_and_the_code_sent_and_is_signed_in_with_a_new_passcode()
    {
        await using var session = await DeviceSession.StartAsync();
        var store = session.Backend.Services.GetRequiredService<Store>();

        var transcript = await session.Run("tap continueButton")
                         + await session.Run("type PhoneNumberEditText 61234567")
                         + await session.Run("tap PhoneNumberNextButton");
        transcript += await session.Run("type et_hidden_code " + store.Registrations["37061234567"].Code)
                      + await session.Run("tap actionButton");
        foreach (var digit in "12341234")
            transcript += await session.Run("tap numberButton" + digit);
        transcript += await session.Run("wait 3000") + await session.Run("item viewpager 2");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + screen);
        Assert.Contains("shown: PasscodeOverlayView", transcript);
        Assert.Equal("1234", store.FindUser("+37061234567")?.Passcode);
        // The profile tab opens only for a signed-in user.
        Assert.Contains("listView ProfileActionListView shown", screen);
    }
}
