/*
 * Wraps a Java WebViewClient subclass so managed code can construct it and hand it to an Android
 * WebView. The constructor turns a URL string, a listener and a collection of URLs into JNI
 * arguments, creates the Java instance through the static peer-member table, then releases its
 * temporary local references. The class-reference and threshold overrides read from that same
 * table, so JNI lookups resolve against the Java class registered for this type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Articles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.articles']/class[@name='ArticleWebViewClient']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/articles/ArticleWebViewClient", DoNotGenerateAcw=true)]
	public class ArticleWebViewClient : global::Android.Webkit.WebViewClient
	{
		/// <summary>
		/// Handle of the Java class object, resolved through the static peer table; `new` hides the
		/// base WebViewClient's own class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returning this type's own Java class and managed type lets the runtime tell an exact
			// instance of this class apart from a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference.
		/// </summary>
		protected ArticleWebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.articles']/class[@name='ArticleWebViewClient']/constructor[@name='ArticleWebViewClient' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.intercom.android.sdk.articles.ArticleWebViewListener'] and parameter[3][@type='java.util.Set']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lio/intercom/android/sdk/articles/ArticleWebViewListener;Ljava/util/Set;)V", "")]
		public unsafe ArticleWebViewClient (string? url, global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener? articleWebViewListener, global::System.Collections.Generic.ICollection<string>? helpCenterUrls)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so construction stops here
			// instead of creating a second instance.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			IntPtr native_helpCenterUrls = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (helpCenterUrls);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				// A null listener becomes a null Java reference; any other listener must be a
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [1] = new JniArgumentValue ((articleWebViewListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) articleWebViewListener).Handle);
				__args [2] = new JniArgumentValue (native_helpCenterUrls);
				// SetHandle sits between Start and Finish so the wrapper owns the new local
				// reference before the Java instance is finished.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lio/intercom/android/sdk/articles/ArticleWebViewListener;Ljava/util/Set;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lio/intercom/android/sdk/articles/ArticleWebViewListener;Ljava/util/Set;)V", this, __args);
			} finally {
				// The string and set handles are local JNI references made above; releasing them
				// in finally frees them even when construction throws, and KeepAlive keeps the
				// managed arguments reachable until the native call completes.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterUrls);
				GC.KeepAlive (articleWebViewListener);
				GC.KeepAlive (helpCenterUrls);
			}
		}

		/// <summary>
		/// Every property above and the constructor call route through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/articles/ArticleWebViewClient", typeof (ArticleWebViewClient));
	}
}
