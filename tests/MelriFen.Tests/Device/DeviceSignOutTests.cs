using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// A user signs out from My profile and the subscriber (+37069990004) signs in in the same run: the car drawer offers
/// her subscription, which reaches her over the hub.
/// </summary>
public class DeviceSignOutTests
{
    [Fact]
    public async Task A_user_signed_in_after_another_signed_out_is_offered_her_subscription()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignIn("61230301");

        var transcript = await session.Run("item viewpager 2") + await session.Run("tap ProfileViewModel.MyProfile")
                         + await session.Run("wait 2000") + await session.Run("tap MyProfileViewModel.Logout")
                         + await session.Run("wait 2000") + await session.SignInSeeded("69990004");
        transcript += await session.Run("item viewpager 0") + await session.PickNearestCar();
        var drawer = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + drawer);
        Assert.Contains("asset_drawer_pay_as_you_go_item_subtitle TextView \"8 of 10 trips left\" shown", drawer);
    }
}
