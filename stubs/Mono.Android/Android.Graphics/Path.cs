// Stand-in for the Android host's Mono.Android surface (android.graphics.Path).
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Path", DoNotGenerateAcw = true)]
	public partial class Path : Java.Lang.Object
	{
		protected Path (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
