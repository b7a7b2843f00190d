// Stand-in for the Android host's Mono.Android surface (android.graphics.Canvas): a canvas over a bitmap, or the
// size of the view being drawn; drawing leaves nothing, as the device has no pixels.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public partial class Canvas : Java.Lang.Object
	{
		protected Canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Canvas ()
		{
		}

		public Canvas (Bitmap bitmap)
		{
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		public virtual int Width { get; }

		public virtual int Height { get; }

		public virtual void DrawColor (Color color)
		{
		}

		public virtual void DrawCircle (float cx, float cy, float radius, Paint paint)
		{
		}

		public virtual void DrawPath (Path path, Paint paint)
		{
		}

		public virtual bool ClipPath (Path path) => true;

		public virtual bool ClipRect (int left, int top, int right, int bottom) => true;

		public virtual bool ClipRect (float left, float top, float right, float bottom) => true;

		public virtual bool ClipRect (Rect rect) => true;
	}
}
