/*
 * Exposes a Java notification-renderer interface to .NET through Android JNI bindings, so managed
 * code can call a Java implementation and Java can call a managed one. Each abstract member
 * carries a Register attribute that ties it to a Java method name and JNI signature, and names the
 * invoker type that wraps Java objects implementing the interface. SetActionButtons has a default
 * body with two directions: managed callers are forwarded to Java through the shared _members
 * table, and Java calls reach a managed implementation through the cached native callback and its
 * handler. The renderer methods take the notification Bundle, the Context and a
 * NotificationCompat.Builder, and most return the Builder.
 */
using AndroidX.Core.App;
using Android.Content;
using Android.OS;
using Org.Json;
using System;
using Java.Interop;
using Android.Runtime;


namespace Com.Evvador.Android.Sdk.Pushnotification
{
    /// <summary>
    /// Links the interface to its Java name; Java objects that implement it but have no managed
    /// class are wrapped in the named invoker type.
    /// </summary>
    [global::Android.Runtime.Register("com/evvador/android/sdk/pushnotification/INotificationRenderer", "", "Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker")]
    public interface INotificationRenderer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// JNI member lookup for the Java interface, shared by every instance; SetActionButtons
        /// uses its InstanceMethods to find and call the Java method.
        /// </summary>
        private static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/pushnotification/INotificationRenderer", typeof (INotificationRenderer), true);

        /// <summary>
        /// Only a getter is bound, matching the Java getActionButtonIconKey that takes no arguments
        /// and returns a String.
        /// </summary>
        string ActionButtonIconKey {
            [global::Android.Runtime.Register ("getActionButtonIconKey", "()Ljava/lang/String;", "GetGetActionButtonIconKeyHandler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker, EvvaDor.Bindings.Android")] get;
        }

        /// <summary>
        /// The Java method returns a plain Object, so the result arrives as Java.Lang.Object and
        /// callers must cast it themselves.
        /// </summary>
        [global::Android.Runtime.Register("getCollapseKey", "(Landroid/os/Bundle;)Ljava/lang/Object;", "GetGetCollapseKey_Landroid_os_Bundle_Handler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker, EvvaDor.Bindings.Android")]
        Java.Lang.Object GetCollapseKey (global::Android.OS.Bundle p0);

        [global::Android.Runtime.Register ("getMessage", "(Landroid/os/Bundle;)Ljava/lang/String;", "GetGetMessage_Landroid_os_Bundle_Handler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker, EvvaDor.Bindings.Android")]
        string GetMessage (global::Android.OS.Bundle p0);

        [global::Android.Runtime.Register ("getTitle", "(Landroid/os/Bundle;Landroid/content/Context;)Ljava/lang/String;", "GetGetTitle_Landroid_os_Bundle_Landroid_content_Context_Handler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker, EvvaDor.Bindings.Android")]
        string GetTitle (global::Android.OS.Bundle p0, global::Android.Content.Context p1);

        /// <summary>
        /// Takes the Bundle, Context, an existing Builder, the instance config and an int, and
        /// returns a Builder per the Java signature.
        /// </summary>
        [global::Android.Runtime.Register ("renderNotification", "(Landroid/os/Bundle;Landroid/content/Context;Landroidx/core/app/NotificationCompat$Builder;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;I)Landroidx/core/app/NotificationCompat$Builder;", "GetRenderNotification_Landroid_os_Bundle_Landroid_content_Context_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_IHandler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker, EvvaDor.Bindings.Android")]
        global::AndroidX.Core.App.NotificationCompat.Builder RenderNotification (global::Android.OS.Bundle p0, global::Android.Content.Context p1, global::AndroidX.Core.App.NotificationCompat.Builder p2, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig p3, int p4);

        [global::Android.Runtime.Register ("setSmallIcon", "(ILandroid/content/Context;)V", "GetSetSmallIcon_ILandroid_content_Context_Handler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRendererInvoker, EvvaDor.Bindings.Android")]
        void SetSmallIcon (int p0, global::Android.Content.Context p1);

        /// <summary>
        /// Delegate that Java calls for setActionButtons; it stays null until the handler below
        /// first builds it.
        /// </summary>
        private static Delegate cb_setActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on SetActionButtons names this method; it builds the delegate
        /// once with JNINativeWrapper and returns the same cached instance on every later call.
        /// </summary>
        private static Delegate GetSetActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_Handler ()
        {
            if (cb_setActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_ == null)
                cb_setActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLILL_L) n_SetActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_);
            return cb_setActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_;
        }

        /// <summary>
        /// Runs when Java calls setActionButtons on a managed object. Each raw handle becomes a
        /// managed peer with DoNotTransfer, because the JNI references still belong to the Java
        /// caller and must not be released here.
        /// </summary>
        private static IntPtr n_SetActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_extras, int notificationId, IntPtr native_nb, IntPtr native_actions)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle? extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Core.App.NotificationCompat.Builder? nb = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_nb, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONArray? actions = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_actions, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed SetActionButtons, which is either this interface's default
            // body or an override in the implementing class.
            global::AndroidX.Core.App.NotificationCompat.Builder __ret = __this.SetActionButtons (context, extras, notificationId, nb, actions);
            // Converts the returned Builder into a new local reference that the native return
            // value hands back to Java.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Default body: calls the Java setActionButtons on this object and wraps the Builder it
        /// returns.
        /// </summary>
        [global::Android.Runtime.Register ("setActionButtons", "(Landroid/content/Context;Landroid/os/Bundle;ILandroidx/core/app/NotificationCompat$Builder;Lorg/json/JSONArray;)Landroidx/core/app/NotificationCompat$Builder;", "GetSetActionButtons_Landroid_content_Context_Landroid_os_Bundle_ILandroidx_core_app_NotificationCompat_Builder_Lorg_json_JSONArray_Handler:Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer, EvvaDor.Bindings.Android")]
        public unsafe global::AndroidX.Core.App.NotificationCompat.Builder SetActionButtons (global::Android.Content.Context? context, global::Android.OS.Bundle? extras, int notificationId, global::AndroidX.Core.App.NotificationCompat.Builder? nb, global::Org.Json.JSONArray? actions)
        {
            try {
                // Five JNI arguments in the Java signature's order: Context, Bundle, int, Builder,
                // JSONArray. A null argument is sent as IntPtr.Zero, so Java receives null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
                __args [2] = new JniArgumentValue (notificationId);
                __args [3] = new JniArgumentValue ((nb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nb).Handle);
                __args [4] = new JniArgumentValue ((actions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actions).Handle);
                // Virtual invocation follows Java method lookup, so the Java object's own
                // setActionButtons runs; the lookup key is the method name and the JNI signature
                // joined by a dot.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setActionButtons.(Landroid/content/Context;Landroid/os/Bundle;ILandroidx/core/app/NotificationCompat$Builder;Lorg/json/JSONArray;)Landroidx/core/app/NotificationCompat$Builder;", this, __args);
                // TransferLocalRef makes the managed wrapper take ownership of the local reference
                // Java returned.
                return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Keeps the argument wrappers reachable until the JNI call has finished, so their
                // handles are not freed while Java is still using them.
                GC.KeepAlive (context);
                GC.KeepAlive (extras);
                GC.KeepAlive (nb);
                GC.KeepAlive (actions);
            }
        }
    }
}
