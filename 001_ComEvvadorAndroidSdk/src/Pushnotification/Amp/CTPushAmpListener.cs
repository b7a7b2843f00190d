/*
 * Lets managed code and Java share one push-amp listener in both directions.
 * ICTPushAmpListenerInvoker wraps a Java object that implements the listener interface, so a
 * managed call to OnPushAmpPayloadReceived becomes a JNI call on that object. In the other
 * direction, ICTPushAmpListenerImplementor is a Java-visible object that turns each Java callback
 * into a .NET event carrying the Bundle in CTPushAmpEventArgs. The static n_ callback and its
 * cached delegate route Java calls into whichever managed implementation owns the handle.
 */
using System;

namespace Com.Evvador.Android.Sdk.Pushnotification.Amp {
    [global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/amp/CTPushAmpListener", DoNotGenerateAcw = true)]
    internal class ICTPushAmpListenerInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener {

        /// <summary>
        /// The peer members are keyed by the Java interface name, so java_class_ref resolves to the
        /// interface class, and only Validate uses it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/pushnotification/amp/CTPushAmpListener", typeof (ICTPushAmpListenerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // This reports the wrapped object's own runtime class, held in class_ref, not the
            // interface class that java_class_ref gives.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's class, taken in the constructor and released in
        /// Dispose; method IDs are looked up against it.
        /// </summary>
        IntPtr class_ref;

        public static ICTPushAmpListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ICTPushAmpListener> (handle, transfer);
        }

        /// <summary>
        /// This runs as the base-constructor argument, before any instance state exists, so a
        /// handle whose object does not implement the Java interface throws InvalidCastException
        /// and is never wrapped.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.evvador.android.sdk.pushnotification.amp.CTPushAmpListener'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Zeroing the field after deleting it makes a second Dispose skip DeleteGlobalRef
            // instead of freeing the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public ICTPushAmpListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, so it is promoted to a global reference for later calls, and the local one is
            // freed at once.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onPushAmpPayloadReceived_Landroid_os_Bundle_;

        /// <summary>
        /// The marshalling delegate is built on the first request and cached in the static field,
        /// so later requests get the same instance and it stays reachable.
        /// </summary>
        static Delegate GetOnPushAmpPayloadReceived_Landroid_os_Bundle_Handler ()
        {
            if (cb_onPushAmpPayloadReceived_Landroid_os_Bundle_ == null)
                cb_onPushAmpPayloadReceived_Landroid_os_Bundle_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPushAmpPayloadReceived_Landroid_os_Bundle_);
            return cb_onPushAmpPayloadReceived_Landroid_os_Bundle_;
        }

        /// <summary>
        /// This is the entry point when Java calls onPushAmpPayloadReceived. Both handles are
        /// wrapped with DoNotTransfer because the references still belong to the Java caller, and
        /// the call is then forwarded to the managed implementation.
        /// </summary>
        static void n_OnPushAmpPayloadReceived_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ICTPushAmpListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPushAmpPayloadReceived (p0);
        }

        IntPtr id_onPushAmpPayloadReceived_Landroid_os_Bundle_;

        public unsafe void OnPushAmpPayloadReceived (global::Android.OS.Bundle p0)
        {
            // The method ID is cached per instance, and zero means it has not been looked up yet.
            // The signature describes one Bundle argument and a void return.
            if (id_onPushAmpPayloadReceived_Landroid_os_Bundle_ == IntPtr.Zero)
                id_onPushAmpPayloadReceived_Landroid_os_Bundle_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onPushAmpPayloadReceived", "(Landroid/os/Bundle;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            // A null Bundle is passed as IntPtr.Zero, which Java receives as null.
            __args [0] = new global::Android.Runtime.JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPushAmpPayloadReceived_Landroid_os_Bundle_, __args);
        }
    }

    /// <summary>
    /// Carries the Bundle from one callback to the event handlers unchanged, exposed read-only as
    /// P0.
    /// </summary>
    public class CTPushAmpEventArgs : EventArgs
    {
        public CTPushAmpEventArgs (global::Android.OS.Bundle p0)
        {
            this.p0 = p0;
        }

        global::Android.OS.Bundle p0;
        public global::Android.OS.Bundle P0 {
            get { return p0; }
        }
    }

    [global::Android.Runtime.Register ("mono/com/evvador/android/sdk/pushnotification/amp/CTPushAmpListenerImplementor")]
    internal sealed class ICTPushAmpListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.Amp.ICTPushAmpListener {

        object sender;
        /// <summary>
        /// Creation takes two steps. StartCreateInstance allocates the Java object and returns a
        /// local reference, which the base takes over through TransferLocalRef.
        /// FinishCreateInstance then runs the Java no-argument constructor on it.
        /// </summary>
        public ICTPushAmpListenerImplementor (object sender) : base (
            global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/pushnotification/amp/CTPushAmpListenerImplementor", "()V"),
            global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            // Kept so that every raised event reports this value as its source.
            this.sender = sender;
        }
        

        /// <summary>
        /// A public multicast field; while it is null, incoming callbacks are silently dropped.
        /// </summary>
        public EventHandler<CTPushAmpEventArgs> Handler;

        public void OnPushAmpPayloadReceived (global::Android.OS.Bundle p0)
        {
            // Reading the field once into a local means an unsubscribe between the null check and
            // the call cannot leave a null delegate being invoked.
            var __h = Handler;
            if (__h != null)
                __h (sender, new CTPushAmpEventArgs (p0));
        }

        /// <summary>
        /// Returns true when no handler remains; a null argument throws NullReferenceException.
        /// </summary>
        internal static bool __IsEmpty (ICTPushAmpListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
