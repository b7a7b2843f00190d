/*
 * Wraps a Java object that implements UnregistrableCTPushProvider so managed code can call its
 * unregisterPush method through JNI. It also carries the native entry point that forwards Java
 * calls to a managed implementation. The constructor checks the handle's class and then keeps a
 * global reference to the object's runtime class. UnregisterPush looks up its method ID on that
 * class once and caches it. Dispose releases the class reference, and the callback delegate is
 * built lazily and kept in a static field.
 */
using System;
using Android.Runtime;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/UnregistrableCTPushProvider", DoNotGenerateAcw=true)]
	internal partial class IUnregistrableCTPushProviderInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.IUnregistrableCTPushProvider {
		/// <summary>
		/// Peer members are keyed to the Java interface name, and java_class_ref reads their class
		/// handle for Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/pushnotification/UnregistrableCTPushProvider", typeof (IUnregistrableCTPushProviderInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType;  }
		}

		/// <summary>
		/// Global reference to the wrapped instance's own class rather than the interface; it is
		/// zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Evvador.Android.Sdk.Pushnotification.IUnregistrableCTPushProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IUnregistrableCTPushProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object is not an instance of the Java interface before the
			// base constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.evvador.android.sdk.pushnotification.UnregistrableCTPushProvider'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference once, and resetting it to zero stops a repeated Dispose
			// from deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUnregistrableCTPushProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is needed only until the global one exists, so it is freed here
			// to keep the JNI local reference table from filling.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_unregisterPush_Landroid_content_Context_;
		static Delegate GetUnregisterPush_Landroid_content_Context_Handler ()
		{
			// Built on the first request and reused after that.
			if (cb_unregisterPush_Landroid_content_Context_ == null)
				cb_unregisterPush_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterPush_Landroid_content_Context_);
			return cb_unregisterPush_Landroid_content_Context_;
		}

		static void n_UnregisterPush_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Handles coming from Java are borrowed, so DoNotTransfer leaves their ownership with
			// the caller.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IUnregistrableCTPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterPush (p0);
		}

		IntPtr id_unregisterPush_Landroid_content_Context_;
		public unsafe void UnregisterPush (global::Android.Content.Context? p0)
		{
			// The method ID is resolved against the instance's class on the first call and then
			// cached for each invoker.
			if (id_unregisterPush_Landroid_content_Context_ == IntPtr.Zero)
				id_unregisterPush_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "unregisterPush", "(Landroid/content/Context;)V");
			// A single stack-allocated JValue carries the Context argument for the void call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_unregisterPush_Landroid_content_Context_, __args);
		}

	}
}
