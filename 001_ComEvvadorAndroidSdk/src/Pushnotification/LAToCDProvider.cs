/*
 * Wraps Java objects that implement two Java interfaces, a push provider and its listener, so
 * managed code can call them through JNI and Java can call back into managed implementations. Each
 * invoker checks the incoming handle against the Java interface class and keeps a global reference
 * to the object's runtime class. It looks up each method ID on that class the first time the
 * method is called. Static n_ methods, reached through cached delegates, carry native calls the
 * other way to the managed interface members.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Pushnotification
{
#pragma warning disable 1591
    #region com.evvador.android.sdk.pushnotification.CTPushProvider

    /// <summary>
    /// DoNotGenerateAcw = true means no Java class is produced for this type; it only wraps Java
    /// instances of the named interface that already exist.
    /// </summary>
    [global::Android.Runtime.Register("com/evvador/android/sdk/pushnotification/CTPushProvider", DoNotGenerateAcw = true)]
    internal class ICTPushProviderInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider
    {
        /// <summary>
        /// Binds the Java interface name to this invoker type; java_class_ref resolves to the
        /// interface class, and only Validate uses it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evvador/android/sdk/pushnotification/CTPushProvider", typeof(ICTPushProviderInvoker));
        static IntPtr java_class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Returns the object's concrete runtime class from class_ref rather than the interface
        /// class, so base lookups run against the actual implementation.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Global reference owned by this instance: the constructor creates it and Dispose releases
        /// it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed peer for the handle, with ownership of the reference handled as
        /// transfer specifies.
        /// </summary>
        public static ICTPushProvider GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ICTPushProvider>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, so a handle of the wrong Java type throws
        /// InvalidCastException before any peer is set up; the message names the object's actual
        /// Java class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.evvador.android.sdk.pushnotification.CTPushProvider"));
            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after the delete means a second Dispose finds IntPtr.Zero and skips
        /// DeleteGlobalRef instead of releasing the reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjectClass yields a local reference, which is valid only within the current JNI
        /// frame; it is promoted to a global reference for the object's lifetime, and the local
        /// copy is freed at once so it does not take up a slot in the local reference table.
        /// </summary>
        public ICTPushProviderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Delegate cache shared by all instances, filled on the first request for the handler.
        /// </summary>
        static Delegate cb_isAvailable;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PP_Z cast fixes the native shape: environment and this pointers in,
        /// boolean out; JNINativeWrapper wraps the static method for registration with Java.
        /// </summary>
        static Delegate GetIsAvailableHandler()
        {
            if (cb_isAvailable == null)
                cb_isAvailable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsAvailable);
            return cb_isAvailable;
        }

        /// <summary>
        /// Called from Java with raw pointers; DoNotTransfer is used because the this reference
        /// belongs to the calling frame, and the call is forwarded to the managed property.
        /// </summary>
        static bool n_IsAvailable(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsAvailable;
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method ID cache, looked up on class_ref on first read; "()Z" is the JNI
        /// signature for no arguments returning boolean.
        /// </summary>
        IntPtr id_isAvailable;
        public bool IsAvailable
        {
            get
            {
                if (id_isAvailable == IntPtr.Zero)
                    id_isAvailable = JNIEnv.GetMethodID(class_ref, "isAvailable", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isAvailable);
            }
        }

        static Delegate cb_isSupported;
#pragma warning disable 0169
        /// <summary>
        /// Same pattern as the availability handler, with the same boolean-returning shape.
        /// </summary>
        static Delegate GetIsSupportedHandler()
        {
            if (cb_isSupported == null)
                cb_isSupported = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsSupported);
            return cb_isSupported;
        }

        static bool n_IsSupported(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed IsSupported implementation.
            return __this.IsSupported;
        }
#pragma warning restore 0169

        IntPtr id_isSupported;
        public bool IsSupported
        {
            get
            {
                // The ID is resolved once and reused; "()Z" matches a boolean getter with no
                // parameters.
                if (id_isSupported == IntPtr.Zero)
                    id_isSupported = JNIEnv.GetMethodID(class_ref, "isSupported", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isSupported);
            }
        }

        static Delegate cb_getPlatform;
#pragma warning disable 0169
        static Delegate GetGetPlatformHandler()
        {
            // _JniMarshal_PP_I marks an int return instead of a boolean.
            if (cb_getPlatform == null)
                cb_getPlatform = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetPlatform);
            return cb_getPlatform;
        }

        static int n_GetPlatform(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Platform;
        }
#pragma warning restore 0169

        IntPtr id_getPlatform;
        public int Platform
        {
            get
            {
                if (id_getPlatform == IntPtr.Zero)
                    id_getPlatform = JNIEnv.GetMethodID(class_ref, "getPlatform", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getPlatform);
            }
        }

        static Delegate cb_getPushType;
#pragma warning disable 0169
        static Delegate GetGetPushTypeHandler()
        {
            // _JniMarshal_PP_L marks an object reference return.
            if (cb_getPushType == null)
                cb_getPushType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPushType);
            return cb_getPushType;
        }

        static IntPtr n_GetPushType(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed PushType peer into a local JNI reference, because Java receives
            // objects only as references.
            return JNIEnv.ToLocalJniHandle(__this.PushType);
        }
#pragma warning restore 0169

        IntPtr id_getPushType;
        public global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType PushType
        {
            get
            {
                if (id_getPushType == IntPtr.Zero)
                    id_getPushType = JNIEnv.GetMethodID(class_ref, "getPushType", "()Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;");
                // CallObjectMethod returns a local reference; TransferLocalRef hands it to
                // GetObject, which takes ownership, so no separate DeleteLocalRef follows.
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType>(JNIEnv.CallObjectMethod(Handle, id_getPushType), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_minSDKSupportVersionCode;
#pragma warning disable 0169
        static Delegate GetMinSDKSupportVersionCodeHandler()
        {
            if (cb_minSDKSupportVersionCode == null)
                cb_minSDKSupportVersionCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_MinSDKSupportVersionCode);
            return cb_minSDKSupportVersionCode;
        }

        static int n_MinSDKSupportVersionCode(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed method; unlike the other members, this one is a method, not
            // a property.
            return __this.MinSDKSupportVersionCode();
        }
#pragma warning restore 0169

        /// <summary>
        /// Uses the ID field declared just below; field order has no effect on when the lookup
        /// happens.
        /// </summary>
        public int MinSDKSupportVersionCode()
        {
            if (id_minSDKSupportVersionCode == IntPtr.Zero)
                id_minSDKSupportVersionCode = JNIEnv.GetMethodID(class_ref, "minSDKSupportVersionCode", "()I");
            return JNIEnv.CallIntMethod(Handle, id_minSDKSupportVersionCode);
        }
        IntPtr id_minSDKSupportVersionCode;

        static Delegate cb_requestToken;
#pragma warning disable 0169
        static Delegate GetRequestTokenHandler()
        {
            if (cb_requestToken == null)
                cb_requestToken = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_RequestToken);
            return cb_requestToken;
        }

        static void n_RequestToken(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the Java call to the managed RequestToken implementation.
            __this.RequestToken();
        }
#pragma warning restore 0169

        /// <summary>
        /// "()V" takes no arguments and returns nothing, so CallVoidMethod passes no argument
        /// array.
        /// </summary>
        public void RequestToken()
        {
            if (id_requestToken == IntPtr.Zero)
                id_requestToken = JNIEnv.GetMethodID(class_ref, "requestToken", "()V");
            JNIEnv.CallVoidMethod(Handle, id_requestToken);
        }
        IntPtr id_requestToken;
    }

    #endregion


    #region com.evvador.android.sdk.pushnotification.CTPushProviderListener

    /// <summary>
    /// Same invoker pattern, applied to the listener interface with its single callback.
    /// </summary>
    [global::Android.Runtime.Register("com/evvador/android/sdk/pushnotification/CTPushProviderListener", DoNotGenerateAcw = true)]
    internal class ICTPushProviderListenerInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderListener
    {

        /// <summary>
        /// Ties the listener interface name to this invoker; Validate checks handles against it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evvador/android/sdk/pushnotification/CTPushProviderListener", typeof(ICTPushProviderListenerInvoker));
        static IntPtr java_class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => class_ref;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        IntPtr class_ref;

        public static ICTPushProviderListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ICTPushProviderListener>(handle, transfer);
        }

        /// <summary>
        /// Rejects handles whose Java object does not implement the listener interface.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.evvador.android.sdk.pushnotification.CTPushProviderListener"));
            return handle;
        }

        /// <summary>
        /// Releases the class reference once and zeroes it, as the provider invoker does.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Caches the runtime class as a global reference and frees the local one at once.
        /// </summary>
        public ICTPushProviderListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// The field name encodes the Java parameter types so that overloads of onNewToken would
        /// get separate caches.
        /// </summary>
        static Delegate cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
#pragma warning disable 0169
        static Delegate GetOnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler()
        {
            if (cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ == null)
                cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_);
            return cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
        }

        /// <summary>
        /// Both arguments are borrowed from the Java caller, so each is read with DoNotTransfer and
        /// the references stay with Java.
        /// </summary>
        static void n_OnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderListener __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string reference is copied into a managed string.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnNewToken(p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
        public unsafe void OnNewToken(string p0, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType p1)
        {
            // The signature lists a String and then the nested PushType class, returning void.
            if (id_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ == IntPtr.Zero)
                id_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNIEnv.GetMethodID(class_ref, "onNewToken", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V");
            // NewString makes a local reference that this method owns and must free once the call
            // is done.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // Two JValue slots on the stack, one per Java parameter, in signature order;
            // stackalloc is why the method is unsafe.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(native_p0);
            // A null PushType is passed as IntPtr.Zero, which Java sees as null; the peer's handle
            // is only borrowed, so it is not deleted afterwards.
            __args[1] = new JValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            JNIEnv.CallVoidMethod(Handle, id_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_, __args);
            // Frees only the string reference created above, after the Java call has returned.
            JNIEnv.DeleteLocalRef(native_p0);
        }
    }

    #endregion
#pragma warning restore 1591
}
