// Stand-in for the Android host's Mono.Android surface (android.graphics.MaskFilter and BlurMaskFilter).
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/MaskFilter", DoNotGenerateAcw = true)]
	public partial class MaskFilter : Java.Lang.Object
	{
		protected MaskFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/graphics/BlurMaskFilter", DoNotGenerateAcw = true)]
	public partial class BlurMaskFilter : MaskFilter
	{
		/// <summary>
		/// Android's public radius-and-style constructor is absent here, so code cannot create one.
		/// </summary>
		protected BlurMaskFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
