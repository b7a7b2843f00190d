// Stand-in for MvvmCross's Android platform (package MvvmCross.Plugin.Color, Android part): colours as Android's.
namespace MvvmCross.Plugin.Color.Platforms.Android
{
    public static class MvxAndroidColorExtensions
    {
        public static global::Android.Graphics.Color ToNativeColor(this System.Drawing.Color color) =>
            new global::Android.Graphics.Color(color.R, color.G, color.B, color.A);
    }
}
