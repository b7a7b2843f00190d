// Stand-in for the Glide binding (com.bumptech.glide.load.model.GlideUrl, Headers and LazyHeaders with its
// Builder): a URL to load and the request headers to send with it.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Bumptech.Glide.Load.Model
{
	[Register ("com/bumptech/glide/load/model/Headers", "", "Bumptech.Glide.Load.Model.IHeadersInvoker")]
	public partial interface IHeaders : IJavaObject, Java.Interop.IJavaPeerable
	{
		IDictionary<string, string> Headers { get; }
	}

	[Register ("com/bumptech/glide/load/model/GlideUrl", DoNotGenerateAcw = true)]
	public partial class GlideUrl : Java.Lang.Object
	{
		public GlideUrl (string url, IHeaders headers)
		{
			if (string.IsNullOrEmpty (url))
				throw new Java.Lang.IllegalArgumentException ("Must not be null or empty");
			Url = url;
			Headers = headers ?? throw new Java.Lang.NullPointerException ("Argument must not be null");
		}

		public IHeaders Headers { get; }

		/// <summary>The URL as given.</summary>
		public string Url { get; }

		public override string ToString () => Url;
	}

	[Register ("com/bumptech/glide/load/model/LazyHeaders", DoNotGenerateAcw = true)]
	public sealed partial class LazyHeaders : Java.Lang.Object, IHeaders
	{
		readonly Dictionary<string, string> headers;

		LazyHeaders (Dictionary<string, string> headers)
		{
			this.headers = headers;
		}

		public IDictionary<string, string> Headers => new Dictionary<string, string> (headers);

		[Register ("com/bumptech/glide/load/model/LazyHeaders$Builder", DoNotGenerateAcw = true)]
		public sealed partial class Builder : Java.Lang.Object
		{
			readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>> ();

			public Builder () { }

			// A header added again gets its values joined by commas, as Glide sends them.
			public Builder AddHeader (string key, string value)
			{
				if (!values.TryGetValue (key, out var list))
					values [key] = list = new List<string> ();
				list.Add (value);
				return this;
			}

			public LazyHeaders Build ()
			{
				var headers = new Dictionary<string, string> ();
				foreach (var entry in values)
					headers [entry.Key] = string.Join (",", entry.Value);
				return new LazyHeaders (headers);
			}
		}
	}
}
