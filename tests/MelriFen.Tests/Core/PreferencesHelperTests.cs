/*
 * Exercises the static PreferencesHelper over the platform preferences; the first check of each
 * value assumes nothing was stored before.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using MelriFen.Core.Utils;
using Xunit;

namespace MelriFen.Tests.Core;

public class PreferencesHelperTests
{
    [Fact]
    public void Flags_are_kept_per_story_and_cookie_choice_round_trips()
    {
        Assert.False(PreferencesHelper.GetIsStorySeen(StoryType.Refuel));
        PreferencesHelper.SetStorySeen(StoryType.Refuel);
        Assert.True(PreferencesHelper.GetIsStorySeen(StoryType.Refuel));
        // Flags are stored per StoryType, so marking Refuel leaves RefuelElectric unseen.
        Assert.False(PreferencesHelper.GetIsStorySeen(StoryType.RefuelElectric));

        PreferencesHelper.SetAppRestartedFlag(true);
        Assert.True(PreferencesHelper.GetAppRestartedFlag());
        PreferencesHelper.SetAppRestartedFlag(false);
        Assert.False(PreferencesHelper.GetAppRestartedFlag());

        Assert.Null(PreferencesHelper.GetCookiePreferences());
        var updated = new DateTime(2026, 5, 1, 10, 30, 0, DateTimeKind.Utc);
        PreferencesHelper.SaveCookiePreferences(new CookiePreferences { LastUpdated = updated, AvailableCookies = new() });
        var saved = PreferencesHelper.GetCookiePreferences();
        // The saved cookie choice reads back with the same UTC time and an empty cookie list.
        Assert.Equal(updated, saved.LastUpdated);
        Assert.Empty(saved.AvailableCookies);
    }
}
