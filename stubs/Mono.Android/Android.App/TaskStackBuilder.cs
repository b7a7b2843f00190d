// Stand-in for the Android host's Mono.Android surface (android.app.TaskStackBuilder).
using System;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/TaskStackBuilder", DoNotGenerateAcw = true)]
	public sealed partial class TaskStackBuilder : Java.Lang.Object
	{
		internal TaskStackBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
