/*
 * Lets managed code call a Java object that implements the search request callback as if it were
 * an ISearchRequestCallback. It also lets Java calls land on a managed implementation of that
 * interface. Outgoing methods resolve the Java method through the wrapped object's class reference
 * and cache the ID per instance before calling it. Incoming calls arrive at the static n_ methods
 * via delegates created on first use, which map the Java handle back to its managed object and
 * forward the data. The constructor takes a global class reference, and Dispose releases it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api
{

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/helpcenter/api/SearchRequestCallback", DoNotGenerateAcw=true)]
	internal class ISearchRequestCallbackInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. All method-ID lookups
		/// in this class go through it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class of the callback interface itself. Validate compares handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The only usages of this type are when the Android Runtime is enabled.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's class rather than the interface class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a handle to its managed ISearchRequestCallback. The transfer argument says whether
		/// the handle's ownership passes along.
		/// </summary>
		public static global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Because this runs before the base constructor, a foreign object is rejected with
			// InvalidCastException instead of being wrapped. The message names the object's actual
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.helpcenter.api.SearchRequestCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded so the global reference is deleted at most once, even if Dispose is called
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISearchRequestCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
			Validate (handle), transfer)
		{
			// The local class reference is only valid in the current JNI frame, so a global copy
			// is kept and the local one deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Held statically so the delegate is created once and is not collected while Java can
		/// still invoke it.
		/// </summary>
		static Delegate cb_onComplete_Ljava_util_List_;
		static Delegate GetOnComplete_Ljava_util_List_Handler ()
		{
			if (cb_onComplete_Ljava_util_List_ == null)
				cb_onComplete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnComplete_Ljava_util_List_);
			return cb_onComplete_Ljava_util_List_;
		}

		static void n_OnComplete_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// DoNotTransfer leaves the incoming handle owned by the Java caller.
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list becomes an IList of search results; ownership of native_response is
			// not taken.
			global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult>? response = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult>.FromJniHandle (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.OnComplete (response);
		}

		IntPtr id_onComplete_Ljava_util_List_;
		public unsafe void OnComplete (global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult>? response)
		{
			// The lookup happens on first use and depends on class_ref being set, which the
			// constructor ensures.
			if (id_onComplete_Ljava_util_List_ == IntPtr.Zero)
				id_onComplete_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Ljava/util/List;)V");
			// Converts the managed list into a Java list local reference, freed after the call.
			IntPtr native_response = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult>.ToLocalJniHandle (response);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_response);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_response);
		}

		static Delegate cb_onError_I;
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
		{
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (errorCode);
		}

		IntPtr id_onError_I;
		public unsafe void OnError (int errorCode)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The error code is passed as a plain int value.
			__args [0] = new JValue (errorCode);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_I, __args);
		}

		static Delegate cb_onFailure;
#pragma warning disable 0169
		static Delegate GetOnFailureHandler ()
		{
			if (cb_onFailure == null)
				cb_onFailure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFailure);
			return cb_onFailure;
		}

		static void n_OnFailure (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback? __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnFailure ();
		}
#pragma warning restore 0169

		IntPtr id_onFailure;
		public unsafe void OnFailure ()
		{
			if (id_onFailure == IntPtr.Zero)
				id_onFailure = JNIEnv.GetMethodID (class_ref, "onFailure", "()V");
			// Called without an argument block, since onFailure takes no parameters.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailure);
		}

		/// <summary>
		/// Static member table for the Java interface. Static initialization sets it before
		/// Validate reads java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/api/SearchRequestCallback", typeof (ISearchRequestCallbackInvoker));
	}
}
