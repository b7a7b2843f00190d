/*
 * Connects the Java callback interface with .NET in both directions. When .NET holds a Java object
 * that implements the interface, this invoker wraps it: the constructor checks the type and pins
 * the object's runtime class with a global reference, and each method resolves its Java method ID
 * once and calls it through JNI. When Java calls a .NET implementation, the static handler getters
 * named in the interface's Register attributes provide cached delegates. Those delegates look up
 * the managed object behind the Java reference and forward the call to it. Dispose releases the
 * pinned class reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/interface[@name='CollectionContentRequestCallback']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback", DoNotGenerateAcw=true)]
	internal class ICollectionContentRequestCallbackInvoker : global::Java.Lang.Object, ICollectionContentRequestCallback {

		/// <summary>
		/// Peer table tied to the Java interface type. It serves the static class lookup used for
		/// type checks.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback", typeof (ICollectionContentRequestCallbackInvoker));

		/// <summary>
		/// Handle to the interface class, used only by Validate to test whether an object
		/// implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the instance's runtime class, not the interface, so the base class works against
		/// the concrete Java implementation.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to this object's concrete Java class, owned by the instance. It is set
		/// in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing wrapper for the handle, or creates one, typed as the interface.
		/// </summary>
		public static new ICollectionContentRequestCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICollectionContentRequestCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor call, so an object that does not implement the
			// interface is rejected before any wrapper state is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.helpcenter.api.CollectionContentRequestCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check stops a second Dispose from deleting the same global reference twice. The
			// field is zeroed before the base class releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public unsafe ICollectionContentRequestCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only for the current JNI
			// frame. It is promoted to a global reference so it outlives this constructor, and the
			// local one is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and reuses it afterward, so each callback has only
		/// one managed-to-native wrapper. CreateDelegate wraps the static method so exceptions are
		/// handled at the JNI boundary.
		/// </summary>
		static Delegate GetOnComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_Handler ()
		{
			if (cb_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_ == null)
				cb_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_);
			return cb_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_;
		}

		static void n_OnComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_ (IntPtr jnienv, IntPtr native__this, nint native_response)
		{
			// DoNotTransfer is used because these references belong to the Java caller. The
			// wrapper must not free them once the call returns.
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent? response = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent> (native_response, JniHandleOwnership.DoNotTransfer)!;
			// A Java null response reaches the implementation as null despite the null-forgiving
			// operator.
			__this.OnComplete (response);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_;
		public unsafe void OnComplete (global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent? response)
		{
			// The method ID is looked up once per instance on the concrete class and cached in the
			// field that follows.
			if (id_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_ == IntPtr.Zero)
				id_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;)V");
			JValue* __args = stackalloc JValue [1];
			// A null response is sent to Java as a null reference. Otherwise the wrapper's
			// existing handle is passed without creating a new reference.
			__args [0] = new JValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_, __args);
		}

		static Delegate cb_onError_I;
#pragma warning disable 0169
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
		{
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (errorCode);
		}
#pragma warning restore 0169

		IntPtr id_onError_I;
		public unsafe void OnError (int errorCode)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is passed as is, and any value is forwarded unchanged.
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
			global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFailure ();
		}
#pragma warning restore 0169

		IntPtr id_onFailure;
		public unsafe void OnFailure ()
		{
			if (id_onFailure == IntPtr.Zero)
				id_onFailure = JNIEnv.GetMethodID (class_ref, "onFailure", "()V");
			// Takes no arguments, so this uses the CallVoidMethod overload without an argument
			// array.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailure);
		}

	}
}
