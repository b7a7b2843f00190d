// Stand-in for the Android host's Mono.Android surface (android.os.Build, Build.VERSION, BuildVersionCodes):
// the device stands for a phone on Android 14 (API 34).
using System;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		Tiramisu = 33,
		UpsideDownCake = 34,
	}

	[Register ("android/os/Build", DoNotGenerateAcw = true)]
	public partial class Build : Java.Lang.Object
	{
		protected Build (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static string Manufacturer => "Device";

		public static string Model => "Device stand-in";

		[Register ("android/os/Build$VERSION", DoNotGenerateAcw = true)]
		public partial class VERSION : Java.Lang.Object
		{
			protected VERSION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			/// <summary>
			/// SdkInt is fixed at UpsideDownCake (34) in this stub, where Android reports the
			/// running device's API level.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;

			public static string Release => "14";
		}
	}
}
