// Stand-in for the Android host's Mono.Android surface (android.app.Activity).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextWrapper
	{
		public Activity () : base ((Context) null) { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
