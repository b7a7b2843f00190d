// Stand-in for the Android host's Mono.Android surface (android.graphics.Matrix).
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public partial class Matrix : Java.Lang.Object
	{
		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
