/*
 * Binds a Java class concerned with the notification-posting permission. The public constructor
 * creates the Java object from an Activity and an EvvaDorInstanceConfig. The instance members
 * forward a permission request, a hard prompt, a fallback dialog and a settings-origin check to
 * Java, passing a result-callback interface as a Java reference. Each virtual member has a cached
 * delegate and a static n_ callback so that Java can reach a managed subclass override. All calls
 * use one shared JniPeerMembers table keyed by method name and JNI signature.
 */
using System;
using Java.Interop;
using Com.Evvador.Android.Sdk.Inapp;

namespace Com.Evvador.Android.Sdk;

[global::Android.Runtime.Register("com/evvador/android/sdk/PushPermissionManager",
    DoNotGenerateAcw = true)]
public class PushPermissionManager : global::Java.Lang.Object
{
    /// <summary>
    /// Registered as the Java constant field ANDROID_PERMISSION_STRING. The value is the Android
    /// runtime permission name for posting notifications, and as a const it is copied into any code
    /// that uses it.
    /// </summary>
    [global::Android.Runtime.Register("ANDROID_PERMISSION_STRING")]
    public const string AndroidPermissionString = "android.permission.POST_NOTIFICATIONS";

    /// <summary>
    /// Shared lookup table for the Java class; every constructor and method call below resolves its
    /// JNI ID here by name plus signature.
    /// </summary>
    private static readonly JniPeerMembers _members =
        new global::Android.Runtime.XAPeerMembers("com/evvador/android/sdk/PushPermissionManager", typeof(PushPermissionManager));

    /// <summary>
    /// Cached marshalling delegates, one per virtual member. Each starts null and is filled on
    /// first request by its Get...Handler method. The long names encode the JNI parameter types so
    /// that overloads would get distinct fields.
    /// </summary>
    private static Delegate? cb_isFromNotificationSettingsActivity;
    private static Delegate? cb_requestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_;
    private static Delegate? cb_showFallbackAlertDialog;
    private static Delegate? cb_showHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_;

    internal static IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    /// <summary>
    /// With ThresholdType, identifies the declared Java class and managed type. The runtime
    /// compares these against an instance's actual type when choosing how to dispatch.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used by the runtime to wrap an already existing Java object, with transfer deciding whether
    /// this wrapper owns the reference.
    /// </summary>
    protected PushPermissionManager(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
        : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// The empty connector makes this constructor non-overridable from Java. The signature lists
    /// both parameter types, and V is the void return every Java constructor has.
    /// </summary>
    [global::Android.Runtime.Register(".ctor",
        "(Landroid/app/Activity;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
    public unsafe PushPermissionManager(global::Android.App.Activity? activity, EvvaDorInstanceConfig? config)
        : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
        const string __id = "(Landroid/app/Activity;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";

        // A non-zero Handle means a Java object is already attached to this wrapper, so
        // construction stops here instead of creating a second Java object.
        if (Handle != IntPtr.Zero)
            return;

        try
        {
            var __args = stackalloc JniArgumentValue[2];
            // Null activity or config values are passed to Java as null references.
            __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
            __args[1] = new JniArgumentValue((config == null) ? IntPtr.Zero : config.Handle);
            // StartCreateInstance allocates the Java object, using GetType() so that a managed
            // subclass gets its own Java counterpart. SetHandle binds the peer before
            // FinishCreateInstance runs the Java constructor, so any overridden virtual that the
            // constructor calls can already find this managed object.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }
        finally
        {
            // Both wrappers stay reachable until the Java constructor has returned, since only
            // their raw handles were passed.
            global::System.GC.KeepAlive(activity);
            global::System.GC.KeepAlive(config);
        }
    }

    private static Delegate GetIsFromNotificationSettingsActivityHandler()
    {
        if (cb_isFromNotificationSettingsActivity == null)
            cb_isFromNotificationSettingsActivity = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsFromNotificationSettingsActivity);
        return cb_isFromNotificationSettingsActivity;
    }

    private static bool n_IsFromNotificationSettingsActivity(IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<PushPermissionManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        return __this.IsFromNotificationSettingsActivity;
    }

    public virtual unsafe bool IsFromNotificationSettingsActivity
    {
        [global::Android.Runtime.Register("isFromNotificationSettingsActivity", "()Z", "GetIsFromNotificationSettingsActivityHandler")]
        get
        {
            const string __id = "isFromNotificationSettingsActivity.()Z";
            // Returns the Java boolean directly; the key's ()Z signature must match the Java
            // method.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
        }
    }

    private static Delegate GetRequestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_Handler()
    {
        if (cb_requestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_ == null)
            cb_requestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_ =
                global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RequestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_);
        return cb_requestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_;
    }

    private static void n_RequestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_pushPermissionResultCallback)
    {
        var __this = global::Java.Lang.Object.GetObject<PushPermissionManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Resolves the callback argument as the interface type without taking ownership of the
        // reference; a null Java reference yields null.
        var pushPermissionResultCallback = global::Java.Lang.Object.GetObject<InAppNotificationActivity.IPushPermissionResultCallback>(native_pushPermissionResultCallback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.RequestPermission(pushPermissionResultCallback);
    }

    [global::Android.Runtime.Register("requestPermission",
        "(Lcom/evvador/android/sdk/InAppNotificationActivity$PushPermissionResultCallback;)V",
        "GetRequestPermission_Lcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_Handler")]
    public virtual unsafe void RequestPermission(InAppNotificationActivity.IPushPermissionResultCallback pushPermissionResultCallback)
    {
        const string __id = "requestPermission.(Lcom/evvador/android/sdk/InAppNotificationActivity$PushPermissionResultCallback;)V";
        try
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((
                    (pushPermissionResultCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPermissionResultCallback).Handle
                )
            );
            // Void dispatch through the peer table, virtual or non-virtual depending on this
            // instance's managed type, so that a base call from an override reaches Java.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Keeps the callback wrapper alive until Java has returned, since only its handle went
            // into the argument buffer.
            global::System.GC.KeepAlive(pushPermissionResultCallback);
        }
    }

