// Stand-in for the Android host's Mono.Android surface (java.util.Formatter as String.format uses it):
// Java's %s, %d, %f, %x, %c, %b, %%, %n with argument indexes (%1$s), flags, width and precision.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Java.Lang
{
	static class JavaFormat
	{
		static readonly Regex spec = new Regex (@"%(?:(\d+)\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([a-zA-Z%])");

		public static string Format (string format, params object [] args)
		{
			if (format == null)
				return null;
			args ??= new object [0];
			int next = 0;
			return spec.Replace (format, m => {
				char conversion = m.Groups [5].Value [0];
				if (conversion == '%')
					return "%";
				if (conversion == 'n')
					return "\n";
				int index = m.Groups [1].Success ? int.Parse (m.Groups [1].Value, CultureInfo.InvariantCulture) - 1 : next++;
				// A missing argument becomes null, so %s prints "null" and %d prints 0. The 0
				// comes from Convert.ToInt64 of null. java.util.Formatter throws
				// MissingFormatArgumentException instead.
				object arg = index >= 0 && index < args.Length ? Unwrap (args [index]) : null;
				string flags = m.Groups [2].Value;
				int? precision = m.Groups [4].Success ? int.Parse (m.Groups [4].Value, CultureInfo.InvariantCulture) : (int?) null;
				string text;
				switch (char.ToLowerInvariant (conversion)) {
				case 'd':
					text = Convert.ToInt64 (arg, CultureInfo.InvariantCulture).ToString (flags.Contains (",") ? "N0" : "D", CultureInfo.InvariantCulture);
					break;
				case 'f':
					text = Convert.ToDouble (arg, CultureInfo.InvariantCulture).ToString ((flags.Contains (",") ? "N" : "F") + (precision ?? 6), CultureInfo.InvariantCulture);
					break;
				case 'x':
					// Every value is widened to long first, so %x of the int -1 gives sixteen f's
					// here. Java gives ffffffff.
					text = Convert.ToInt64 (arg, CultureInfo.InvariantCulture).ToString ("x", CultureInfo.InvariantCulture);
					break;
				case 'c':
					text = arg is char c ? c.ToString () : Convert.ToChar (Convert.ToInt32 (arg, CultureInfo.InvariantCulture)).ToString ();
					break;
				case 'b':
					text = arg == null ? "false" : arg is bool b ? (b ? "true" : "false") : "true";
					break;
				// Conversions not handled above, such as %e or %o, print the argument as plain
				// text here. Java formats them as scientific or octal.
				default:
					text = arg == null ? "null" : Convert.ToString (arg, CultureInfo.InvariantCulture);
					if (precision is int p && text.Length > p)
						text = text.Substring (0, p);
					break;
				}
				if (char.IsUpper (conversion))
					text = text.ToUpperInvariant ();
				if (flags.Contains ("+") && (char.ToLowerInvariant (conversion) == 'd' || char.ToLowerInvariant (conversion) == 'f') && !text.StartsWith ("-"))
					text = "+" + text;
				if (m.Groups [3].Success) {
					int width = int.Parse (m.Groups [3].Value, CultureInfo.InvariantCulture);
					text = flags.Contains ("-") ? text.PadRight (width) : text.PadLeft (width, flags.Contains ("0") ? '0' : ' ');
				}
				return text;
			});
		}

		// A boxed Java value stands for its managed value.
		static object Unwrap (object arg)
		{
			switch (arg) {
			case Boolean b: return b.BooleanValue ();
			case Number n when n is Integer || n is Long: return n.LongValue ();
			case Number n: return n.DoubleValue ();
			case Object o: return o.ToString ();
			default: return arg;
			}
		}
	}
}
