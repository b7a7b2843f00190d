/*
 * Exposes a Java configuration object to managed code. Each getter forwards a JNI call to the Java
 * method named in its Register attribute and converts the returned Java string, string array, int
 * or boolean into a managed value. The static GetInstance is the only entry point shown for
 * obtaining an instance: it calls a static Java factory with an Android Context and wraps the
 * result. Every virtual member also has a lazily created, statically cached delegate and a static
 * n_ callback, which the runtime uses when a managed subclass overrides that member so Java calls
 * reach the override. All calls share one JniPeerMembers table bound to the Java class, keyed by
 * method name plus JNI signature.
 */
using System;
using Java.Interop;

namespace Com.Evvador.Android.Sdk;

/// <summary>
/// Maps this managed type onto the existing Java class named here. DoNotGenerateAcw=true means the
/// build produces no Java callable wrapper for this type, because the Java class already exists.
/// </summary>
[global::Android.Runtime.Register ("com/evvador/android/sdk/ManifestInfo",
    DoNotGenerateAcw=true)]
public class ManifestInfo : global::Java.Lang.Object
{
    /// <summary>
    /// Shared lookup table for the Java class that every invocation below goes through. The string
    /// keys passed to it must match the Java method name and JNI signature exactly, or the lookup
    /// fails at runtime.
    /// </summary>
    private static readonly JniPeerMembers _members =
        new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/ManifestInfo", typeof (ManifestInfo));

    /// <summary>
    /// Each cb_ field caches the marshalling delegate for one virtual member. They start null and
    /// are filled the first time the matching Get...Handler method is asked for its delegate.
    /// </summary>
    private static Delegate? cb_getAccountId;
    private static Delegate? cb_getAccountRegion;
    private static Delegate? cb_getDevDefaultPushChannelId;
    private static Delegate? cb_getEncryptionLevel;
    private static Delegate? cb_getExcludedActivities;
    private static Delegate? cb_getFCMSenderId;
    private static Delegate? cb_getIntentServiceName;
    private static Delegate? cb_isSSLPinningEnabled;
    private static Delegate? cb_getNotificationIcon;
    private static Delegate? cb_getProxyDomain;
    private static Delegate? cb_getSpikeyProxyDomain;
    private static Delegate? cb_getProfileKeys;

