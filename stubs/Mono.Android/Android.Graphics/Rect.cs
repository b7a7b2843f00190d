// Stand-in for the Android host's Mono.Android surface (android.graphics.Rect): four integer edges.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed partial class Rect : Java.Lang.Object
	{
		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Set (left, top, right, bottom);
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public int Width () => Right - Left;

		public int Height () => Bottom - Top;

		public void SetEmpty () => Set (0, 0, 0, 0);

		public bool IsEmpty => Left >= Right || Top >= Bottom;

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}
}
