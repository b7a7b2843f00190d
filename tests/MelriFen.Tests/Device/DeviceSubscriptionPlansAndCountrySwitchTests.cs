using System.Text.RegularExpressions;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Jobs of a signed-in user on the phone: the subscription plans page opened from the profile, and the country switch
/// that the map offers once it shows another country.
/// </summary>
public class DeviceSubscriptionPlansAndCountrySwitchTests
{
    [Fact]
    public async Task The_profile_opens_the_subscription_plans_page_and_its_back_button_closes_it()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230101");

        var transcript = await session.Run("item viewpager 2") + await session.Run("tap ProfileViewModel.SubscriptionPlans")
                         + await session.Run("wait 1000");
        var plans = await session.Run("screen");
        transcript += await session.Run("tap toolbarBack");
        var profile = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + plans + profile);
        Assert.Contains("webview WebView shown", plans);
        Assert.DoesNotContain("webview", profile);
    }

    [Fact]
    public async Task The_map_showing_another_country_offers_the_switch_and_the_app_switches_to_it()
    {
        await using var session = await DeviceSession.StartAsync();
        var user = await session.SignIn("61230102");

        // The map is moved to Riga.
        var transcript = await session.Run("camera 56.95 24.1 10") + await session.Run("tap ToastService.SwitchCountryToLvTitle")
                         + await session.Run("wait 1000");
        var confirmation = await session.Run("screen");
        // The other country's rules are accepted with their switches.
        foreach (Match rule in Regex.Matches(confirmation, "SwitchCompat \"\" unchecked shown (@\\d+)"))
            transcript += await session.Run("tap " + rule.Groups[1].Value);
        transcript += await session.Run("tap btnSwitch") + await session.Run("wait 2000");

        Assert.DoesNotContain("threw", transcript + confirmation);
        Assert.Contains("btnSwitch MainButton \"Switch to Latvia\" shown disabled", confirmation);
        Assert.Contains("user attributes country=LV", transcript);
        Assert.Contains("LV", session.InStore(_ => user.Countries.ToList()));
    }
}
