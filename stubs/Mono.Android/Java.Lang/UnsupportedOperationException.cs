// Stand-in for the Android host's Mono.Android surface (java.lang.UnsupportedOperationException), added for the
// AndroidX stand-in (a PagerAdapter whose required method is not overridden).
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/UnsupportedOperationException", DoNotGenerateAcw = true)]
	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException () { }
		public UnsupportedOperationException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public UnsupportedOperationException (string message) : base (message) { }
	}
}
