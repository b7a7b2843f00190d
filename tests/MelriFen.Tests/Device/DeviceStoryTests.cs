using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// The stories a new user meets on the phone: the start-a-trip story of a picked car, left open while the
/// driving licence asked for by the reservation is added, and not shown again when a car is picked once more.
/// </summary>
public class DeviceStoryTests
{
    [Fact]
    public async Task A_car_picked_again_after_its_story_was_closed_opens_no_story()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignIn("61230021");
        var first = await session.PickNearestCar() + await session.Run("screen");
        var again = await session.Run("tap closeButton") + await session.Run("tap asset_drawer_close_button")
                    + await session.Run("item radarAssets_listView1 0") + await session.Run("wait 1500") + await session.Run("screen");

        Assert.Contains("storyTitleTextView TextView \"Start a trip\" shown", first);
        Assert.Contains("asset_name_text_view", again);
        Assert.DoesNotContain("storyTitleTextView", again);
    }

    [Fact]
    public async Task A_new_driver_back_from_adding_the_licence_closes_the_cars_story_by_its_close_button()
    {
        // The phone stands by the seeded cars in Vilnius.
        var session = await DeviceSession.StartAsync("54.6872,25.2797");
        string transcript, screen, drawer;
        await using (session)
        {
            await session.SignIn("61230020");
            transcript = await session.Run("tap btnNearAssetsEmptyState") + await session.Run("item radarAssets_listView1 0")
                         + await session.Run("tap view_action_button_title_text_view") + await session.Run("tap franchiseButton")
                         + await session.Run("tap AssetDrawerViewModel.AddDriversLicense")
                         + await session.Run("type driverLicenceNumberTextView LT1234567") + await session.Run("tap mainButton")
                         + await session.Run("tap DriverLicenseVerifyTypeItemPopoverViewModel.SmartId")
                         + await session.Run("type personalCode 39001010000") + await session.Run("tap actionButton")
                         + await session.Run("wait 7000")
                         + await session.Run("item viewpager 0") + await session.Run("item radarAssets_listView1 0")
                         + await session.Run("tap closeButton") + await session.Run("wait 1500");
            screen = await session.Run("screen");
            drawer = await session.Run("tap view_action_button_title_text_view");
        }
        var errors = await session.Errors;

        Assert.DoesNotContain("threw", transcript + screen + drawer);
        Assert.DoesNotContain("storyTitleTextView", screen);
        Assert.DoesNotContain("StoriesView", errors);
        // The car's drawer behind the story takes the reservation again.
        Assert.Contains("shown: FranchisePopover", drawer);
    }

    [Fact]
    public async Task The_app_sent_to_the_background_from_the_licence_screen_over_a_story_comes_back_unharmed()
    {
        // The car's story stays under the licence screens while the app goes to the background and back.
        var session = await DeviceSession.StartAsync("54.6872,25.2797");
        string transcript, screen;
        await using (session)
        {
            await session.SignIn("61230093");
            transcript = await session.Run("tap btnNearAssetsEmptyState") + await session.Run("item radarAssets_listView1 0")
                         + await session.Run("tap view_action_button_title_text_view") + await session.Run("tap franchiseButton")
                         + await session.Run("tap AssetDrawerViewModel.AddDriversLicense") + await session.Run("wait 1000")
                         + await session.Run("home") + await session.Run("wait 1000")
                         + await session.Run("open") + await session.Run("wait 1000");
            screen = await session.Run("screen");
        }
        var errors = await session.Errors;

        Assert.DoesNotContain("threw", transcript + screen);
        Assert.DoesNotContain("StoriesView", errors);
        Assert.Contains("driverLicenceNumberTextView", screen);
    }
}
