// Stand-in for Microsoft.Maui.ApplicationModel.Browser and Launcher: the request goes to the phone,
// which opens it (for now: prints it) and reports success.
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External,
    }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            DeviceLog.Print($"open browser ({launchMode}): {uri}");
            return Task.FromResult(true);
        }
    }

    public static class Launcher
    {
        /// <summary>The phone has a browser, a dialer and a mail app, and no other app to take a link.</summary>
        public static Task<bool> CanOpenAsync(string uri)
        {
            var scheme = Uri.TryCreate(uri, UriKind.Absolute, out var parsed) ? parsed.Scheme : string.Empty;
            return Task.FromResult(scheme is "http" or "https" or "tel" or "mailto");
        }

        public static Task<bool> OpenAsync(string uri)
        {
            DeviceLog.Print($"open link: {uri}");
            return Task.FromResult(true);
        }
    }
}
