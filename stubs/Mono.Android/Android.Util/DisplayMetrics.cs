// Stand-in for the Android host's Mono.Android surface (android.util.DisplayMetrics): the device's screen, a
// 1080 x 1920 phone at 420 dpi unless the device stand-in sets other values on DeviceHost.DisplayMetrics.
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public partial class DisplayMetrics : Java.Lang.Object
	{
		public DisplayMetrics ()
		{
		}

		protected DisplayMetrics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 2.625f;
		public float ScaledDensity { get; set; } = 2.625f;
		public int DensityDpi { get; set; } = 420;
		public float Xdpi { get; set; } = 420f;
		public float Ydpi { get; set; } = 420f;
	}
}
