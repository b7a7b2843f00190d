// Stand-in for the Android host's Mono.Android surface (android.app.NotificationManager).
using System;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public partial class NotificationManager : Java.Lang.Object
	{
		protected NotificationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
