// Stand-in for the Android host's Mono.Android surface (android.text.Html and FromHtmlOptions): HTML to styled
// text. Tags are taken out (a line break or paragraph end becomes a new line) and entities decoded; the text is
// what the device shows.
using System;
using System.Net;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.Text
{
	[Flags]
	public enum FromHtmlOptions
	{
		ModeLegacy = 0,
		ModeCompact = 63,
	}

	[Register ("android/text/Html", DoNotGenerateAcw = true)]
	public partial class Html : Java.Lang.Object
	{
		static readonly Regex breaks = new Regex (@"<\s*br\s*/?\s*>|</\s*(p|div|li|h[1-6])\s*>", RegexOptions.IgnoreCase);
		static readonly Regex tags = new Regex ("<[^>]*>");

		protected Html (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static ISpanned FromHtml (string source, FromHtmlOptions flags)
		{
			var text = breaks.Replace (source ?? string.Empty, "\n");
			text = WebUtility.HtmlDecode (tags.Replace (text, string.Empty));
			return new SpannableString (text.TrimEnd ('\n'));
		}
	}
}
