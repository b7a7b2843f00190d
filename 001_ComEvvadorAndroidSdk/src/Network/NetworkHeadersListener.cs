/*
 * Bridges a Java network-headers listener interface between Java and .NET through JNI. The invoker
 * wraps a Java object that implements the interface, so .NET code can call onAttachHeaders and
 * onSentHeaders on it. It caches the object's class as a global reference and resolves each method
 * ID on first use. The static n_ callbacks work the other way: Java passes raw handles, and they
 * resolve the managed peer and forward to its method. The implementor is a Java-visible object
 * whose two calls dispatch to assignable delegates, with onSentHeaders raised as a standard
 * EventHandler carrying SentHeadersEventArgs.
 */
using System;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Network;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Network
{
    [global::Android.Runtime.Register ("com/evvador/android/sdk/network/NetworkHeadersListener", DoNotGenerateAcw=true)]
    internal class INetworkHeadersListenerInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener
    {
        /// <summary>
        /// Peer members are keyed by the Java interface name. java_class_ref reads the interface
        /// class handle from them for Validate, and ThresholdType reports the managed invoker type
        /// from them.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/network/NetworkHeadersListener", typeof (INetworkHeadersListenerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Holds a global reference to the runtime class of the wrapped object, not the interface.
        /// It is created in the constructor, released in Dispose, and used as the class for method
        /// ID lookups.
        /// </summary>
        IntPtr class_ref;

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
        /// Returns the managed peer for a handle; transfer decides whether the handle is adopted or
        /// left to the caller.
        /// </summary>
        public static global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, so a handle of the wrong Java type throws
        /// InvalidCastException before any peer is set up.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.evvador.android.sdk.network.NetworkHeadersListener'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Resetting to Zero after the delete means a second Dispose call skips the delete
            // instead of freeing the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public INetworkHeadersListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local reference from GetObjectClass is only valid in the current JNI frame. It
            // is promoted to a global reference kept in class_ref, and the local one is freed at
            // once.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_;
        #pragma warning disable 0169
        /// <summary>
        /// Builds the wrapped delegate on the first call and caches it in the static field, so
        /// later calls return the same instance.
        /// </summary>
        static Delegate GetOnAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_Handler ()
        {
            if (cb_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_ is null)
                cb_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_);
            return cb_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_;
        }

        /// <summary>
        /// This is the entry point for calls from Java: both arguments arrive as raw JNI handles
        /// and are resolved without taking ownership of them. The JSONObject returned by the
        /// managed implementation goes back to Java as a local reference.
        /// </summary>
        static IntPtr n_OnAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_endpointId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.EndpointId> (native_endpointId, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject __ret = __this.OnAttachHeaders (endpointId);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
        #pragma warning restore 0169

        IntPtr id_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_;
        public unsafe global::Org.Json.JSONObject OnAttachHeaders (global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId)
        {
            // The method ID is looked up once per instance on class_ref and cached. The signature
            // string must match the Java method exactly for GetMethodID to find it.
            if (id_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_ == IntPtr.Zero)
                id_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_ = JNIEnv.GetMethodID (class_ref, "onAttachHeaders", "(Lcom/evvador/android/sdk/network/EndpointId;)Lorg/json/JSONObject;");
            // One stack slot holds the argument; a null endpointId is passed as a zero handle,
            // which Java sees as null.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue ((endpointId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endpointId).Handle);
            // TransferLocalRef makes the wrapper take ownership of the local reference returned by
            // CallObjectMethod, so it is released with the wrapper.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_onAttachHeaders_Lcom_evvador_android_sdk_network_EndpointId_, __args), JniHandleOwnership.TransferLocalRef)!;
        }

        static Delegate? cb_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_;
        #pragma warning disable 0169
        static Delegate GetOnSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_Handler ()
        {
            if (cb_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_ is null)
                cb_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_);
            return cb_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_;
        }

        /// <summary>
        /// Follows the same pattern as n_OnAttachHeaders but returns nothing. Either argument may
        /// arrive as a zero handle and is then passed on as null.
        /// </summary>
        static void n_OnSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_allHeaders, IntPtr native_endpointId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Json.JSONObject? allHeaders = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_allHeaders, JniHandleOwnership.DoNotTransfer);
            global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.EndpointId> (native_endpointId, JniHandleOwnership.DoNotTransfer);
            __this.OnSentHeaders (allHeaders, endpointId);
        }
        #pragma warning restore 0169

        IntPtr id_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_;
        public unsafe void OnSentHeaders (global::Org.Json.JSONObject? allHeaders, global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId)
        {
            if (id_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_ == IntPtr.Zero)
                id_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_ = JNIEnv.GetMethodID (class_ref, "onSentHeaders", "(Lorg/json/JSONObject;Lcom/evvador/android/sdk/network/EndpointId;)V");
            // The two slots follow the Java parameter order, headers first and endpoint second.
            // Swapping them would pass values that do not match the signature string above.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue ((allHeaders == null) ? IntPtr.Zero : ((global::Java.Lang.Object) allHeaders).Handle);
            __args [1] = new JValue ((endpointId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endpointId).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSentHeaders_Lorg_json_JSONObject_Lcom_evvador_android_sdk_network_EndpointId_, __args);
        }
    }

    /// <summary>
    /// Carries the OnSentHeaders arguments to event handlers. The values are stored exactly as
    /// given, including null, and are read-only afterwards.
    /// </summary>
    public class SentHeadersEventArgs : EventArgs
    {

        JSONObject allHeaders;
        EndpointId endpointId;

        public SentHeadersEventArgs(JSONObject allHeaders, EndpointId endpointId) : base()
        {
            this.allHeaders = allHeaders;
            this.endpointId = endpointId;
        }
        public JSONObject AllHeaders
        {
            get
            {
                return allHeaders;
            }
        }

        public EndpointId EndpointId
        {
            get
            {
                return endpointId;
            }
        }
    }

    /// <summary>
    /// Registered under its own Java name, so Java sees a concrete class that implements the
    /// listener and routes its calls here.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("mono/com/evvador/android/sdk/network/NetworkHeadersListenerImplementor")]
    internal sealed class INetworkHeadersListenerImplementor : Java.Lang.Object, global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener
    {

        object sender;

        /// <summary>
        /// StartCreateInstance and FinishCreateInstance split construction of the Java object
        /// around the base constructor, both using the no-argument signature. The base takes
        /// ownership of the returned local reference.
        /// </summary>
        public INetworkHeadersListenerImplementor(object sender) : base(
                 global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/evvador/android/sdk/network/NetworkHeadersListenerImplementor", "()V"),
                 global::Android.Runtime.JniHandleOwnership.TransferLocalRef) {
            global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }

        #pragma warning disable 0649
        /// <summary>
        /// Both handlers are set from outside, and either may be left null.
        /// </summary>
        public NetworkHeadersOnAttachHeadersHandler? OnAttachHeadersHandler;
        public EventHandler<SentHeadersEventArgs>? OnSentHeadersHandler;
        #pragma warning restore 0649

        #pragma warning disable 0169
        /// <summary>
        /// With no handler assigned, this returns null to Java instead of throwing. The delegate is
        /// copied to a local first, so it cannot become null between the check and the call.
        /// </summary>
        public global::Org.Json.JSONObject OnAttachHeaders(global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId)
        {
            var __h = OnAttachHeadersHandler;
            return __h != null ? __h (endpointId) : default (global::Org.Json.JSONObject);
        }

        /// <summary>
        /// Wraps the two arguments with the stored sender in a new SentHeadersEventArgs. Nothing is
        /// raised when no handler is set.
        /// </summary>
        public void OnSentHeaders(global::Org.Json.JSONObject? allHeaders, global::Com.Evvador.Android.Sdk.Network.EndpointId? endpointId) {
            var __h = OnSentHeadersHandler;
            if (__h != null)
                __h (sender, new SentHeadersEventArgs(allHeaders,endpointId));
        }
        #pragma warning restore 0169

        /// <summary>
        /// Returns true only when both handlers are null, for example after every subscriber has
        /// been removed, meaning the implementor no longer forwards anything.
        /// </summary>
        internal static bool __IsEmpty (INetworkHeadersListenerImplementor value)
        {
            return value.OnAttachHeadersHandler is null && value.OnSentHeadersHandler is null;
        }
    }
}
