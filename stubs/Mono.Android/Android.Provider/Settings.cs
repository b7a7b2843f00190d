// Stand-in for the Android host's Mono.Android surface (android.provider.Settings.Secure): the device's secure
// settings; its Android id is a random 64-bit hex value made when the phone is first set up and kept in the phone's
// folder (MELRIFEN_DEVICE_DATA, file android_id): a new folder is a new phone; without a folder the phone is new
// each run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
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
				name == AndroidId ? PhoneId () : null;

			static readonly object sync = new object ();
			static string phoneId;

			static string PhoneId ()
			{
				lock (sync) {
					if (phoneId != null)
						return phoneId;
					var folder = Environment.GetEnvironmentVariable ("MELRIFEN_DEVICE_DATA");
					var file = string.IsNullOrEmpty (folder) ? null : Path.Combine (folder, "android_id");
					if (file != null && File.Exists (file))
						return phoneId = File.ReadAllText (file).Trim ();
					phoneId = Convert.ToHexString (RandomNumberGenerator.GetBytes (8)).ToLowerInvariant ();
					if (file != null) {
						Directory.CreateDirectory (folder);
						File.WriteAllText (file, phoneId);
					}
					return phoneId;
				}
			}
		}
	}
}
