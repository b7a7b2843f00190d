using System.Globalization;

namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Opens other apps on the phone: the store page of this app, the mail app and the map app.
    /// </summary>
    public static class AppOpener
    {
        public static Task<bool> OpenAppStore()
        {
            var uri = App.RuntimePlatform == Enum.RuntimePlatform.Android
                ? $"market://details?id={AppInfo.PackageName}"
                : $"itms-apps://itunes.apple.com/app/{AppInfo.PackageName}";
            return Launcher.OpenAsync(uri);
        }

        public static async Task<bool> OpenMailApp()
        {
            var uri = App.RuntimePlatform == Enum.RuntimePlatform.Android ? "mailto:" : "message://";
            if (!await Launcher.CanOpenAsync(uri))
            {
                return false;
            }

            return await Launcher.OpenAsync(uri);
        }

        /// <summary>
        /// Shows the place in the map app, with the address as its label.
        /// </summary>
        public static Task<bool> OpenMapApp(decimal latitude, decimal longitude, string address)
        {
            return OpenMapApp((double)latitude, (double)longitude, address);
        }

        public static Task<bool> OpenMapApp(double latitude, double longitude, string address)
        {
            var lat = latitude.ToString(CultureInfo.InvariantCulture);
            var lon = longitude.ToString(CultureInfo.InvariantCulture);
            var label = Uri.EscapeDataString(address ?? string.Empty);
            var uri = App.RuntimePlatform == Enum.RuntimePlatform.Android
                ? $"geo:{lat},{lon}?q={lat},{lon}({label})"
                : $"http://maps.apple.com/?ll={lat},{lon}&q={label}";
            return Launcher.OpenAsync(uri);
        }
    }
}
