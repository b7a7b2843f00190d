// Stand-in for the Android host's Mono.Android surface (android.content.Intent).
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public Intent () { }
		protected Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
