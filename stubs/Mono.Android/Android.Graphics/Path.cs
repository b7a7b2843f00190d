// Stand-in for the Android host's Mono.Android surface (android.graphics.Path, its Direction and FillType): the
// figures added are not kept, as nothing is drawn; the fill type is.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Path", DoNotGenerateAcw = true)]
	public partial class Path : Java.Lang.Object
	{
		protected Path (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Path ()
		{
		}

		FillType fillType = FillType.Winding;

		public virtual void Reset ()
		{
		}

		public virtual void AddCircle (float x, float y, float radius, Direction dir)
		{
		}

		/// <summary>
		/// A null fill type is stored and then returned in this stub, whereas Android throws a
		/// NullPointerException on null.
		/// </summary>
		public virtual void SetFillType (FillType ft) => fillType = ft;

		public virtual FillType GetFillType () => fillType;

		[Register ("android/graphics/Path$Direction", DoNotGenerateAcw = true)]
		public sealed partial class Direction : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			Direction (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static Direction Cw { get; } = new Direction ("CW", 0);
			public static Direction Ccw { get; } = new Direction ("CCW", 1);

			public override string Name () => name;

			public override int Ordinal () => ordinal;
		}

		[Register ("android/graphics/Path$FillType", DoNotGenerateAcw = true)]
		public sealed partial class FillType : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			FillType (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static FillType Winding { get; } = new FillType ("WINDING", 0);
			public static FillType EvenOdd { get; } = new FillType ("EVEN_ODD", 1);
			public static FillType InverseWinding { get; } = new FillType ("INVERSE_WINDING", 2);
			public static FillType InverseEvenOdd { get; } = new FillType ("INVERSE_EVEN_ODD", 3);

			public override string Name () => name;

			public override int Ordinal () => ordinal;
		}
	}
}
