/*
 * Wraps a Java object that implements the article listener interface so managed code can call its
 * four no-argument methods. The constructor checks that the handle is an instance of the
 * interface, then keeps a global reference to the object's concrete class. Each public method
 * looks up its method ID on that class on first use, caches it, and calls it through JNI. The
 * static n_ methods carry calls the other way: when Java invokes a callback, they find the managed
 * object for the incoming handle and call the same-named method on it. Dispose releases the class
 * reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Articles
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.articles']/interface[@name='ArticleWebViewListener']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/articles/ArticleWebViewListener", DoNotGenerateAcw=true)]
	internal class IArticleWebViewListenerInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener
	{

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not the interface;
		/// method IDs are looked up on it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Interface class handle from the static peer table; Validate uses it for the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Returns the per-instance class rather than the interface class, because the wrapped
			// object can be any class that implements the interface.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Delegates to the runtime lookup, which yields a managed object for the handle typed as
		/// the interface.
		/// </summary>
		public static global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong type throws
		/// InvalidCastException naming both classes instead of producing a wrapper whose calls fail
		/// later.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.articles.ArticleWebViewListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing it means a second Dispose call
			// does not delete the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IArticleWebViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would be invalid after the constructor
			// returns; promoting it to a global reference keeps it usable for later method
			// lookups, and the local one is deleted immediately.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.articles']/interface[@name='ArticleWebViewListener']/method[@name='articleNotFound' and count(parameter)=0]"
		static Delegate? cb_articleNotFound;
		/// <summary>
		/// Zero until the first ArticleNotFound call; each instance caches its own ID because the
		/// lookup is done on its own class.
		/// </summary>
		IntPtr id_articleNotFound;

		static Delegate GetArticleNotFoundHandler ()
		{
			// The delegate is created once and reused for every later request.
			if (cb_articleNotFound == null)
				cb_articleNotFound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ArticleNotFound);
			return cb_articleNotFound;
		}

		static void n_ArticleNotFound (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object for the Java instance without taking ownership of the
			// handle, then dispatches to its implementation.
			global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ArticleNotFound ();
		}

		public void ArticleNotFound ()
		{
			// The ID is looked up once and reused; class_ref keeps the class referenced while the
			// ID is in use.
			if (id_articleNotFound == IntPtr.Zero)
				id_articleNotFound = JNIEnv.GetMethodID (class_ref, "articleNotFound", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_articleNotFound);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.articles']/interface[@name='ArticleWebViewListener']/method[@name='onArticleFinishedLoading' and count(parameter)=0]"
		static Delegate? cb_onArticleFinishedLoading;
		IntPtr id_onArticleFinishedLoading;

		static Delegate GetOnArticleFinishedLoadingHandler ()
		{
			// Same once-only delegate creation as GetArticleNotFoundHandler, here for
			// onArticleFinishedLoading.
			if (cb_onArticleFinishedLoading == null)
				cb_onArticleFinishedLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnArticleFinishedLoading);
			return cb_onArticleFinishedLoading;
		}

		static void n_OnArticleFinishedLoading (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the handle without taking ownership, as in n_ArticleNotFound.
			global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnArticleFinishedLoading ();
		}

		public void OnArticleFinishedLoading ()
		{
			// Lazy ID lookup on the concrete class, cached per instance.
			if (id_onArticleFinishedLoading == IntPtr.Zero)
				id_onArticleFinishedLoading = JNIEnv.GetMethodID (class_ref, "onArticleFinishedLoading", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onArticleFinishedLoading);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.articles']/interface[@name='ArticleWebViewListener']/method[@name='onArticleLoadingError' and count(parameter)=0]"
		static Delegate? cb_onArticleLoadingError;
		IntPtr id_onArticleLoadingError;

		static Delegate GetOnArticleLoadingErrorHandler ()
		{
			// Once-only delegate creation for onArticleLoadingError.
			if (cb_onArticleLoadingError == null)
				cb_onArticleLoadingError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnArticleLoadingError);
			return cb_onArticleLoadingError;
		}

		static void n_OnArticleLoadingError (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnArticleLoadingError ();
		}

		public void OnArticleLoadingError ()
		{
			// Looks up the ID on first use and reuses it on later calls.
			if (id_onArticleLoadingError == IntPtr.Zero)
				id_onArticleLoadingError = JNIEnv.GetMethodID (class_ref, "onArticleLoadingError", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onArticleLoadingError);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.articles']/interface[@name='ArticleWebViewListener']/method[@name='onArticleStartedLoading' and count(parameter)=0]"
		static Delegate? cb_onArticleStartedLoading;
		IntPtr id_onArticleStartedLoading;

		static Delegate GetOnArticleStartedLoadingHandler ()
		{
			// Once-only delegate creation for onArticleStartedLoading.
			if (cb_onArticleStartedLoading == null)
				cb_onArticleStartedLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnArticleStartedLoading);
			return cb_onArticleStartedLoading;
		}

		static void n_OnArticleStartedLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnArticleStartedLoading ();
		}

		public void OnArticleStartedLoading ()
		{
			// Lazy lookup with the ()V signature, matching the Java method's no-argument void
			// shape.
			if (id_onArticleStartedLoading == IntPtr.Zero)
				id_onArticleStartedLoading = JNIEnv.GetMethodID (class_ref, "onArticleStartedLoading", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onArticleStartedLoading);
		}
		/// <summary>
		/// Peer table for the interface type; java_class_ref, JniPeerMembers and ThresholdType read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/articles/ArticleWebViewListener", typeof (IArticleWebViewListenerInvoker));
	}
}
