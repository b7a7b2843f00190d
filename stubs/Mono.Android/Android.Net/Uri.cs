// Stand-in for the Android host's Mono.Android surface (android.net.Uri): a parsed URI reference whose parts
// (scheme, host, path, query) are read from its text.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract partial class Uri : Java.Lang.Object
	{
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		private protected Uri ()
		{
		}

		/// <summary>
		/// A null string throws ArgumentNullException here, where Android throws
		/// NullPointerException.
		/// </summary>
		public static Uri Parse (string uriString) => new StringUri (uriString ?? throw new ArgumentNullException (nameof (uriString)));

		public abstract string Scheme { get; }
		public abstract string Host { get; }
		public abstract string Path { get; }
		public abstract string Query { get; }

		sealed class StringUri : Uri
		{
			readonly string text;
			readonly System.Uri parsed;

			public StringUri (string text)
			{
				this.text = text;
				System.Uri.TryCreate (text, UriKind.Absolute, out parsed);
			}

			public override string Scheme => parsed?.Scheme ?? (text.IndexOf (':') > 0 ? text.Substring (0, text.IndexOf (':')) : null);

			public override string Host => parsed == null || string.IsNullOrEmpty (parsed.Host) ? null : parsed.Host;

			public override string Path => parsed == null ? text : string.IsNullOrEmpty (parsed.AbsolutePath) ? null : System.Uri.UnescapeDataString (parsed.AbsolutePath);

			public override string Query => parsed == null || parsed.Query.Length <= 1 ? null : System.Uri.UnescapeDataString (parsed.Query.Substring (1));

			public override string ToString () => text;
		}
	}
}