    private static Delegate GetShowFallbackAlertDialogHandler()
    {
        if (cb_showFallbackAlertDialog == null)
            cb_showFallbackAlertDialog = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_ShowFallbackAlertDialog);
        return cb_showFallbackAlertDialog;
    }

    private static void n_ShowFallbackAlertDialog(IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<PushPermissionManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Runs the possibly overridden managed ShowFallbackAlertDialog when Java dispatches to a
        // managed subclass.
        __this.ShowFallbackAlertDialog();
    }

    [global::Android.Runtime.Register("showFallbackAlertDialog", "()V", "GetShowFallbackAlertDialogHandler")]
    public virtual unsafe void ShowFallbackAlertDialog()
    {
        const string __id = "showFallbackAlertDialog.()V";
        // No arguments, so a null buffer is passed.
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
    }

    private static Delegate GetShowHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_Handler()
    {
        if (cb_showHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_ == null)
            cb_showHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_ =
                global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPZL_V) n_ShowHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_);
        return cb_showHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_;
    }

    /// <summary>
    /// The flag arrives as a primitive, while the callback arrives as a handle and is resolved to
    /// its managed wrapper before the managed method runs.
    /// </summary>
    private static void n_ShowHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_(IntPtr jnienv, IntPtr native__this, bool isFallbackSettingsEnabled, IntPtr native_pushPermissionResultCallback)
    {
        var __this = global::Java.Lang.Object.GetObject<PushPermissionManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var pushPermissionResultCallback = global::Java.Lang.Object.GetObject<InAppNotificationActivity.IPushPermissionResultCallback>(native_pushPermissionResultCallback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.ShowHardPermissionPrompt(isFallbackSettingsEnabled, pushPermissionResultCallback);
    }

    [global::Android.Runtime.Register("showHardPermissionPrompt", "(ZLcom/evvador/android/sdk/InAppNotificationActivity$PushPermissionResultCallback;)V", "GetShowHardPermissionPrompt_ZLcom_evvador_android_sdk_InAppNotificationActivity_PushPermissionResultCallback_Handler")]
    public virtual unsafe void ShowHardPermissionPrompt(bool isFallbackSettingsEnabled, InAppNotificationActivity.IPushPermissionResultCallback pushPermissionResultCallback)
    {
        const string __id = "showHardPermissionPrompt.(ZLcom/evvador/android/sdk/InAppNotificationActivity$PushPermissionResultCallback;)V";
        try
        {
            var __args = stackalloc JniArgumentValue[2];
            // The boolean goes first to match the Z that opens the signature; the order of the
            // argument buffer must follow the signature exactly.
            __args[0] = new JniArgumentValue(isFallbackSettingsEnabled);
            __args[1] = new JniArgumentValue((
                    (pushPermissionResultCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPermissionResultCallback).Handle
                )
            );
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            // Only the callback needs keeping alive; the boolean was copied into the argument
            // buffer as a value.
            global::System.GC.KeepAlive(pushPermissionResultCallback);
        }
    }

}
