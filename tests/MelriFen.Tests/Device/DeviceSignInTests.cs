using System.Text.RegularExpressions;
using MelriFen.Backend;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Sign-in as a new user does it on the phone: the welcome screen's GetStarted, the phone number, the code the backend
/// sent, the marketing preferences, a new passcode and the rules accepted; then the main screen opens its profile tab.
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
        // The rules are asked for after the passcode, under the cookies and marketing screens opened on them.
        transcript += await session.Run("wait 3000") + await session.Run("back") + await session.Run("back");
        var rules = await session.Run("screen");
        var switches = Regex.Matches(rules, "SwitchCompat \"\" unchecked shown (@\\d+)").Select(m => m.Groups[1].Value).ToList();
        transcript += await session.Run("tap continue_btn") + await session.Run("tap " + switches[0]) + await session.Run("tap " + switches[1]);
        var twoOn = await session.Run("screen");
        var sentEarly = session.InStore(_ => store.FindUser("+37061234567").AgreementsAccepted);
        transcript += await session.Run("tap " + switches[2]) + await session.Run("tap continue_btn") + await session.Run("wait 1500")
                      + await session.Run("item viewpager 2");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + rules + twoOn + screen);
        // Continue stays disabled, and sends nothing, until all three rules are switched on.
        Assert.Equal(3, switches.Count);
        Assert.Contains("continue_btn MainButton \"AgreementsViewModel.ContinueBtn\" shown disabled", rules);
        Assert.Contains("continue_btn MainButton \"AgreementsViewModel.ContinueBtn\" shown disabled", twoOn);
        Assert.False(sentEarly);
        Assert.True(session.InStore(_ => store.FindUser("+37061234567").AgreementsAccepted));
        Assert.Contains("shown: PasscodeOverlayView", transcript);
        Assert.Equal("1234", store.FindUser("+37061234567")?.Passcode);
        // The profile tab opens only for a signed-in user.
        Assert.Contains("listView ProfileActionListView shown", screen);
    }
}
