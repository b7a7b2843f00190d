// Stand-in for the Android host's Mono.Android surface (android.webkit.WebView and WebSettings). The device shows
// no page: loading a URL asks the page over HTTP on a background thread and follows its redirects, telling the
// client of each request (ShouldInterceptRequest) as Android does (with the headers the app adds), then of the page finished; Url is the page
// reached. Only this machine's servers are asked (the device reaches no other host); any other address (the
// app's own return address) is told of and not loaded.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public abstract partial class WebSettings : Java.Lang.Object
	{
		protected WebSettings ()
		{
		}

		protected WebSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool JavaScriptEnabled { get; set; }

		public virtual bool DomStorageEnabled { get; set; }
	}

	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : AbsoluteLayout
	{
		static readonly HttpClient http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds (30) };
		const int MaxRedirects = 10;

		WebViewClient client = new WebViewClient ();
		WebChromeClient chromeClient;

		public WebView (Context context) : base (context) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WebSettings Settings { get; } = new DeviceWebSettings ();

		public string Url { get; private set; }

		public void SetWebViewClient (WebViewClient client) => this.client = client ?? new WebViewClient ();

		public void SetWebChromeClient (WebChromeClient client) => chromeClient = client;

		public void LoadUrl (string url) => LoadUrl (url, null);

		public void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders)
		{
			Url = url;
			Task.Run (() => Load (url, additionalHttpHeaders));
		}

		async Task Load (string url, IDictionary<string, string> headers)
		{
			for (int hop = 0; hop <= MaxRedirects && url != null; hop++) {
				var uri = Android.Net.Uri.Parse (url);
				var response = client.ShouldInterceptRequest (this, new Request (uri));
				if (response != null || (uri.Scheme != "http" && uri.Scheme != "https") || !IsThisMachine (uri.Host))
					break;
				string next = null;
				try {
					using var ask = new HttpRequestMessage (HttpMethod.Get, url);
					foreach (var header in headers ?? new Dictionary<string, string> ())
						ask.Headers.TryAddWithoutValidation (header.Key, header.Value);
					using var reply = await http.SendAsync (ask);
					if ((int) reply.StatusCode >= 300 && (int) reply.StatusCode < 400 && reply.Headers.Location != null)
						next = new System.Uri (new System.Uri (url), reply.Headers.Location).ToString ();
				} catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException) {
					break;
				}
				if (next == null)
					break;
				url = next;
				DeviceHost.RunOnMainThread (() => Url = next);
			}
			var finished = url;
			DeviceHost.RunOnMainThread (() => client.OnPageFinished (this, finished));
		}

		static bool IsThisMachine (string host) =>
			host == "localhost" || (System.Net.IPAddress.TryParse (host, out var address) && System.Net.IPAddress.IsLoopback (address));

		sealed class DeviceWebSettings : WebSettings
		{
		}

		sealed class Request : Java.Lang.Object, IWebResourceRequest
		{
			public Request (Android.Net.Uri url)
			{
				Url = url;
			}

			public Android.Net.Uri Url { get; }
			public string Method => "GET";
			public bool IsForMainFrame => true;
			public IDictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string> ();
		}
	}
}
