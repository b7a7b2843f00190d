// Stand-in for the Android host's Mono.Android surface (android.graphics.Paint and PaintFlags): a paint keeps its
// colour, stroke width and flags.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		FilterBitmap = 2,
		Dither = 4,
		UnderlineText = 8,
		StrikeThruText = 16,
		FakeBoldText = 32,
		LinearText = 64,
		SubpixelText = 128,
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public partial class Paint : Java.Lang.Object
	{
		public Paint () { }

		public Paint (PaintFlags flags)
		{
			Flags = flags;
		}

		protected Paint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Starts transparent (0) in this stub, where a new Android Paint starts opaque black.
		/// </summary>
		public virtual Color Color { get; set; }

		public virtual float StrokeWidth { get; set; }

		public virtual PaintFlags Flags { get; set; }

		public virtual float TextSize { get; set; }

		public bool UnderlineText {
			get => (Flags & PaintFlags.UnderlineText) != 0;
			set => Flags = value ? Flags | PaintFlags.UnderlineText : Flags & ~PaintFlags.UnderlineText;
		}
	}
}
