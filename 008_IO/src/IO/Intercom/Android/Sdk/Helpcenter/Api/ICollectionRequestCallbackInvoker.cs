/*
 * Wraps a Java object that implements the collection request callback, so managed code can hold it
 * as ICollectionRequestCallback. It also carries the static entry points through which Java calls
 * reach a managed implementation. Outgoing calls (OnComplete, OnError, OnFailure) look up the Java
 * method on the wrapped object's own class and cache its ID per instance. Incoming calls pass
 * through lazily built cb_ delegates to the n_ methods. Those methods find the managed object for
 * the Java handle and forward the arguments. The class reference taken in the constructor stays in
 * use until Dispose releases it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api
{

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/helpcenter/api/CollectionRequestCallback", DoNotGenerateAcw=true)]
	internal class ICollectionRequestCallbackInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface.
		/// GetMethodID uses it so that calls resolve against the real implementation.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's Java class, used only to check handles in Validate.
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
		/// Unlike java_class_ref, this reports the wrapped object's own class.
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
		/// Returns the managed object tied to the handle; transfer decides who is responsible for
		/// releasing that handle.
		/// </summary>
		public static global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base-constructor argument. A handle whose object does not implement the
			// interface therefore throws InvalidCastException before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.helpcenter.api.CollectionRequestCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global reference only once. Zeroing the field makes a second Dispose skip
			// the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICollectionRequestCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
			Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame. It is
			// promoted to a global reference, and the local copy is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Kept in a static field, so the delegate is built only on first request and stays
		/// reachable while Java may call through it.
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
			// DoNotTransfer is used because the handle still belongs to the Java caller, so
			// finding the managed object must not release it.
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as an IList without taking ownership of native_response.
			global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection>? response = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection>.FromJniHandle (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.OnComplete (response);
		}

		IntPtr id_onComplete_Ljava_util_List_;
		public unsafe void OnComplete (global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection>? response)
		{
			// The ID is resolved on the first call and reused. Because it is looked up through
			// class_ref, this must not first run after Dispose has zeroed that field.
			if (id_onComplete_Ljava_util_List_ == IntPtr.Zero)
				id_onComplete_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Ljava/util/List;)V");
			// ToLocalJniHandle yields a Java list as a local reference, which is deleted once the
			// call returns.
			IntPtr native_response = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection>.ToLocalJniHandle (response);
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
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (errorCode);
		}

		IntPtr id_onError_I;
		public unsafe void OnError (int errorCode)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int goes by value, so there is nothing to release afterwards.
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
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback? __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnFailure ();
		}
#pragma warning restore 0169

		IntPtr id_onFailure;
		public unsafe void OnFailure ()
		{
			if (id_onFailure == IntPtr.Zero)
				id_onFailure = JNIEnv.GetMethodID (class_ref, "onFailure", "()V");
			// Takes no arguments, so the overload without an argument block is used.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailure);
		}

		/// <summary>
		/// Static member table keyed to the interface's Java name. java_class_ref and
		/// JniPeerMembers both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/api/CollectionRequestCallback", typeof (ICollectionRequestCallbackInvoker));
	}
}
