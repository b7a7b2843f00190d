// Stand-in for the Android host's Mono.Android surface (android.graphics.PorterDuff.Mode, ColorFilter and
// PorterDuffColorFilter): a colour filter keeps its colour and mode.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
	public partial class PorterDuff : Java.Lang.Object
	{
		protected PorterDuff (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/graphics/PorterDuff$Mode", DoNotGenerateAcw = true)]
		public sealed partial class Mode : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			Mode (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static Mode SrcIn { get; } = new Mode ("SRC_IN", 5);
			public static Mode SrcAtop { get; } = new Mode ("SRC_ATOP", 9);
			public static Mode Multiply { get; } = new Mode ("MULTIPLY", 13);

			public override string Name () => name;

			public override int Ordinal () => ordinal;
		}
	}

	[Register ("android/graphics/ColorFilter", DoNotGenerateAcw = true)]
	public partial class ColorFilter : Java.Lang.Object
	{
		public ColorFilter ()
		{
		}

		protected ColorFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/graphics/PorterDuffColorFilter", DoNotGenerateAcw = true)]
	public partial class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode)
		{
			Color = color;
			Mode = mode;
		}

		protected PorterDuffColorFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Color Color { get; }

		public PorterDuff.Mode Mode { get; }
	}
}
