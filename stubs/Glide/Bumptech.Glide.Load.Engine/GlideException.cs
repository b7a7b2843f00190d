// Stand-in for the Glide binding (com.bumptech.glide.load.engine.GlideException and DiskCacheStrategy): why a load
// failed; which loaded data is kept for later loads (kept on the options only: every image loaded here stays in
// the stand-in's memory cache, as Glide's memory cache keeps it).
using System;
using Android.Runtime;

namespace Bumptech.Glide.Load.Engine
{
	[Register ("com/bumptech/glide/load/engine/GlideException", DoNotGenerateAcw = true)]
	public sealed partial class GlideException : Java.Lang.Exception
	{
		public GlideException (string detailMessage) : base (detailMessage) { }

		public GlideException (string detailMessage, Java.Lang.Throwable cause) : base (detailMessage, cause) { }
	}

	[Register ("com/bumptech/glide/load/engine/DiskCacheStrategy", DoNotGenerateAcw = true)]
	public abstract partial class DiskCacheStrategy : Java.Lang.Object
	{
		readonly string name;

		DiskCacheStrategy (string name)
		{
			this.name = name;
		}

		public static DiskCacheStrategy All { get; } = new Strategy ("ALL");

		public override string ToString () => name;

		sealed class Strategy : DiskCacheStrategy
		{
			public Strategy (string name) : base (name) { }
		}
	}
}
