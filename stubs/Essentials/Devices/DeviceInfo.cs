// Stand-in for Microsoft.Maui.Devices.DeviceInfo and DeviceDisplay: fixed stand-in values of an
// Android phone (Android 14, a 1080 px wide screen).
namespace Microsoft.Maui.Devices
{
    public enum DevicePlatform
    {
        Android,
        iOS,
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string VersionString => "14";
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width) => Width = width;

        public double Width { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new(1080);
    }
}
