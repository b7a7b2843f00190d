// Stand-in for the Android host's Mono.Android surface (android.text.TextUtils, TruncateAt, InputTypes, TextPaint).
using System;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
	[Register ("android/text/TextUtils", DoNotGenerateAcw = true)]
	public partial class TextUtils : Java.Lang.Object
	{
		protected TextUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static bool IsEmpty (ICharSequence str) => str == null || str.Length () == 0;

		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);

		[Register ("android/text/TextUtils$TruncateAt", DoNotGenerateAcw = true)]
		public sealed partial class TruncateAt : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			TruncateAt (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static TruncateAt Start { get; } = new TruncateAt ("START", 0);
			public static TruncateAt Middle { get; } = new TruncateAt ("MIDDLE", 1);
			public static TruncateAt End { get; } = new TruncateAt ("END", 2);
			public static TruncateAt Marquee { get; } = new TruncateAt ("MARQUEE", 3);

			public override string Name () => name;

			public override int Ordinal () => ordinal;

			public override string ToString () => name;
		}
	}

	/// <summary>
	/// Only some of Android's input type values are declared here; each one carries the platform's
	/// number.
	/// </summary>
	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		ClassPhone = 3,
		ClassDatetime = 4,
		TextVariationUri = 16,
		TextVariationEmailAddress = 32,
		TextVariationPersonName = 96,
		TextVariationPassword = 128,
		TextVariationVisiblePassword = 144,
		NumberVariationPassword = 16,
		TextFlagCapCharacters = 4096,
		TextFlagCapWords = 8192,
		TextFlagCapSentences = 16384,
		TextFlagNoSuggestions = 524288,
		NumberFlagSigned = 4096,
		NumberFlagDecimal = 8192,
	}

	[Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
	public partial class TextPaint : Graphics.Paint
	{
		public TextPaint ()
		{
		}

		protected TextPaint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
