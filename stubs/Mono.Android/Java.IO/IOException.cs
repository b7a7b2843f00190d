// Stand-in for the Android host's Mono.Android surface (java.io.IOException).
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public partial class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public IOException (string message) : base (message) { }
		public IOException (string message, Java.Lang.Throwable cause) : base (message, cause) { }
		public IOException (Java.Lang.Throwable cause) : base (cause) { }
	}
}
