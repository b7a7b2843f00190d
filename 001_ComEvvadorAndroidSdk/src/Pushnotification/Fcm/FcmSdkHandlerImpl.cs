/*
 * Lets managed code drive a Java handler object, and lets Java reach managed overrides, using the
 * same binding pattern as FcmPushProvider. Each public member forwards through the shared _members
 * table to the Java method with the same name and signature. The static n_ methods carry calls
 * from Java back to the managed peer. Those callbacks are registered lazily through the handler
 * methods named in each Register attribute. The constructors either create a new Java object or
 * wrap one that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Fcm
{
    /// <summary>
    /// DoNotGenerateAcw binds to the existing Java class named here, so no Java wrapper class is
    /// generated for this type.
    /// </summary>
    [Register("com/evvador/android/sdk/pushnotification/fcm/FcmSdkHandlerImpl", DoNotGenerateAcw = true)]
    public class FcmSdkHandlerImpl : global::Java.Lang.Object, IFcmSdkHandler
    {
        /// <summary>
        /// Resolves the Java class once and caches method lookups keyed by the "name.signature"
        /// strings used below, for all instances and callbacks.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/pushnotification/fcm/FcmSdkHandlerImpl", typeof(FcmSdkHandlerImpl));

        /// <summary>
        /// Delegates are created on first request by their handler methods and then reused.
        /// </summary>
        static Delegate cb_isAvailable;
        static Delegate cb_isSupported;
        static Delegate cb_getPushType;
        static Delegate cb_requestToken;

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
        /// Used by the runtime when a Java object already exists and only needs a managed wrapper.
        /// </summary>
        protected FcmSdkHandlerImpl(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/evvador/android/sdk/pushnotification/CTPushProviderListener;Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
        public unsafe FcmSdkHandlerImpl(ICTPushProviderListener listener, global::Android.Content.Context context, EvvaDorInstanceConfig config)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/evvador/android/sdk/pushnotification/CTPushProviderListener;Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";

            // Already bound to a Java instance, so no new Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null argument becomes a null JNI reference; the listener is cast to reach the
                // Handle that its interface type lacks.
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                args[1] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[2] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);

                // The handle is taken over before FinishCreateInstance runs the Java constructor,
                // so the peer is already bound during that call.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the arguments reachable until the JNI calls finish with their handles.
                GC.KeepAlive(listener);
                GC.KeepAlive(context);
                GC.KeepAlive(config);
            }
        }

        /// <summary>
        /// The runtime calls this connector to get the native body for isAvailable; the delegate is
        /// built once and cached.
        /// </summary>
        static Delegate GetIsAvailableHandler()
        {
            if (cb_isAvailable == null)
                cb_isAvailable = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsAvailable));
            return cb_isAvailable;
        }

        static bool n_IsAvailable(IntPtr jnienv, IntPtr native__this)
        {
            // The JNI caller keeps ownership of native__this, hence DoNotTransfer.
            var self = global::Java.Lang.Object.GetObject<FcmSdkHandlerImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsAvailable;
        }

        public virtual unsafe bool IsAvailable
        {
            [Register("isAvailable", "()Z", "GetIsAvailableHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAvailable.()Z", this, null); }
        }

        static Delegate GetIsSupportedHandler()
        {
            if (cb_isSupported == null)
                cb_isSupported = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsSupported));
            return cb_isSupported;
        }

        /// <summary>
        /// Runs the IsSupported getter on the peer, including any managed override.
        /// </summary>
        static bool n_IsSupported(IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<FcmSdkHandlerImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsSupported;
        }

        public virtual unsafe bool IsSupported
        {
            [Register("isSupported", "()Z", "GetIsSupportedHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isSupported.()Z", this, null); }
        }

        static Delegate GetGetPushTypeHandler()
        {
            if (cb_getPushType == null)
                cb_getPushType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPushType));
            return cb_getPushType;
        }

        static IntPtr n_GetPushType(IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<FcmSdkHandlerImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java receives a new local reference to the managed result.
            return JNIEnv.ToLocalJniHandle(self.PushType);
        }

        public virtual unsafe IPushConstants.PushType PushType
        {
            [Register("getPushType", "()Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;", "GetGetPushTypeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getPushType.()Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;", this, null);
                // The wrapper takes over the local reference that the Java call returned.
                return global::Java.Lang.Object.GetObject<IPushConstants.PushType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetRequestTokenHandler()
        {
            if (cb_requestToken == null)
                cb_requestToken = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RequestToken));
            return cb_requestToken;
        }

        static void n_RequestToken(IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<FcmSdkHandlerImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs RequestToken on the peer; the callback returns nothing to Java.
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
