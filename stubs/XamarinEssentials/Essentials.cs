// Stand-in for the Xamarin.Essentials members that the app calls: the older names of the
// Microsoft.Maui.Essentials stand-in's members, handed on to them.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External,
    }

    public enum NetworkAccess
    {
        Internet,
    }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode) =>
            Microsoft.Maui.ApplicationModel.Browser.OpenAsync(uri, Enum.Parse<Microsoft.Maui.ApplicationModel.BrowserLaunchMode>(launchMode.ToString()));
    }

    public static class Connectivity
    {
        /// <summary>
        /// This stub defines only Internet, so any other MAUI state makes Enum.Parse throw, unlike
        /// Xamarin.Essentials.
        /// </summary>
        public static NetworkAccess NetworkAccess => Enum.Parse<NetworkAccess>(Microsoft.Maui.Networking.Connectivity.NetworkAccess.ToString());
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) =>
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(action);

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) =>
            Microsoft.Maui.ApplicationModel.MainThread.InvokeOnMainThreadAsync(funcTask);
    }

    public static class Preferences
    {
        public static void Remove(string key) => Microsoft.Maui.Storage.Preferences.Remove(key);
    }

    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key) => Microsoft.Maui.Storage.SecureStorage.GetAsync(key);
    }
}
