// Stand-in for the Android host's Mono.Android surface (android.util.TypedValue and ComplexUnitType): turns a
// dimension in a unit into pixels by the display's metrics.
using System;
using Android.Runtime;

namespace Android.Util
{
	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
		Pt = 3,
		In = 4,
		Mm = 5,
	}

	[Register ("android/util/TypedValue", DoNotGenerateAcw = true)]
	public partial class TypedValue : Java.Lang.Object
	{
		public TypedValue ()
		{
		}

		protected TypedValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Px: return value;
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi * (1.0f / 72);
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi * (1.0f / 25.4f);
			default: return 0;
			}
		}
	}
}
