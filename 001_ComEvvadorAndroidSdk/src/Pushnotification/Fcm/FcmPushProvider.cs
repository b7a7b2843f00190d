/*
 * Lets managed code drive a Java push provider object, and lets Java call back into managed
 * overrides of its members. Outgoing calls go from each public member through the shared _members
 * table to the Java method with the same name and signature. Incoming calls arrive at the static
 * n_ methods, which look up the managed peer for the Java object and read its member. Those n_
 * methods are registered lazily through the handler methods named in each Register attribute. The
 * public constructor creates the Java object and adopts it, while the protected one wraps a Java
 * object that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Fcm
{
    /// <summary>
    /// DoNotGenerateAcw binds this type to the existing Java class named here instead of generating
    /// a new Java wrapper class for it.
    /// </summary>
    [Register("com/evvador/android/sdk/pushnotification/fcm/FcmPushProvider", DoNotGenerateAcw = true)]
    public class FcmPushProvider : global::Java.Lang.Object, ICTPushProvider
    {
        /// <summary>
        /// Shared by every instance and by the static callbacks; it resolves the Java class and
        /// looks up methods by the "name.signature" keys used in the member bodies below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/pushnotification/fcm/FcmPushProvider", typeof(FcmPushProvider));

        /// <summary>
        /// Each delegate stays null until the runtime asks for it through its handler method, then
        /// the same delegate is returned on every later request.
        /// </summary>
        static Delegate cb_isAvailable;
        static Delegate cb_isSupported;
        static Delegate cb_getPlatform;
        static Delegate cb_getPushType;
        static Delegate cb_minSDKSupportVersionCode;
        static Delegate cb_requestToken;

        /// <summary>
        /// Raw JNI handle of the bound Java class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says what
        /// happens to the ownership of the passed reference.
        /// </summary>
        protected FcmPushProvider(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/evvador/android/sdk/pushnotification/CTPushProviderListener;Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
        public unsafe FcmPushProvider(ICTPushProviderListener ctPushListener, global::Android.Content.Context context, EvvaDorInstanceConfig config)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Must match the Java constructor's JNI signature exactly, since it is used to find
            // the constructor.
            const string signature = "(Lcom/evvador/android/sdk/pushnotification/CTPushProviderListener;Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";

            // A nonzero handle here means this peer is already bound to a Java instance, so
            // creating a second Java object is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null argument becomes a null JNI reference; the listener is cast to
                // Java.Lang.Object because only that type exposes Handle.
                args[0] = new JniArgumentValue(ctPushListener == null ? IntPtr.Zero : ((global::Java.Lang.Object)ctPushListener).Handle);
                args[1] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[2] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);

                // Passing GetType() lets a managed subclass be created through its own Java type;
                // the handle is adopted before FinishCreateInstance runs the Java constructor.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps each argument reachable until the JNI calls return, so the raw handles
                // placed in args stay valid.
                GC.KeepAlive(ctPushListener);
                GC.KeepAlive(context);
                GC.KeepAlive(config);
            }
        }

        /// <summary>
        /// Connector named in the Register attribute on IsAvailable; the runtime uses the returned
        /// delegate as the native body of the Java isAvailable method.
        /// </summary>
        static Delegate GetIsAvailableHandler()
        {
            if (cb_isAvailable == null)
                cb_isAvailable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsAvailable));
            return cb_isAvailable;
        }

        static bool n_IsAvailable(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the JNI caller owns native__this; the property read may run a
            // managed override.
            var self = global::Java.Lang.Object.GetObject<FcmPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsAvailable;
        }

        public virtual unsafe bool IsAvailable
        {
            // No arguments, so null is passed as the argument pointer.
            [Register("isAvailable", "()Z", "GetIsAvailableHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAvailable.()Z", this, null); }
        }

        static Delegate GetIsSupportedHandler()
        {
            if (cb_isSupported == null)
                cb_isSupported = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsSupported));
            return cb_isSupported;
        }

        static bool n_IsSupported(IntPtr jnienv, IntPtr native__this)
        {
            // As in n_IsAvailable, the peer is looked up without taking ownership of the caller's
            // reference.
            var self = global::Java.Lang.Object.GetObject<FcmPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsSupported;
        }

        public virtual unsafe bool IsSupported
        {
            [Register("isSupported", "()Z", "GetIsSupportedHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isSupported.()Z", this, null); }
        }

        static Delegate GetGetPlatformHandler()
        {
            if (cb_getPlatform == null)
                cb_getPlatform = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetPlatform));
            return cb_getPlatform;
        }

        static int n_GetPlatform(IntPtr jnienv, IntPtr native__this)
        {
            // The int comes straight back to Java as a JNI int.
            var self = global::Java.Lang.Object.GetObject<FcmPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Platform;
        }

        public virtual unsafe int Platform
        {
            [Register("getPlatform", "()I", "GetGetPlatformHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt32Method("getPlatform.()I", this, null); }
        }

        static Delegate GetGetPushTypeHandler()
        {
            if (cb_getPushType == null)
                cb_getPushType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPushType));
            return cb_getPushType;
        }

        static IntPtr n_GetPushType(IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<FcmPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java receives a new local reference to the managed result.
            return JNIEnv.ToLocalJniHandle(self.PushType);
        }

        public virtual unsafe IPushConstants.PushType PushType
        {
            [Register("getPushType", "()Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;", "GetGetPushTypeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getPushType.()Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;", this, null);
                // TransferLocalRef gives the local reference returned by the call to the resulting
                // wrapper.
                return global::Java.Lang.Object.GetObject<IPushConstants.PushType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetMinSDKSupportVersionCodeHandler()
        {
            if (cb_minSDKSupportVersionCode == null)
                cb_minSDKSupportVersionCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_MinSDKSupportVersionCode));
            return cb_minSDKSupportVersionCode;
        }

        static int n_MinSDKSupportVersionCode(IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<FcmPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Bound as a method rather than a property, matching the Java name
            // minSDKSupportVersionCode, which has no get prefix.
            return self.MinSDKSupportVersionCode();
        }

        [Register("minSDKSupportVersionCode", "()I", "GetMinSDKSupportVersionCodeHandler")]
        public virtual unsafe int MinSDKSupportVersionCode()
        {
            // Returns whatever int the Java method returns; this code adds no range check.
            return _members.InstanceMethods.InvokeVirtualInt32Method("minSDKSupportVersionCode.()I", this, null);
        }

        static Delegate GetRequestTokenHandler()
        {
            if (cb_requestToken == null)
                cb_requestToken = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RequestToken));
            return cb_requestToken;
        }

        static void n_RequestToken(IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<FcmPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs RequestToken on the peer; it has no result to hand back to Java.
            self.RequestToken();
        }

        [Register("requestToken", "()V", "GetRequestTokenHandler")]
        public virtual unsafe void RequestToken()
        {
            // This wrapper returns as soon as the Java method returns.
            _members.InstanceMethods.InvokeVirtualVoidMethod("requestToken.()V", this, null);
        }
    }
}
