using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A signed-in user opens My profile from the profile tab: the rows the profile fills, the loading card gone.
/// </summary>
public class DeviceMyProfileTests
{
    [Fact]
    public async Task My_profile_shows_the_users_rows_and_no_loading_card_once_loaded()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61230201");

        var transcript = await session.Run("item viewpager 2") + await session.Run("tap ProfileViewModel.MyProfile")
                         + await session.Run("wait 2000");
        var profile = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + profile);
        Assert.Contains("mainText TextView \"+37061230201\" shown", profile);
        Assert.Contains("_view_loading CardView gone", profile);
    }
}
