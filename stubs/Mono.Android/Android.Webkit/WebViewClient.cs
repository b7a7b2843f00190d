// Stand-in for the Android host's Mono.Android surface (android.webkit.WebViewClient, WebChromeClient,
// WebResourceRequest, WebResourceResponse, ConsoleMessage): the clients a web view tells of what it loads.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Webkit
{
	[Register ("android/webkit/WebResourceRequest", "", "Android.Webkit.IWebResourceRequestInvoker")]
	public partial interface IWebResourceRequest : IJavaObject, IJavaPeerable
	{
		Android.Net.Uri Url { get; }
		string Method { get; }
		bool IsForMainFrame { get; }
		IDictionary<string, string> RequestHeaders { get; }
	}

	[Register ("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
	public partial class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, System.IO.Stream data)
		{
			MimeType = mimeType;
			Encoding = encoding;
			Data = data;
		}

		protected WebResourceResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string MimeType { get; set; }
		public string Encoding { get; set; }
		public System.IO.Stream Data { get; set; }
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public partial class WebViewClient : Java.Lang.Object
	{
		public WebViewClient () { }
		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Null: the web view loads the resource itself.
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;

		public virtual void OnPageFinished (WebView view, string url)
		{
		}
	}

	[Register ("android/webkit/ConsoleMessage", DoNotGenerateAcw = true)]
	public partial class ConsoleMessage : Java.Lang.Object
	{
		readonly string message;

		public ConsoleMessage (string message, string sourceId, int lineNumber)
		{
			// The source id and line number are dropped, while Android keeps them and returns them
			// from SourceId and LineNumber.
			this.message = message;
		}

		protected ConsoleMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Message () => message;
	}

	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public partial class WebChromeClient : Java.Lang.Object
	{
		public WebChromeClient () { }
		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool OnConsoleMessage (ConsoleMessage consoleMessage) => false;
	}
}
