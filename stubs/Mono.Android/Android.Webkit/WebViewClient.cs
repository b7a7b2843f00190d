// Stand-in for the Android host's Mono.Android surface (android.webkit.WebViewClient).
using System;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public partial class WebViewClient : Java.Lang.Object
	{
		public WebViewClient () { }
		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
