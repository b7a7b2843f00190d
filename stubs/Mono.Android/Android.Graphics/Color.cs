// Stand-in for the Android host's Mono.Android surface (android.graphics.Color as the .NET struct Color):
// an ARGB colour value, with parsing of "#RRGGBB" / "#AARRGGBB" and the colour names Android knows.
using System;
using System.Globalization;

namespace Android.Graphics
{
	public partial struct Color : IEquatable<Color>
	{
		uint color;

		public Color (int argb)
		{
			color = (uint) argb;
		}

		public Color (byte r, byte g, byte b)
			: this (r, g, b, (byte) 255)
		{
		}

		public Color (byte r, byte g, byte b, byte a)
		{
			color = ((uint) a << 24) | ((uint) r << 16) | ((uint) g << 8) | b;
		}

		public Color (int r, int g, int b)
			: this ((byte) r, (byte) g, (byte) b)
		{
		}

		public Color (int r, int g, int b, int a)
			: this ((byte) r, (byte) g, (byte) b, (byte) a)
		{
		}

		public byte A {
			get => (byte) (color >> 24);
			set => color = (color & 0x00ffffff) | ((uint) value << 24);
		}

		public byte R {
			get => (byte) (color >> 16);
			set => color = (color & 0xff00ffff) | ((uint) value << 16);
		}

		public byte G {
			get => (byte) (color >> 8);
			set => color = (color & 0xffff00ff) | ((uint) value << 8);
		}

		public byte B {
			get => (byte) color;
			set => color = (color & 0xffffff00) | value;
		}

		public int ToArgb () => (int) color;

		public static Color Argb (int alpha, int red, int green, int blue) => new Color (red, green, blue, alpha);

		public static Color Rgb (int red, int green, int blue) => new Color (red, green, blue);

		public static int GetAlphaComponent (int color) => (color >> 24) & 0xff;
		public static int GetRedComponent (int color) => (color >> 16) & 0xff;
		public static int GetGreenComponent (int color) => (color >> 8) & 0xff;
		public static int GetBlueComponent (int color) => color & 0xff;

		// "#RRGGBB", "#AARRGGBB" or one of Android's colour names; anything else is refused as Android does.
		public static Color ParseColor (string colorString)
		{
			if (colorString == null)
				throw new ArgumentNullException (nameof (colorString));
			// An empty string is refused with IllegalArgumentException here, where Android's
			// parseColor fails on reading its first character.
			if (colorString.Length > 0 && colorString [0] == '#') {
				var hex = colorString.Substring (1);
				if ((hex.Length == 6 || hex.Length == 8) && uint.TryParse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value)) {
					if (hex.Length == 6)
						value |= 0xff000000;
					return new Color ((int) value);
				}
			} else {
				// Android also knows lime, maroon, navy, olive, purple, silver and teal; this stub
				// refuses them.
				switch (colorString.ToLowerInvariant ()) {
				case "black": return Black;
				case "darkgray": case "darkgrey": return DarkGray;
				case "gray": case "grey": return Gray;
				case "lightgray": case "lightgrey": return LightGray;
				case "white": return White;
				case "red": return Red;
				case "green": return Green;
				case "blue": return Blue;
				case "yellow": return Yellow;
				case "cyan": case "aqua": return Cyan;
				case "magenta": case "fuchsia": return Magenta;
				case "transparent": return Transparent;
				}
			}
			throw new Java.Lang.IllegalArgumentException ("Unknown color");
		}

		public static Color Black => new Color (unchecked ((int) 0xff000000));
		public static Color DarkGray => new Color (unchecked ((int) 0xff444444));
		public static Color Gray => new Color (unchecked ((int) 0xff888888));
		public static Color LightGray => new Color (unchecked ((int) 0xffcccccc));
		public static Color White => new Color (unchecked ((int) 0xffffffff));
		public static Color Red => new Color (unchecked ((int) 0xffff0000));
		public static Color Green => new Color (unchecked ((int) 0xff00ff00));
		public static Color Blue => new Color (unchecked ((int) 0xff0000ff));
		public static Color Yellow => new Color (unchecked ((int) 0xffffff00));
		public static Color Cyan => new Color (unchecked ((int) 0xff00ffff));
		public static Color Magenta => new Color (unchecked ((int) 0xffff00ff));
		public static Color HotPink => new Color (unchecked ((int) 0xffff69b4));
		public static Color Transparent => new Color (0);

		public static implicit operator int (Color c) => c.ToArgb ();

		public static bool operator == (Color left, Color right) => left.color == right.color;

		public static bool operator != (Color left, Color right) => left.color != right.color;

		public bool Equals (Color other) => color == other.color;

		public override bool Equals (object obj) => obj is Color c && Equals (c);

		public override int GetHashCode () => (int) color;

		public override string ToString () => "#" + color.ToString ("X8", CultureInfo.InvariantCulture);
	}
}
