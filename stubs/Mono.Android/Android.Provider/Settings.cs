// Stand-in for the Android host's Mono.Android surface (android.provider.Settings.Secure): the device's secure
// settings; its Android id is a 64-bit hex value fixed for the machine the device runs on.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/Settings", DoNotGenerateAcw = true)]
	public sealed partial class Settings : Java.Lang.Object
	{
		internal Settings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/provider/Settings$Secure", DoNotGenerateAcw = true)]
		public sealed partial class Secure : Java.Lang.Object
		{
			public const string AndroidId = "android_id";

			internal Secure (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public static string GetString (ContentResolver resolver, string name) =>
				name == AndroidId ? MachineId () : null;

			static string MachineId ()
			{
				ulong hash = 14695981039346656037UL;
				foreach (char c in Environment.MachineName) {
					hash ^= c;
					hash *= 1099511628211UL;
				}
				return hash.ToString ("x16");
			}
		}
	}
}
