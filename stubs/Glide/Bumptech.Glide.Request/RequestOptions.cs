// Stand-in for the Glide binding (com.bumptech.glide.request.BaseRequestOptions, RequestOptions, RequestListener
// and FutureTarget): options a request carries (disk cache strategy, timeout), the listener told how a load
// ended, and the handle on a submitted load whose Get waits for the image.
using System;
using Android.Runtime;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Engine;

namespace Bumptech.Glide.Request
{
	[Register ("com/bumptech/glide/request/BaseRequestOptions", DoNotGenerateAcw = true)]
	public abstract partial class BaseRequestOptions : Java.Lang.Object
	{
		internal DiskCacheStrategy Strategy { get; set; }

		/// <summary>Milliseconds a network load may take (Glide's default: 2500).</summary>
		internal int TimeoutMs { get; set; } = 2500;

		internal void CopyFrom (BaseRequestOptions other)
		{
			if (other.Strategy != null)
				Strategy = other.Strategy;
			TimeoutMs = other.TimeoutMs;
		}
	}

	[Register ("com/bumptech/glide/request/RequestOptions", DoNotGenerateAcw = true)]
	public partial class RequestOptions : BaseRequestOptions
	{
		public RequestOptions () { }

		public static RequestOptions DiskCacheStrategyOf (DiskCacheStrategy diskCacheStrategy) =>
			new RequestOptions { Strategy = diskCacheStrategy };
	}

	[Register ("com/bumptech/glide/request/RequestListener", "", "Bumptech.Glide.Request.IRequestListenerInvoker")]
	public partial interface IRequestListener : IJavaObject, Java.Interop.IJavaPeerable
	{
		bool OnLoadFailed (GlideException e, Java.Lang.Object model, Target.ITarget target, bool isFirstResource);

		bool OnResourceReady (Java.Lang.Object resource, Java.Lang.Object model, Target.ITarget target, DataSource dataSource, bool isFirstResource);
	}

	[Register ("com/bumptech/glide/request/FutureTarget", "", "Bumptech.Glide.Request.IFutureTargetInvoker")]
	public partial interface IFutureTarget : Java.Util.Concurrent.IFuture, Target.ITarget
	{
		/// <summary>Waits for the load and gives the image; a failed load throws its GlideException.</summary>
		Java.Lang.Object Get ();
	}
}
