// Stand-in for the Glide binding (com.bumptech.glide.Glide, RequestManager and RequestBuilder): a request loads a
// model (a GlideUrl or a file path) off the main thread and decodes it with the host's BitmapFactory, as a bitmap
// (AsBitmap) or a bitmap drawable. Only this machine is reached: http(s) URLs of a loopback host are fetched with
// their headers and the request's timeout, files are read; other hosts fail as unreachable. Loaded data stays in a
// memory cache keyed by URL, as Glide's caches keep it. The listener hears the end on the main thread's loop;
// Get on the submitted target waits for the image (sizes asked of Submit are not applied).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Engine;
using Bumptech.Glide.Load.Model;
using Bumptech.Glide.Request;
using SystemTask = System.Threading.Tasks.Task;

namespace Bumptech.Glide
{
	[Register ("com/bumptech/glide/Glide", DoNotGenerateAcw = true)]
	public partial class Glide : Java.Lang.Object
	{
		static readonly RequestManager manager = new RequestManager ();

		/// <summary>
		/// Every context, view and fragment gets the same shared manager, so no request is tied to
		/// a lifecycle; Glide keeps a manager per activity or fragment and pauses or clears that
		/// manager's requests with it.
		/// </summary>
		public static RequestManager With (Context context) => manager;

		public static RequestManager With (View view) => manager;

		public static RequestManager With (AndroidX.Fragment.App.Fragment fragment) => manager;
	}

	[Register ("com/bumptech/glide/RequestManager", DoNotGenerateAcw = true)]
	public partial class RequestManager : Java.Lang.Object
	{
		internal RequestManager () { }

		public virtual RequestBuilder AsBitmap () => new RequestBuilder (true);

		public virtual RequestBuilder Load (Java.Lang.Object model) => new RequestBuilder (false).Load (model);
	}

	[Register ("com/bumptech/glide/RequestBuilder", DoNotGenerateAcw = true)]
	public partial class RequestBuilder : BaseRequestOptions
	{
		static readonly HttpClient http = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
		/// <summary>
		/// Keeps the fetched bytes of every URL or path for the life of the process, with no size
		/// limit and no eviction; Glide's memory cache is bounded and drops the least recently used
		/// entries.
		/// </summary>
		static readonly ConcurrentDictionary<string, byte []> cache = new ConcurrentDictionary<string, byte []> ();

		readonly bool asBitmap;
		Java.Lang.Object model;
		IRequestListener listener;

		internal RequestBuilder (bool asBitmap)
		{
			this.asBitmap = asBitmap;
		}

		public virtual RequestBuilder Load (Java.Lang.Object model)
		{
			this.model = model;
			return this;
		}

		public virtual RequestBuilder Apply (BaseRequestOptions requestOptions)
		{
			CopyFrom (requestOptions);
			return this;
		}

		public virtual RequestBuilder Timeout (int timeoutMs)
		{
			TimeoutMs = timeoutMs;
			return this;
		}

		public virtual RequestBuilder Listener (IRequestListener requestListener)
		{
			listener = requestListener;
			return this;
		}

		public virtual IFutureTarget Submit () => Submit (int.MinValue, int.MinValue);

		public virtual IFutureTarget Submit (int width, int height)
		{
			var target = new FutureTarget (LoadAsync (model, asBitmap, TimeoutMs));
			var requestListener = listener;
			var requestModel = model;
			if (requestListener != null)
				target.Load.ContinueWith (done => DeviceHost.RunOnMainThread (() => {
					if (done.IsCompletedSuccessfully)
						requestListener.OnResourceReady (done.Result.Resource, requestModel, target, done.Result.Source, true);
					else
						requestListener.OnLoadFailed (AsGlideException (done.Exception?.InnerException), requestModel, target, true);
				}));
			return target;
		}

		// On a pool thread, so that Get may wait for it on any thread.
		static System.Threading.Tasks.Task<(Java.Lang.Object Resource, DataSource Source)> LoadAsync (Java.Lang.Object model, bool asBitmap, int timeoutMs) =>
			SystemTask.Run (() => LoadCoreAsync (model, asBitmap, timeoutMs));

