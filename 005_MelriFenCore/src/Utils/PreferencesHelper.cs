/*
 * Wraps Preferences reads and writes for per-story seen flags, an app-restarted flag and cookie
 * preferences stored as JSON. Flags default to false when never set.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using System.Text.Json;

namespace MelriFen.Core.Utils;

public static class PreferencesHelper
{
    private const string Story = "Is{0}StorySeen";
    private const string AppRestartedFlagKey = "AppRestarted";
    private const string CookiePreferencesKey = "CookiePreferences";

    public static bool GetIsStorySeen(StoryType storyType)
    {
        // The key is built from the enum name, so a StoryType member named X is stored under
        // IsXStorySeen.
        return Preferences.Get(string.Format(Story, storyType.ToString()), false);
    }

    public static void SetStorySeen(StoryType storyType)
    {
        Preferences.Set(string.Format(Story, storyType.ToString()), true);
    }

    public static void SetAppRestartedFlag(bool value)
    {
        Preferences.Default.Set(AppRestartedFlagKey, value);
    }

    public static bool GetAppRestartedFlag()
    {
        return Preferences.Default.Get(AppRestartedFlagKey, false);
    }

    public static void SaveCookiePreferences(CookiePreferences cookiePreferences)
    {
        var json = JsonSerializer.Serialize(cookiePreferences);
        Preferences.Set(CookiePreferencesKey, json);
    }

    public static CookiePreferences? GetCookiePreferences()
    {
        var json = Preferences.Default.Get<string?>(CookiePreferencesKey, null);

        // Returns null when nothing was saved or the stored string is empty.
        if (string.IsNullOrEmpty(json))
        {
            return null;
        }

        // Malformed stored JSON makes Deserialize throw a JsonException, which is not caught here.
        var deserializedPreferences = System.Text.Json.JsonSerializer.Deserialize<CookiePreferences>(json);

        return deserializedPreferences;
    }
}
