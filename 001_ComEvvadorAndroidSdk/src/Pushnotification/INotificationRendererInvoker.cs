/*
 * Lets managed code call a Java object that implements the notification renderer interface through
 * JNI, and lets Java call a managed implementation of it. Calls from managed code look up a method
 * ID once against the wrapped object's own class, pack the arguments into a stack-allocated JValue
 * array, call through JNIEnv, and wrap the returned local reference while taking ownership of it.
 * Calls from Java enter through the static n_ methods: they resolve managed objects for the
 * incoming handles without taking ownership, call the interface member, and hand a fresh handle
 * back. The constructor must set class_ref before any member call, and Dispose releases it.
 */
using System;
using Android.Runtime;
using AndroidX.Core.App;

namespace Com.Evvador.Android.Sdk.Pushnotification
{

    /// <summary>
    /// Maps this class to the Java interface name; DoNotGenerateAcw=true stops an Android callable
    /// wrapper from being produced for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/INotificationRenderer", DoNotGenerateAcw=true)]
    internal class INotificationRendererInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer
    {
        /// <summary>
        /// Shared by all instances; describes the Java interface type and backs both JniPeerMembers
        /// and java_class_ref.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/pushnotification/INotificationRenderer", typeof (INotificationRendererInvoker));

        /// <summary>
        /// Handle of the interface class itself, used only by Validate's instance check; the
        /// per-object class_ref is the concrete class instead.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the concrete class captured in the constructor rather than the interface class.
        /// </summary>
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
        /// Global reference to the wrapped object's runtime class. It is owned by this instance,
        /// every method ID below is looked up against it, and it stays zero until the constructor
        /// runs and again after Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed wrapper for a Java handle; transfer states whether ownership of that
        /// reference passes to the wrapper.
        /// </summary>
        public static global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so a handle whose object does not implement the
        /// interface throws InvalidCastException before the base wrapper is built around it.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.evvador.android.sdk.pushnotification.INotificationRenderer'.");
            return handle;
        }

        /// <summary>
        /// The zero check and the reset make a second Dispose call a no-op instead of deleting the
        /// same global reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// GetObjectClass yields a local reference that is valid only in the current JNI frame, so
        /// it is promoted to a global reference that can outlive the call, and the local one is
        /// deleted at once so it does not fill the local reference table.
        /// </summary>
        public INotificationRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed callback; it is null until the handler getter is
        /// first called, then it is reused.
        /// </summary>
        static Delegate? cb_getActionButtonIconKey;
#pragma warning disable 0169
        /// <summary>
        /// Builds the native-callable delegate around n_GetActionButtonIconKey on first request;
        /// later requests return the cached one.
        /// </summary>
        static Delegate GetGetActionButtonIconKeyHandler ()
        {
            if (cb_getActionButtonIconKey == null)
                cb_getActionButtonIconKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActionButtonIconKey);
            return cb_getActionButtonIconKey;
        }

        /// <summary>
        /// Java entry point: native__this belongs to the JNI caller, so it is resolved with
        /// DoNotTransfer. The property's string is turned into a new Java string handle for the
        /// return.
        /// </summary>
        static IntPtr n_GetActionButtonIconKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ActionButtonIconKey);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero means the method ID has not been looked up yet; after the first lookup it is reused
        /// for every call on this instance.
        /// </summary>
        IntPtr id_getActionButtonIconKey;
        public unsafe string? ActionButtonIconKey {
            get {
                if (id_getActionButtonIconKey == IntPtr.Zero)
                    id_getActionButtonIconKey = JNIEnv.GetMethodID (class_ref, "getActionButtonIconKey", "()Ljava/lang/String;");
                // CallObjectMethod returns a local reference; TransferLocalRef lets GetString
                // release it after reading the characters.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getActionButtonIconKey), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getCollapseKey_Landroid_os_Bundle_;
#pragma warning disable 0169
        static Delegate GetGetCollapseKey_Landroid_os_Bundle_Handler ()
        {
            if (cb_getCollapseKey_Landroid_os_Bundle_ == null)
                cb_getCollapseKey_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCollapseKey_Landroid_os_Bundle_);
            return cb_getCollapseKey_Landroid_os_Bundle_;
        }

        /// <summary>
        /// The bundle handle is only borrowed (DoNotTransfer), and the null-forgiving p0! passes a
        /// null bundle from Java straight through to the implementation unchecked.
        /// </summary>
        static IntPtr n_GetCollapseKey_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java its own local reference to the returned object, separate
            // from the managed wrapper's reference.
            return JNIEnv.ToLocalJniHandle (__this.GetCollapseKey (p0!));
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for getCollapseKey(Bundle), which returns a plain Object rather than a String.
        /// </summary>
        IntPtr id_getCollapseKey_Landroid_os_Bundle_;
        public unsafe global::Java.Lang.Object? GetCollapseKey (global::Android.OS.Bundle? p0)
        {
            if (id_getCollapseKey_Landroid_os_Bundle_ == IntPtr.Zero)
                id_getCollapseKey_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "getCollapseKey", "(Landroid/os/Bundle;)Ljava/lang/Object;");
            // One slot per Java parameter; the array lives only for this synchronous call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The result is wrapped as a generic Java.Lang.Object with ownership of the local
            // reference, so callers must cast it to any more specific type themselves.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCollapseKey_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate? cb_getMessage_Landroid_os_Bundle_;
#pragma warning disable 0169
        static Delegate GetGetMessage_Landroid_os_Bundle_Handler ()
        {
            if (cb_getMessage_Landroid_os_Bundle_ == null)
                cb_getMessage_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMessage_Landroid_os_Bundle_);
            return cb_getMessage_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Same flow as the collapse-key callback, except that the returned managed string becomes
        /// a new Java string handle.
        /// </summary>
        static IntPtr n_GetMessage_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetMessage (p0!));
        }