		static async System.Threading.Tasks.Task<(Java.Lang.Object Resource, DataSource Source)> LoadCoreAsync (Java.Lang.Object model, bool asBitmap, int timeoutMs)
		{
			var (url, headers) = model switch {
				GlideUrl glideUrl => (glideUrl.Url, glideUrl.Headers.Headers),
				Java.Lang.String path => (path.ToString (), null),
				null => throw new GlideException ("Received null model"),
				_ => throw new GlideException ("Failed to find any ModelLoaders for model: " + model),
			};
			var source = DataSource.MemoryCache;
			if (!cache.TryGetValue (url, out var data)) {
				(data, source) = await FetchAsync (url, headers, timeoutMs).ConfigureAwait (false);
				cache [url] = data;
			}
			var bitmap = BitmapFactory.DecodeByteArray (data, 0, data.Length)
				?? throw new GlideException ("Failed to load resource: the data of " + url + " is no image");
			return (asBitmap ? bitmap : new BitmapDrawable (Android.Content.Res.Resources.System, bitmap), source);
		}

		static async System.Threading.Tasks.Task<(byte [], DataSource)> FetchAsync (string url, System.Collections.Generic.IDictionary<string, string> headers, int timeoutMs)
		{
			if (!Uri.TryCreate (url, UriKind.Absolute, out var uri))
				throw new GlideException ("Failed to load resource: " + url + " is no URL or file path");
			if (uri.IsFile) {
				if (!File.Exists (uri.LocalPath))
					throw new GlideException ("Failed to load resource: no file " + uri.LocalPath);
				return (await File.ReadAllBytesAsync (uri.LocalPath).ConfigureAwait (false), DataSource.Local);
			}
			if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
				throw new GlideException ("Failed to find any ModelLoaders for model: " + url);
			if (!uri.IsLoopback)
				throw new GlideException ("Failed to load resource: unable to resolve host \"" + uri.Host + "\" (the phone stand-in reaches this machine only)");
			using var request = new HttpRequestMessage (HttpMethod.Get, uri);
			if (headers != null)
				foreach (var header in headers)
					request.Headers.TryAddWithoutValidation (header.Key, header.Value);
			using var timeout = new CancellationTokenSource (timeoutMs);
			try {
				using var response = await http.SendAsync (request, timeout.Token).ConfigureAwait (false);
				if (!response.IsSuccessStatusCode)
					throw new GlideException ("Failed to load resource: HTTP request failed, status code: " + (int) response.StatusCode);
				return (await response.Content.ReadAsByteArrayAsync (timeout.Token).ConfigureAwait (false), DataSource.Remote);
			} catch (OperationCanceledException) {
				throw new GlideException ("Failed to load resource: timeout after " + timeoutMs + " ms");
			} catch (HttpRequestException e) {
				throw new GlideException ("Failed to load resource: " + e.Message);
			}
		}

		internal static GlideException AsGlideException (Exception e) =>
			e as GlideException ?? new GlideException ("Failed to load resource", e == null ? null : Java.Lang.Throwable.FromException (e));

		sealed class FutureTarget : Java.Lang.Object, IFutureTarget
		{
			public FutureTarget (System.Threading.Tasks.Task<(Java.Lang.Object Resource, DataSource Source)> load)
			{
				Load = load;
			}

			public System.Threading.Tasks.Task<(Java.Lang.Object Resource, DataSource Source)> Load { get; }

			/// <summary>
			/// Waits on any thread, the main thread included; Glide's future target refuses a
			/// blocking get on the main thread while the load is still running.
			/// </summary>
			public Java.Lang.Object Get ()
			{
				try {
					return Load.GetAwaiter ().GetResult ().Resource;
				} catch (Exception e) {
					// A failure comes out as the GlideException itself; Glide's get throws an
					// ExecutionException that carries the failure as its cause.
					throw AsGlideException (e);
				}
			}
		}
	}
}
