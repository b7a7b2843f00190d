using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Back closes the screens over the tabs; on the bare tabs it sends the app to the background, as the home key does,
/// and open comes back to the same map.
/// </summary>
public class DeviceBackOnTabsTests
{
    [Fact]
    public async Task Back_on_the_bare_tabs_then_open_shows_the_cars_on_the_map()
    {
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignIn("61230351");

        // The cookies and complete-account screens opened over the tabs at sign-in close on back.
        var overTabs = await session.Run("back") + await session.Run("back");
        var tabs = await session.Run("screen");
        await session.Run("tap btnNearAssetsEmptyState");
        var transcript = await session.Run("back") + await session.Run("open") + await session.Run("wait 3000");
        var screen = await session.Run("screen");

        Assert.DoesNotContain("background", overTabs);
        Assert.DoesNotContain("CompleteAccountViewModel", tabs);
        Assert.Contains("home: the app is in the background", transcript);
        Assert.Contains("MarkerTag<AssetItemViewModel>", screen);
    }
}
