// Stand-in for the Android host's Mono.Android surface (android.graphics.RectF).
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
	public partial class RectF : Java.Lang.Object
	{
		protected RectF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
