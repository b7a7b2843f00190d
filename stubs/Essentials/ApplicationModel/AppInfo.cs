// Stand-in for Microsoft.Maui.ApplicationModel.AppInfo and VersionTracking. The package name and
// version are fixed stand-in values of an installed app, not the product's.
namespace Microsoft.Maui.ApplicationModel
{
    public interface IAppInfo
    {
        void ShowSettingsUI();
    }

    public static class AppInfo
    {
        public static IAppInfo Current { get; } = new AppInfoImplementation();

        public static string PackageName => "app.standin";

        public static void ShowSettingsUI() => Current.ShowSettingsUI();

        private sealed class AppInfoImplementation : IAppInfo
        {
            public void ShowSettingsUI() => DeviceLog.Print("open app settings");
        }
    }

    public static class VersionTracking
    {
        public static string CurrentVersion => "1.0.0";
    }
}
