// Stand-in for the Android host's Mono.Android surface (java.io.File).
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object, ISerializable
	{
		protected File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
