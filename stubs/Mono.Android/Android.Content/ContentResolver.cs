// Stand-in for the Android host's Mono.Android surface (android.content.ContentResolver): the handle a context
// gives for reading settings.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public abstract partial class ContentResolver : Java.Lang.Object
	{
		protected ContentResolver ()
		{
		}

		protected ContentResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	sealed class DeviceContentResolver : ContentResolver
	{
	}
}