#pragma warning restore 0169

        IntPtr id_getMessage_Landroid_os_Bundle_;
        public unsafe string? GetMessage (global::Android.OS.Bundle? p0)
        {
            if (id_getMessage_Landroid_os_Bundle_ == IntPtr.Zero)
                id_getMessage_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "getMessage", "(Landroid/os/Bundle;)Ljava/lang/String;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // GetString takes over the returned local reference and releases it once the managed
            // string is built.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMessage_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate? cb_getTitle_Landroid_os_Bundle_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetGetTitle_Landroid_os_Bundle_Landroid_content_Context_Handler ()
        {
            if (cb_getTitle_Landroid_os_Bundle_Landroid_content_Context_ == null)
                cb_getTitle_Landroid_os_Bundle_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTitle_Landroid_os_Bundle_Landroid_content_Context_);
            return cb_getTitle_Landroid_os_Bundle_Landroid_content_Context_;
        }

        /// <summary>
        /// Both object arguments are borrowed from the caller and passed through in signature
        /// order, bundle then context.
        /// </summary>
        static IntPtr n_GetTitle_Landroid_os_Bundle_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetTitle (p0!, p1!));
        }
#pragma warning restore 0169

        IntPtr id_getTitle_Landroid_os_Bundle_Landroid_content_Context_;
        public unsafe string? GetTitle (global::Android.OS.Bundle? p0, global::Android.Content.Context? p1)
        {
            if (id_getTitle_Landroid_os_Bundle_Landroid_content_Context_ == IntPtr.Zero)
                id_getTitle_Landroid_os_Bundle_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getTitle", "(Landroid/os/Bundle;Landroid/content/Context;)Ljava/lang/String;");
            // Slot order must match the JNI signature: index 0 holds the Bundle and index 1 the
            // Context. Swapping them would pass the wrong object types to Java.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTitle_Landroid_os_Bundle_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate? cb_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I;
#pragma warning disable 0169
        static Delegate GetRenderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_IHandler ()
        {
            if (cb_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I == null)
                cb_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>)n_RenderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I);
            return cb_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I;
        }

        /// <summary>
        /// The four object handles are resolved to wrappers without taking ownership, while p4
        /// arrives as a plain Java int and is passed on unchanged.
        /// </summary>
        static IntPtr n_RenderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Core.App.NotificationCompat.Builder? p2 = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_p2, JniHandleOwnership.DoNotTransfer);
            global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? p3 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (native_p3, JniHandleOwnership.DoNotTransfer);
            // The builder that comes back, which may be p2 or a different one, is returned to Java
            // as a new local handle.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RenderNotification (p0!, p1!, p2!, p3!, p4));
        }
#pragma warning restore 0169

        IntPtr id_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I;
        public unsafe NotificationCompat.Builder? RenderNotification (global::Android.OS.Bundle? p0, global::Android.Content.Context? p1, global::AndroidX.Core.App.NotificationCompat.Builder? p2, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? p3, int p4)
        {
            if (id_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I == IntPtr.Zero)
                id_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I = JNIEnv.GetMethodID (class_ref, "renderNotification", "(Landroid/os/Bundle;Landroid/content/Context;Landroidx/core/app/NotificationCompat$Builder;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;I)Landroidx/core/app/NotificationCompat$Builder;");
            // Five slots, one per parameter in signature order. For example, an int of 7 in p4
            // goes into slot 4 as a primitive JValue, while the four objects go in as references.
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            // The returned local reference is owned by the Builder wrapper from here on.
            return global::Java.Lang.Object.GetObject<NotificationCompat.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_renderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_I, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate? cb_setSmallIcon_ILandroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Uses an Action delegate rather than a Func because the Java method returns void.
        /// </summary>
        static Delegate GetSetSmallIcon_ILandroid_content_Context_Handler ()
        {
            if (cb_setSmallIcon_ILandroid_content_Context_ == null)
                cb_setSmallIcon_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetSmallIcon_ILandroid_content_Context_);
            return cb_setSmallIcon_ILandroid_content_Context_;
        }

        /// <summary>
        /// Void callback: the int needs no conversion, the context is borrowed from the caller, and
        /// nothing is returned to Java.
        /// </summary>
        static void n_SetSmallIcon_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetSmallIcon (p0, p1!);
        }
#pragma warning restore 0169

        IntPtr id_setSmallIcon_ILandroid_content_Context_;
        /// <summary>
        /// The trailing V in the signature marks a void method, so CallVoidMethod is used and no
        /// reference comes back to release.
        /// </summary>
        public unsafe void SetSmallIcon (int p0, global::Android.Content.Context? p1)
        {
            if (id_setSmallIcon_ILandroid_content_Context_ == IntPtr.Zero)
                id_setSmallIcon_ILandroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setSmallIcon", "(ILandroid/content/Context;)V");
            // Slot 0 carries the int by value and slot 1 the Context reference, matching the
            // (ILandroid/content/Context;) parameter order.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSmallIcon_ILandroid_content_Context_, __args);
        }
    }
}
