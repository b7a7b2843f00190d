/*
 * Lets managed code create and call four Java response objects through JNI, and lets Java call
 * back into managed subclasses of them. Each class has a static JniPeerMembers that links its Java
 * class name to its managed type; the class handle, the threshold properties and every invoke read
 * from it. Managed calls to ProcessResponse turn the arguments into JNI values and invoke the Java
 * processResponse method. Java reaches a managed override through the static n_ProcessResponse
 * callback, which the runtime gets from the handler method named in the Register attribute. Three
 * of the classes can build a new Java instance from managed code; PushAmpResponse can only wrap
 * one that already exists.
 */
using Android.Runtime;
using Com.Evvador.Android.Sdk;
using Com.Evvador.Android.Sdk.Inbox;
using Com.Evvador.Android.Sdk.Response;
using Java.Interop;
using Org.Json;
using System;

namespace Com.Evvador.Android.Sdk.Response
{
    /// <summary>
    /// Manages Bindings for Response Classes
    /// </summary>

    [Register("com/evvador/android/sdk/response/ProductConfigResponse", DoNotGenerateAcw = true)]
    public class ProductConfigResponse : EvvaDorResponse
    {
        /// <summary>
        /// Links the Java class to this managed type, and caches the class and method lookups. The
        /// class handle, the threshold values and every constructor and method call below go
        /// through this one instance.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/response/ProductConfigResponse", typeof(ProductConfigResponse));

        /// <summary>
        /// Holds the marshalling delegate for processResponse once it has been built, so later
        /// requests from the runtime reuse the same delegate.
        /// </summary>
        private static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared peer members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Tells the interop runtime which member table to use for this instance, so lookups
        /// resolve against this Java class and not the base class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The Java class and, below, the managed type that the runtime compares with the
        /// instance's real type. When the instance is a managed subclass, the call goes
        /// nonvirtually to the Java implementation, so an override that calls base does not loop
        /// back into itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. The ownership value decides whether
        /// this wrapper takes over the JNI reference or only borrows it.
        /// </summary>
        protected ProductConfigResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The JNI signature must match a Java constructor exactly, in argument order and types. A
        /// mismatch fails at lookup time, not at compile time.
        /// </summary>
        [Register(".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/ControllerManager;)V", "")]
        public unsafe ProductConfigResponse(EvvaDorInstanceConfig config, CoreMetaData coreMetaData, ControllerManager controllerManager) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set when the runtime builds this peer for an object that
            // Java created. Returning here avoids creating a second Java instance.
            if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                return;
            try
            {
                // Argument order follows the constructor signature. A null managed argument is
                // sent as IntPtr.Zero, which Java receives as null; no argument is checked here.
                JniArgumentValue* args = stackalloc JniArgumentValue[3] { new JniArgumentValue((object)config == null ? IntPtr.Zero : ((Java.Lang.Object)config).Handle), new JniArgumentValue((object)coreMetaData == null ? IntPtr.Zero : ((Java.Lang.Object)coreMetaData).Handle), new JniArgumentValue((object)controllerManager == null ? IntPtr.Zero : ((Java.Lang.Object)controllerManager).Handle) };
                // Starts the Java object for the real runtime type, which can be a managed
                // subclass and not this exact class.
                JniObjectReference instance = ((global::Java.Interop.JniPeerMembers.JniInstanceMethods)_members.InstanceMethods).StartCreateInstance("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/ControllerManager;)V", ((object)this).GetType(), args);
                // The handle is attached before the constructor finishes, so any callback Java
                // makes during construction can find this managed peer. The local reference moves
                // to this wrapper, which then owns it.
                this.SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                ((global::Java.Interop.JniPeerMembers.JniInstanceMethods)_members.InstanceMethods).FinishCreateInstance("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/ControllerManager;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the JNI call returns, so their
                // handles are not released while Java is still using them.
                GC.KeepAlive((object)config);
                GC.KeepAlive((object)coreMetaData);
                GC.KeepAlive((object)controllerManager);
            }
        }

        /// <summary>
        /// The runtime looks up this method by the name given in the Register attribute on
        /// ProcessResponse, and registers the delegate it returns as the native code for
        /// processResponse.
        /// </summary>
        private static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler()
        {
            // The delegate is built on first use only. The JNINativeWrapper wrapper lets
            // exceptions thrown in managed code be handled on the managed side instead of
            // unwinding straight through the native frames.
            if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
                cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PPLLL_V)n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
            return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
        }