    /// <summary>
    /// Raw JNI class handle of the bound Java class, read from the shared peer table, for use by
    /// other binding code in this assembly.
    /// </summary>
    internal static IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    /// <summary>
    /// Together with ThresholdType, tells the runtime which Java class and managed type this
    /// binding declares. The runtime compares an instance's actual type against these to choose
    /// virtual or non-virtual dispatch for a subclass.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used by the runtime when it wraps an existing Java object; transfer says whether this
    /// wrapper takes ownership of the given reference. There is no public constructor, so managed
    /// code obtains instances through GetInstance.
    /// </summary>
    protected ManifestInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
        : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Connector named in the AccountId Register attribute, called when a managed override is
    /// registered. The null check means the delegate is built once and then reused for every later
    /// registration.
    /// </summary>
    private static Delegate GetGetAccountIdHandler ()
    {
        if (cb_getAccountId == null)
            cb_getAccountId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountId);
        return cb_getAccountId;
    }

    /// <summary>
    /// Called from Java when getAccountId is dispatched to a managed override. It resolves the
    /// managed wrapper for the Java this pointer without taking ownership of that reference. It
    /// then reads the property, which may be the override, and returns a new Java string handle to
    /// the caller.
    /// </summary>
    private static IntPtr n_GetAccountId (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        return global::Android.Runtime.JNIEnv.NewString (__this.AccountId);
    }

    public virtual unsafe string? AccountId
    {
        // Ties this getter to the Java method getAccountId with signature ()Ljava/lang/String; and
        // names the connector above, so a subclass overriding AccountId is routed through it.
        [global::Android.Runtime.Register ("getAccountId", "()Ljava/lang/String;", "GetGetAccountIdHandler")]
        get
        {
            const string __id = "getAccountId.()Ljava/lang/String;";
            // The lookup key is the method name and JNI signature joined by a dot. Going through
            // the peer table picks virtual or non-virtual dispatch from this instance's managed
            // type. As a result, an override that calls base.AccountId reaches the Java
            // implementation instead of looping back into itself.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // TransferLocalRef hands the returned local reference to the conversion, which copies
            // the Java string into a managed string and releases the reference. This keeps
            // repeated calls from filling the JNI local reference table.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Same cache-once pattern as the AccountId connector, here feeding the AccountRegion override
    /// path.
    /// </summary>
    private static Delegate GetGetAccountRegionHandler ()
    {
        if (cb_getAccountRegion == null)
            cb_getAccountRegion = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccountRegion);
        return cb_getAccountRegion;
    }

    private static IntPtr n_GetAccountRegion (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // The managed string read from the property is turned into a fresh Java string that the
        // Java caller receives.
        return global::Android.Runtime.JNIEnv.NewString (__this.AccountRegion);
    }

    public virtual unsafe string? AccountRegion
    {
        [global::Android.Runtime.Register ("getAccountRegion", "()Ljava/lang/String;", "GetGetAccountRegionHandler")]
        get
        {
            const string __id = "getAccountRegion.()Ljava/lang/String;";
            // The key must match the Java method exactly. A typo in either the name or the
            // ()Ljava/lang/String; signature surfaces only as a lookup failure on first call.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetGetDevDefaultPushChannelIdHandler ()
    {
        if (cb_getDevDefaultPushChannelId == null)
            cb_getDevDefaultPushChannelId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDevDefaultPushChannelId);
        return cb_getDevDefaultPushChannelId;
    }

    /// <summary>
    /// Java-side entry point for an overridden DevDefaultPushChannelId. The managed wrapper is
    /// looked up, not created anew, because ownership stays with the caller.
    /// </summary>
    private static IntPtr n_GetDevDefaultPushChannelId (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        return global::Android.Runtime.JNIEnv.NewString (__this.DevDefaultPushChannelId);
    }

    public virtual unsafe string? DevDefaultPushChannelId
    {
        [global::Android.Runtime.Register ("getDevDefaultPushChannelId", "()Ljava/lang/String;", "GetGetDevDefaultPushChannelIdHandler")]
        get
        {
            const string __id = "getDevDefaultPushChannelId.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetGetEncryptionLevelHandler ()
    {
        if (cb_getEncryptionLevel == null)
            cb_getEncryptionLevel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEncryptionLevel);
        return cb_getEncryptionLevel;
    }

    /// <summary>
    /// The int is a JNI primitive, so it is returned directly with no handle conversion, unlike the
    /// string callbacks.
    /// </summary>
    private static int n_GetEncryptionLevel (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        return __this.EncryptionLevel;
    }

    public virtual unsafe int EncryptionLevel
    {
        [global::Android.Runtime.Register ("getEncryptionLevel", "()I", "GetGetEncryptionLevelHandler")]
        get
        {
            const string __id = "getEncryptionLevel.()I";
            // The Java int comes back directly; no local reference is created, so there is nothing
            // to release.
            return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
        }
    }

    private static Delegate GetGetExcludedActivitiesHandler ()
    {
        if (cb_getExcludedActivities == null)
            cb_getExcludedActivities = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExcludedActivities);
        return cb_getExcludedActivities;
    }

    private static IntPtr n_GetExcludedActivities (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // ExcludedActivities is carried across as one Java string, converted the same way as the
        // other string members.
        return global::Android.Runtime.JNIEnv.NewString (__this.ExcludedActivities);
    }

    public virtual unsafe string? ExcludedActivities
    {
        [global::Android.Runtime.Register ("getExcludedActivities", "()Ljava/lang/String;", "GetGetExcludedActivitiesHandler")]
        get
        {
            const string __id = "getExcludedActivities.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetGetFCMSenderIdHandler ()
    {
        if (cb_getFCMSenderId == null)
            cb_getFCMSenderId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFCMSenderId);
        return cb_getFCMSenderId;
    }

    private static IntPtr n_GetFCMSenderId (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Converts the managed FCMSenderId value into a Java string for the Java caller.
        return global::Android.Runtime.JNIEnv.NewString (__this.FCMSenderId);
    }

    public virtual unsafe string? FCMSenderId
    {
        [global::Android.Runtime.Register ("getFCMSenderId", "()Ljava/lang/String;", "GetGetFCMSenderIdHandler")]
        get
        {
            const string __id = "getFCMSenderId.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetGetIntentServiceNameHandler ()
    {
        if (cb_getIntentServiceName == null)
            cb_getIntentServiceName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIntentServiceName);
        return cb_getIntentServiceName;
    }

    private static IntPtr n_GetIntentServiceName (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Converts the managed IntentServiceName value into a Java string for the Java caller.
        return global::Android.Runtime.JNIEnv.NewString (__this.IntentServiceName);
    }

    public virtual unsafe string? IntentServiceName
    {
        [global::Android.Runtime.Register ("getIntentServiceName", "()Ljava/lang/String;", "GetGetIntentServiceNameHandler")]
        get
        {
            const string __id = "getIntentServiceName.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetIsSSLPinningEnabledHandler ()
    {
        if (cb_isSSLPinningEnabled == null)
            cb_isSSLPinningEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSSLPinningEnabled);
        return cb_isSSLPinningEnabled;
    }

    private static bool n_IsSSLPinningEnabled (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // The boolean is returned as a primitive; no reference handling is needed.
        return __this.IsSSLPinningEnabled;
    }

    public virtual unsafe bool IsSSLPinningEnabled
    {
        [global::Android.Runtime.Register ("isSSLPinningEnabled", "()Z", "GetIsSSLPinningEnabledHandler")]
        get
        {
            const string __id = "isSSLPinningEnabled.()Z";
            // Uses the Boolean invoker to match the Z return in the signature; calling the wrong
            // invoker kind would not match the Java method's return type.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        }
    }

    private static Delegate GetGetNotificationIconHandler ()
    {
        if (cb_getNotificationIcon == null)
            cb_getNotificationIcon = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationIcon);
        return cb_getNotificationIcon;
    }

    private static IntPtr n_GetNotificationIcon (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Converts the managed NotificationIcon value into a Java string for the Java caller.
        return global::Android.Runtime.JNIEnv.NewString (__this.NotificationIcon);
    }

    public virtual unsafe string? NotificationIcon
    {
        [global::Android.Runtime.Register ("getNotificationIcon", "()Ljava/lang/String;", "GetGetNotificationIconHandler")]
        get
        {
            const string __id = "getNotificationIcon.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetGetProxyDomainHandler ()
    {
        if (cb_getProxyDomain == null)
            cb_getProxyDomain = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProxyDomain);
        return cb_getProxyDomain;
    }

    private static IntPtr n_GetProxyDomain (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Converts the managed ProxyDomain value into a Java string for the Java caller.
        return global::Android.Runtime.JNIEnv.NewString (__this.ProxyDomain);
    }

    public virtual unsafe string? ProxyDomain
    {
        [global::Android.Runtime.Register ("getProxyDomain", "()Ljava/lang/String;", "GetGetProxyDomainHandler")]
        get
        {
            const string __id = "getProxyDomain.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    private static Delegate GetGetSpikeyProxyDomainHandler ()
    {
        if (cb_getSpikeyProxyDomain == null)
            cb_getSpikeyProxyDomain = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSpikeyProxyDomain);
        return cb_getSpikeyProxyDomain;
    }

    private static IntPtr n_GetSpikeyProxyDomain (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // Converts the managed SpikeyProxyDomain value into a Java string for the Java caller.
        return global::Android.Runtime.JNIEnv.NewString (__this.SpikeyProxyDomain);
    }

    public virtual unsafe string? SpikeyProxyDomain
    {
        [global::Android.Runtime.Register ("getSpikeyProxyDomain", "()Ljava/lang/String;", "GetGetSpikeyProxyDomainHandler")]
        get
        {
            const string __id = "getSpikeyProxyDomain.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// The empty connector string marks this static method as not overridable, so it has no handler
    /// or n_ callback.
    /// </summary>
    [global::Android.Runtime.Register("getInstance", "(Landroid/content/Context;)Lcom/evvador/android/sdk/ManifestInfo;", "")]
    public static unsafe ManifestInfo? GetInstance(global::Android.Content.Context? context)
    {
        try
        {
            // The single argument buffer lives on the stack for the duration of the call. A null
            // context is passed to Java as a null reference (IntPtr.Zero).
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // Static dispatch needs no instance. The key pairs the Java name with its full
            // signature, including the Context parameter and the ManifestInfo return type.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/evvador/android/sdk/ManifestInfo;", __args);
            // Wraps the returned local reference in a ManifestInfo, reusing an existing wrapper
            // for the same Java object when there is one. It yields null when Java returned null.
            return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ManifestInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Only the context's raw Handle was passed to JNI. Keeping the managed wrapper
            // reachable until the call returns stops the collector from finalizing it mid-call.
            GC.KeepAlive (context);
        }
    }

    private static Delegate GetGetProfileKeysHandler ()
    {
        if (cb_getProfileKeys == null)
            cb_getProfileKeys = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProfileKeys);
        return cb_getProfileKeys;
    }

    private static IntPtr n_GetProfileKeys (IntPtr jnienv, IntPtr native__this)
    {
        var __this = global::Java.Lang.Object.GetObject<ManifestInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        // NewArray builds a new Java String[] from the managed array, and its handle is returned
        // to the Java caller.
        return global::Android.Runtime.JNIEnv.NewArray (__this.GetProfileKeys ());
    }

    /// <summary>
    /// The [ in the signature marks an array return, so this is bound as a method returning
    /// string[] rather than as a property.
    /// </summary>
    [global::Android.Runtime.Register ("getProfileKeys", "()[Ljava/lang/String;", "GetGetProfileKeysHandler")]
    public virtual unsafe string[]? GetProfileKeys ()
    {
        const string __id = "getProfileKeys.()[Ljava/lang/String;";
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        // GetArray with typeof(string) copies each element of the Java String[] into a managed
        // string array and releases the local reference. The cast restores the static type.
        return (string[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));
    }

}
