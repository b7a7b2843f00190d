/*
 * Wraps a Java object that builds a notification Bundle step by step, so managed code can call it
 * through JNI. AddPriority passes any Java object and returns the builder interface, so calls can
 * be chained before Build produces the Bundle. Each managed method looks up its Java method ID
 * once per instance and then calls it on the wrapped handle. The static n_ methods with their
 * cached delegates handle the reverse direction, when Java calls a managed implementation.
 */
using System;

namespace Com.Evvador.Android.Sdk.Pushnotification.Fcm {
    [global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/fcm/INotificationBundleManipulation", DoNotGenerateAcw = true)]
    internal class INotificationBundleManipulationInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.Fcm.INotificationBundleManipulation {

        /// <summary>
        /// Keyed by the Java interface name, so java_class_ref is the interface class that Validate
        /// checks against.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/pushnotification/fcm/INotificationBundleManipulation", typeof (INotificationBundleManipulationInvoker));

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
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// A global reference to the concrete class of the wrapped object. The method lookups in
        /// AddPriority and Build depend on it being set by the constructor, and Dispose resets it
        /// to zero.
        /// </summary>
        IntPtr class_ref;

        public static INotificationBundleManipulation GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<INotificationBundleManipulation> (handle, transfer);
        }

        /// <summary>
        /// Rejects, before the base constructor takes the handle, any object that does not
        /// implement INotificationBundleManipulation on the Java side.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.evvador.android.sdk.pushnotification.fcm.INotificationBundleManipulation'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Releasing only a nonzero reference and then zeroing it keeps repeated Dispose calls
            // from deleting the global reference twice.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public INotificationBundleManipulationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The class reference from GetObjectClass is local to this JNI frame, so a global copy
            // is kept and the local one is freed.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_addPriority_Ljava_lang_Object_;

        static Delegate GetAddPriority_Ljava_lang_Object_Handler ()
        {
            // Cached in a static field, so every request after the first returns the same
            // delegate, and that delegate stays reachable.
            if (cb_addPriority_Ljava_lang_Object_ == null)
                cb_addPriority_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPriority_Ljava_lang_Object_);
            return cb_addPriority_Ljava_lang_Object_;
        }

        /// <summary>
        /// Called from Java on a managed implementation. The caller still owns the incoming
        /// references, so they are wrapped with DoNotTransfer. The result is returned as a new
        /// local reference for Java to use.
        /// </summary>
        static IntPtr n_AddPriority_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            var __this = global::Java.Lang.Object.GetObject<INotificationBundleManipulation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var message = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_message, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddPriority (message));
        }

        IntPtr id_addPriority_Ljava_lang_Object_;

        public unsafe INotificationBundleManipulation AddPriority (global::Java.Lang.Object message)
        {
            // The method ID is resolved once per instance. The signature takes a java.lang.Object
            // and returns the builder interface, which is what lets calls be chained.
            if (id_addPriority_Ljava_lang_Object_ == IntPtr.Zero)
                id_addPriority_Ljava_lang_Object_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "addPriority", "(Ljava/lang/Object;)Lcom/evvador/android/sdk/pushnotification/fcm/INotificationBundleManipulation;");
            // A local reference is created for the argument because JNI needs a raw handle. It is
            // deleted once the call returns, so repeated calls in one frame do not build up local
            // references.
            IntPtr native_message = global::Android.Runtime.JNIEnv.ToLocalJniHandle (message);
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            __args [0] = new global::Android.Runtime.JValue (native_message);
            // The Java method returns a new local reference, and TransferLocalRef hands its
            // ownership to the managed wrapper. So a chain such as AddPriority(a).AddPriority(b)
            // gives back builder wrappers that manage their own references.
            var __ret = global::Java.Lang.Object.GetObject<INotificationBundleManipulation> (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_addPriority_Ljava_lang_Object_, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
            return __ret;
        }

        static Delegate cb_build;

        static Delegate GetBuildHandler ()
        {
            if (cb_build == null)
                cb_build = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
            return cb_build;
        }

        /// <summary>
        /// This is the reverse path for build: the managed Build result is converted into a local
        /// JNI handle and returned to Java.
        /// </summary>
        static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<INotificationBundleManipulation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
        }

        IntPtr id_build;

        public global::Android.OS.Bundle Build ()
        {
            // The ID is cached after the first lookup; the signature takes no arguments and
            // returns android.os.Bundle.
            if (id_build == IntPtr.Zero)
                id_build = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "build", "()Landroid/os/Bundle;");
            // The returned Bundle reference is local, so TransferLocalRef hands it to the new
            // Bundle wrapper, and the caller is left with nothing to free.
            return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_build), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }
}