        /// <summary>
        /// Entry point when Java calls processResponse on an object backed by a managed peer. Every
        /// argument is a raw JNI handle that the Java caller still owns.
        /// </summary>
        private static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
        {
            // DoNotTransfer is used throughout because the references belong to the Java caller's
            // frame; taking ownership would free them twice.
            ProductConfigResponse self = global::Java.Lang.Object.GetObject<ProductConfigResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject response = global::Java.Lang.Object.GetObject<JSONObject>(native_response, JniHandleOwnership.DoNotTransfer);
            // A zero string handle becomes a null managed string.
            string stringBody = JNIEnv.GetString(native_stringBody, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed subclass's override runs. If there is no override, the
            // base method below calls back into Java.
            self.ProcessResponse(response, stringBody, context);
        }

        /// <summary>
        /// The third argument names the handler method above. This is how a managed override of
        /// ProcessResponse is linked to the Java method.
        /// </summary>
        [Register("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
        public override unsafe void ProcessResponse(JSONObject response, string stringBody, global::Android.Content.Context context)
        {
            // Creates a JNI local reference for the string. Local references are limited per
            // native frame, so the finally block frees it.
            IntPtr native_stringBody = JNIEnv.NewString(stringBody);
            try
            {
                // Response and context are only borrowed by handle. The string is the only
                // argument created here, so it is the only one freed afterwards.
                JniArgumentValue* args = stackalloc JniArgumentValue[3] { new JniArgumentValue((object)response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle), new JniArgumentValue(native_stringBody), new JniArgumentValue((object)context == null ? IntPtr.Zero : ((Java.Lang.Object)context).Handle) };
                // The key is the method name, a dot, then the JNI signature. The runtime resolves
                // and caches the method ID from it and picks virtual or nonvirtual dispatch using
                // the threshold values above.
                _members.InstanceMethods.InvokeVirtualVoidMethod("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // Runs even if the Java call throws, so a failed call does not leak the local
                // string reference.
                JNIEnv.DeleteLocalRef(native_stringBody);
                // Keeps the wrappers of the borrowed arguments reachable until the call has
                // returned.
                GC.KeepAlive((object)response);
                GC.KeepAlive((object)context);
            }
        }
    }
    /// <summary>
    /// Same binding layout as ProductConfigResponse, for a different Java class and a constructor
    /// that takes device and network objects.
    /// </summary>
    [Register("com/evvador/android/sdk/response/MetadataResponse", DoNotGenerateAcw = true)]
    public class MetadataResponse : EvvaDorResponse
    {
        /// <summary>
        /// Links this managed type to its own Java class. A copy pointing at the wrong class name
        /// would send every call to that class.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/response/MetadataResponse", typeof(MetadataResponse));

        /// <summary>
        /// Lazily filled delegate, separate from the one in the other classes because the callback
        /// resolves to this type.
        /// </summary>
        private static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; the runtime uses it when a Java reference of this class
        /// is passed to managed code.
        /// </summary>
        protected MetadataResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The constructor signature lists the network class with its own package path, unlike the
        /// other two arguments, and it must keep that exact form.
        /// </summary>
        [Register(".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/network/NetworkManager;)V", "")]
        public unsafe MetadataResponse(EvvaDorInstanceConfig config, DeviceInfo deviceInfo, Com.Evvador.Android.Sdk.Network.NetworkManager networkManager) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the runtime has already attached a Java object to this peer.
            if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                return;
            try
            {
                // Three arguments in signature order; nulls become Java null.
                JniArgumentValue* args = stackalloc JniArgumentValue[3] { new JniArgumentValue((object)config == null ? IntPtr.Zero : ((Java.Lang.Object)config).Handle), new JniArgumentValue((object)deviceInfo == null ? IntPtr.Zero : ((Java.Lang.Object)deviceInfo).Handle), new JniArgumentValue((object)networkManager == null ? IntPtr.Zero : ((Java.Lang.Object)networkManager).Handle) };
                JniObjectReference instance = ((global::Java.Interop.JniPeerMembers.JniInstanceMethods)_members.InstanceMethods).StartCreateInstance("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/network/NetworkManager;)V", ((object)this).GetType(), args);
                // The handle is set between the start and the finish of creation, for the same
                // reason as in ProductConfigResponse.
                this.SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                ((global::Java.Interop.JniPeerMembers.JniInstanceMethods)_members.InstanceMethods).FinishCreateInstance("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/network/NetworkManager;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // The wrappers stay alive until the Java constructor has returned.
                GC.KeepAlive((object)config);
                GC.KeepAlive((object)deviceInfo);
                GC.KeepAlive((object)networkManager);
            }
        }

        /// <summary>
        /// Looked up by name from the Register attribute on ProcessResponse in this class.
        /// </summary>
        private static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler()
        {
            if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
                cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PPLLL_V)n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
            return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
        }

        /// <summary>
        /// Converts the JNI handles to managed objects without taking ownership, then dispatches to
        /// the managed ProcessResponse.
        /// </summary>
        private static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
        {
            MetadataResponse self = global::Java.Lang.Object.GetObject<MetadataResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject response = global::Java.Lang.Object.GetObject<JSONObject>(native_response, JniHandleOwnership.DoNotTransfer);
            // A null Java string arrives as a zero handle and comes out as null.
            string stringBody = JNIEnv.GetString(native_stringBody, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            self.ProcessResponse(response, stringBody, context);
        }

        [Register("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
        public override unsafe void ProcessResponse(JSONObject response, string stringBody, global::Android.Content.Context context)
        {
            // Local reference for the string body, freed in the finally block.
            IntPtr native_stringBody = JNIEnv.NewString(stringBody);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3] { new JniArgumentValue((object)response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle), new JniArgumentValue(native_stringBody), new JniArgumentValue((object)context == null ? IntPtr.Zero : ((Java.Lang.Object)context).Handle) };
                // Dispatch follows the threshold values of this class, so a managed subclass does
                // not recurse into its own override.
                _members.InstanceMethods.InvokeVirtualVoidMethod("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // Always frees the local reference, also when processResponse throws.
                JNIEnv.DeleteLocalRef(native_stringBody);
                GC.KeepAlive((object)response);
                GC.KeepAlive((object)context);
            }
        }
    }
    /// <summary>
    /// Binding for a Java response class whose constructor takes four objects, including lock and
    /// callback managers.
    /// </summary>
    [Register("com/evvador/android/sdk/response/InboxResponse", DoNotGenerateAcw = true)]
    public class InboxResponse : EvvaDorResponse
    {
        /// <summary>
        /// Member table for this Java class; every lookup below goes through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/response/InboxResponse", typeof(InboxResponse));

        private static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, borrowing or taking its reference according to
        /// the ownership value.
        /// </summary>
        protected InboxResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Four-argument JNI signature. Adding, removing or reordering a parameter means changing
        /// this string, the two strings passed to the creation calls and the argument array
        /// together.
        /// </summary>
        [Register(".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/ControllerManager;)V", "")]
        public unsafe InboxResponse(EvvaDorInstanceConfig config, CTLockManager ctLockManager, BaseCallbackManager callbackManager, ControllerManager controllerManager) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so nothing more is
            // created.
            if (((global::Java.Lang.Object)this).Handle != System.IntPtr.Zero)
                return;
            try
            {
                // The array holds four slots, one per constructor parameter, in signature order.
                JniArgumentValue* args = stackalloc JniArgumentValue[4] { new JniArgumentValue((object)config == null ? IntPtr.Zero : ((Java.Lang.Object)config).Handle), new JniArgumentValue((object)ctLockManager == null ? IntPtr.Zero : ((Java.Lang.Object)ctLockManager).Handle), new JniArgumentValue((object)callbackManager == null ? IntPtr.Zero : ((Java.Lang.Object)callbackManager).Handle), new JniArgumentValue((object)controllerManager == null ? IntPtr.Zero : ((Java.Lang.Object)controllerManager).Handle) };
                JniObjectReference instance = ((global::Java.Interop.JniPeerMembers.JniInstanceMethods)_members.InstanceMethods).StartCreateInstance("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/ControllerManager;)V", ((object)this).GetType(), args);
                // This wrapper takes over the local reference from creation before the Java
                // constructor runs.
                this.SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                ((global::Java.Interop.JniPeerMembers.JniInstanceMethods)_members.InstanceMethods).FinishCreateInstance("(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/BaseCallbackManager;Lcom/evvador/android/sdk/ControllerManager;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // All four wrappers are held until creation is complete.
                GC.KeepAlive((object)config);
                GC.KeepAlive((object)ctLockManager);
                GC.KeepAlive((object)callbackManager);
                GC.KeepAlive((object)controllerManager);
            }
        }

        /// <summary>
        /// Builds the callback delegate once and then returns the cached one.
        /// </summary>
        private static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler()
        {
            if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
                cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PPLLL_V)n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
            return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed path for processResponse on this class.
        /// </summary>
        private static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
        {
            InboxResponse self = global::Java.Lang.Object.GetObject<InboxResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject response = global::Java.Lang.Object.GetObject<JSONObject>(native_response, JniHandleOwnership.DoNotTransfer);
            string stringBody = JNIEnv.GetString(native_stringBody, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            self.ProcessResponse(response, stringBody, context);
        }

        [Register("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
        public override unsafe void ProcessResponse(JSONObject response, string stringBody, global::Android.Content.Context context)
        {
            // The string is converted to a JNI local reference before the call.
            IntPtr native_stringBody = JNIEnv.NewString(stringBody);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3] { new JniArgumentValue((object)response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle), new JniArgumentValue(native_stringBody), new JniArgumentValue((object)context == null ? IntPtr.Zero : ((Java.Lang.Object)context).Handle) };
                _members.InstanceMethods.InvokeVirtualVoidMethod("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // Frees the string reference and keeps the borrowed arguments alive until the call
                // has returned.
                JNIEnv.DeleteLocalRef(native_stringBody);
                GC.KeepAlive((object)response);
                GC.KeepAlive((object)context);
            }
        }
    }
    /// <summary>
    /// Has no managed constructor that creates a Java object; instances only come from wrapping
    /// Java objects through the protected constructor.
    /// </summary>
    [Register("com/evvador/android/sdk/response/PushAmpResponse", DoNotGenerateAcw = true)]
    public class PushAmpResponse : EvvaDorResponse
    {
        // we have nothing to init for PushAmpResponse
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/response/PushAmpResponse", typeof(PushAmpResponse));

        /// <summary>
        /// Cached callback delegate for this class, built on first request.
        /// </summary>
        private static Delegate cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor, so a managed caller cannot create a fresh Java instance of this
        /// class.
        /// </summary>
        protected PushAmpResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The runtime gets the processResponse callback from here by the name given in the
        /// Register attribute.
        /// </summary>
        private static Delegate GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler()
        {
            if (cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ == null)
                cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Delegate)(_JniMarshal_PPLLL_V)n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_);
            return cb_processResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_;
        }

        /// <summary>
        /// Turns the JNI handles into managed objects without owning them and calls the virtual
        /// ProcessResponse.
        /// </summary>
        private static void n_ProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_stringBody, IntPtr native_context)
        {
            PushAmpResponse self = global::Java.Lang.Object.GetObject<PushAmpResponse>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject response = global::Java.Lang.Object.GetObject<JSONObject>(native_response, JniHandleOwnership.DoNotTransfer);
            string stringBody = JNIEnv.GetString(native_stringBody, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            self.ProcessResponse(response, stringBody, context);
        }

        [Register("processResponse", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", "GetProcessResponse_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Handler")]
        public override unsafe void ProcessResponse(JSONObject response, string stringBody, global::Android.Content.Context context)
        {
            // Null in, zero handle out; the Java method then receives a null string.
            IntPtr native_stringBody = JNIEnv.NewString(stringBody);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3] { new JniArgumentValue((object)response == null ? IntPtr.Zero : ((Java.Lang.Object)response).Handle), new JniArgumentValue(native_stringBody), new JniArgumentValue((object)context == null ? IntPtr.Zero : ((Java.Lang.Object)context).Handle) };
                _members.InstanceMethods.InvokeVirtualVoidMethod("processResponse.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;)V", (IJavaPeerable)this, args);
            }
            finally
            {
                // Runs on every exit path, so neither success nor an exception leaves the string
                // reference allocated.
                JNIEnv.DeleteLocalRef(native_stringBody);
                GC.KeepAlive((object)response);
                GC.KeepAlive((object)context);
            }
        }
    }
}
