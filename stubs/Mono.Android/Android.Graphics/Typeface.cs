// Stand-in for the Android host's Mono.Android surface (android.graphics.Typeface and TypefaceStyle): a font
// known by its family name and style.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Flags]
	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public partial class Typeface : Java.Lang.Object
	{
		Typeface (string familyName, TypefaceStyle style)
		{
			FamilyName = familyName;
			Style = style;
		}

		protected Typeface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Typeface Default { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);
		public static Typeface DefaultBold { get; } = new Typeface ("sans-serif", TypefaceStyle.Bold);

		/// <summary>
		/// A null name stays null here, whereas Android picks the default font; the Typeface
		/// overload below falls back to sans-serif.
		/// </summary>
		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface (familyName, style);

		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface (family?.FamilyName ?? "sans-serif", style);

		public string FamilyName { get; }

		public TypefaceStyle Style { get; }

		public bool IsBold => (Style & TypefaceStyle.Bold) != 0;
	}
}
