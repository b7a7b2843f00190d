/*
 * Exposes a Java network-manager class to .NET through JNI, so managed code can call its methods
 * and managed subclasses can override them. Each public member packs its arguments into a stack
 * buffer and invokes the Java method through the shared peer-member table. Each static n_ method
 * is the entry point Java uses to call back into a managed override, and each Get…Handler method
 * builds that entry point's delegate once and caches it. Object arguments cross as raw handles,
 * strings become Java local references that are freed afterwards, and GC.KeepAlive holds each
 * wrapper until its call returns. Header-listener callbacks go through implementor objects held by
 * weak references, which are created and registered with Java on first use.
 */
using Android.Runtime;
using Com.Evvador.Android.Sdk.Events;
using Java.Interop;
using Org.Json;
using System;

namespace Com.Evvador.Android.Sdk.Network
{
    /// <summary>
    /// DoNotGenerateAcw = true binds this type to a Java class that already exists, so no Android
    /// callable wrapper is produced for the type itself.
    /// </summary>
    [Register ("com/evvador/android/sdk/network/NetworkManager", DoNotGenerateAcw = true)]
    public class NetworkManager : BaseNetworkManager
    {
        /// <summary>
        /// Peer-member table for the Java class. Every instance and static call below looks up its
        /// Java method here by a "name.signature" string, so each string must match the Java
        /// declaration exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/network/NetworkManager", typeof (NetworkManager));

        /// <summary>
        /// Cached callback delegates, one per overridable Java method. Each stays null until its
        /// Get…Handler method is first asked for it, and the same instance is reused after that, so
        /// the delegate handed to the runtime stays referenced.
        /// </summary>
        static Delegate? cb_getDelayFrequency;
        static Delegate? cb_getNewNamespaceARPKey;
        static Delegate? cb_addNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_;
        static Delegate? cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
        static Delegate? cb_getDomain_Lcom_evvador_android_sdk_events_EventGroup_;
        static Delegate? cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_;
        static Delegate? cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_;
        static Delegate? cb_removeNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_;
        static Delegate? cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_;
        static Delegate? cb_setI_Landroid_content_Context_J;
        static Delegate? cb_setJ_Landroid_content_Context_J;

        /// <summary>
        /// Weak references to listener implementors, one for the AttachHeaders property and one for
        /// the SentHeaders event. Because the references are weak, this manager does not keep an
        /// implementor alive by itself; once one is collected it is treated as absent and a new one
        /// is created on next use.
        /// </summary>
        WeakReference? weak_implementor_AttachHeaders;
        WeakReference? weak_implementor_AddNetworkHeadersListener;

        /// <summary>
        /// Raw JNI handle of the bound Java class, taken from the peer-member table.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the shared peer-member table to the base object machinery, which uses it for this
        /// instance's calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the same class handle as class_ref to the base object infrastructure.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports this binding's managed type, as recorded in the peer-member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle. The transfer value says whether this wrapper takes
        /// over the reference or leaves it with the caller. There is no other constructor, so
        /// instances come from handles obtained on the Java side.
        /// </summary>
        protected NetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Returns the delegate that Java's getDelayFrequency is routed to when a managed subclass
        /// overrides DelayFrequency. The delegate is created on the first request and reused
        /// afterwards.
        /// </summary>
        static Delegate GetGetDelayFrequencyHandler ()
        {
            if (cb_getDelayFrequency == null)
                cb_getDelayFrequency = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDelayFrequency);
            return cb_getDelayFrequency;
        }

        /// <summary>
        /// Java-to-managed entry point. It finds the managed wrapper for the Java object without
        /// taking ownership of the handle (DoNotTransfer) and reads DelayFrequency, so a subclass
        /// override supplies the value Java receives.
        /// </summary>
        static int n_GetDelayFrequency (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DelayFrequency;
        }

        /// <summary>
        /// The Register attribute on the getter links the Java name and signature "()I" to the
        /// handler method above.
        /// </summary>
        public override unsafe int DelayFrequency {
            [Register ("getDelayFrequency", "()I", "GetGetDelayFrequencyHandler")]
            get {
                // The method takes no arguments, so null is passed in place of an argument buffer.
                // The call goes through virtual dispatch on the Java object.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getDelayFrequency.()I", this, null);
            }
        }

        /// <summary>
        /// Returns the cached delegate through which Java's getNewNamespaceARPKey reaches a managed
        /// override.
        /// </summary>
        static Delegate GetGetNewNamespaceARPKeyHandler ()
        {
            if (cb_getNewNamespaceARPKey == null)
                cb_getNewNamespaceARPKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNewNamespaceARPKey);
            return cb_getNewNamespaceARPKey;
        }

        /// <summary>
        /// Reads the managed property and turns the result into a new Java string reference, which
        /// is what this entry point returns to Java.
        /// </summary>
        static IntPtr n_GetNewNamespaceARPKey (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.NewNamespaceARPKey);
        }

        /// <summary>
        /// Returns the Java method's string result, which may be null.
        /// </summary>
        public virtual unsafe string? NewNamespaceARPKey {
            [Register ("getNewNamespaceARPKey", "()Ljava/lang/String;", "GetGetNewNamespaceARPKeyHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNewNamespaceARPKey.()Ljava/lang/String;", this, null);
                // TransferLocalRef hands the returned local reference to GetString, which converts
                // the string and releases the reference, so nothing is left open in the JNI frame.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Returns the cached delegate used when Java calls addNetworkHeadersListener on an object
        /// whose managed type overrides AddNetworkHeadersListener.
        /// </summary>
        static Delegate GetAddNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_Handler ()
        {
            if (cb_addNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_ == null)
                cb_addNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_);
            return cb_addNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_;
        }

        /// <summary>
        /// Resolves both the target object and the listener from their handles without taking
        /// ownership, then calls the managed method. The listener wrapper is null when Java passed
        /// null.
        /// </summary>
        static void n_AddNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<INetworkHeadersListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.AddNetworkHeadersListener (listener);
        }

        /// <summary>
        /// Registers a header listener with the Java object. The AttachHeaders property and
        /// SentHeaders event call this to register their implementors.
        /// </summary>
        [Register ("addNetworkHeadersListener", "(Lcom/evvador/android/sdk/network/NetworkHeadersListener;)V", "GetAddNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_Handler")]
        public virtual unsafe void AddNetworkHeadersListener (Com.Evvador.Android.Sdk.Network.INetworkHeadersListener? listener)
        {
            try {
                // A one-slot argument buffer on the stack. A null listener is sent as a zero
                // handle; any other listener is cast to Java.Lang.Object to get its handle, so it
                // must derive from that type.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addNetworkHeadersListener.(Lcom/evvador/android/sdk/network/NetworkHeadersListener;)V", this, __args);
            } finally {
                // Keeps the listener wrapper reachable until the JNI call has returned, so its
                // handle stays valid for the whole call.
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Returns the cached delegate used when Java calls flushDBQueue on an object whose managed
        /// type overrides FlushDBQueue.
        /// </summary>
        static Delegate GetFlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler ()
        {
            if (cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ == null)
                cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_FlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_);
            return cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
        }

        /// <summary>
        /// Unpacks the context, event group and caller string from JNI handles before forwarding
        /// them to the managed method.
        /// </summary>
        static void n_FlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_eventGroup, IntPtr native_caller)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            var eventGroup = global::Java.Lang.Object.GetObject<EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer);
            // The caller string is copied out of a reference owned by the Java caller, so
            // DoNotTransfer leaves that reference for Java to release.
            var caller = JNIEnv.GetString (native_caller, JniHandleOwnership.DoNotTransfer);
            __this.FlushDBQueue (context, eventGroup, caller);
        }

        /// <summary>
        /// Forwards a flush request for one event group to the Java implementation. The caller
        /// string goes along unchanged.
        /// </summary>
        [Register ("flushDBQueue", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/String;)V", "GetFlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler")]
        public override unsafe void FlushDBQueue (global::Android.Content.Context? context, EventGroup? eventGroup, string? caller)
        {
            // The Java string is created before the try block so that the finally block can always
            // delete it, whether or not the Java method throws.
            IntPtr native_caller = JNIEnv.NewString (caller);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((Java.Lang.Object) eventGroup).Handle);
                __args [2] = new JniArgumentValue (native_caller);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("flushDBQueue.(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the local string reference first, then keeps the context and event-group
                // wrappers alive until after the call.
                JNIEnv.DeleteLocalRef (native_caller);
                GC.KeepAlive (context);
                GC.KeepAlive (eventGroup);
            }
        }

        /// <summary>
        /// Returns the cached delegate through which Java's getDomain reaches a managed override.
        /// </summary>
        static Delegate GetGetDomain_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
        {
            if (cb_getDomain_Lcom_evvador_android_sdk_events_EventGroup_ == null)
                cb_getDomain_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDomain_Lcom_evvador_android_sdk_events_EventGroup_);
            return cb_getDomain_Lcom_evvador_android_sdk_events_EventGroup_;
        }

        /// <summary>
        /// Converts the managed result into a fresh Java string reference for Java to receive.
        /// </summary>
        static IntPtr n_GetDomain_Lcom_evvador_android_sdk_events_EventGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventGroup)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var eventGroup = global::Java.Lang.Object.GetObject<EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetDomain (eventGroup));
        }

        /// <summary>
        /// Asks the Java object for the domain string of the given event group; a null group is
        /// passed on as a zero handle.
        /// </summary>
        [Register ("getDomain", "(Lcom/evvador/android/sdk/events/EventGroup;)Ljava/lang/String;", "GetGetDomain_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
        public virtual unsafe string? GetDomain (EventGroup? eventGroup)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((Java.Lang.Object) eventGroup).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDomain.(Lcom/evvador/android/sdk/events/EventGroup;)Ljava/lang/String;", this, __args);
                // Takes ownership of the returned local reference and converts it to a managed
                // string; a null Java result yields null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (eventGroup);
            }
        }

        /// <summary>
        /// Returns the cached delegate through which Java's initHandshake reaches a managed
        /// override.
        /// </summary>
        static Delegate GetInitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_Handler ()
        {
            if (cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_ == null)
                cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_);
            return cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Resolves the success callback as an IRunnable wrapper, so a managed override receives it
        /// as a Runnable it can run.
        /// </summary>
        static void n_InitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventGroup, IntPtr native_handshakeSuccessCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var eventGroup = global::Java.Lang.Object.GetObject<EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer);
            var handshakeSuccessCallback = global::Java.Lang.Object.GetObject<Java.Lang.IRunnable> (native_handshakeSuccessCallback, JniHandleOwnership.DoNotTransfer);
            __this.InitHandshake (eventGroup, handshakeSuccessCallback);
        }

        /// <summary>
        /// Starts a handshake for the event group's domain on the Java side, passing the Runnable
        /// named as the success callback. Both arguments may be null, sent as zero handles.
        /// </summary>
        [Register ("initHandshake", "(Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/Runnable;)V", "GetInitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_Handler")]
        public override unsafe void InitHandshake (EventGroup? eventGroup, Java.Lang.IRunnable? handshakeSuccessCallback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((Java.Lang.Object) eventGroup).Handle);
                __args [1] = new JniArgumentValue ((handshakeSuccessCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) handshakeSuccessCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("initHandshake.(Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/Runnable;)V", this, __args);
            } finally {
                // Both wrappers stay reachable until the call returns, because the Java method
                // receives only their raw handles.
                GC.KeepAlive (eventGroup);
                GC.KeepAlive (handshakeSuccessCallback);
            }
        }

        /// <summary>
        /// Static call with an empty connector string, so there is no handler and no managed
        /// override hook; it goes straight to the Java static method.
        /// </summary>
        [Register ("isNetworkOnline", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsNetworkOnline (global::Android.Content.Context? context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                // The Java boolean result is returned directly.
                return _members.StaticMethods.InvokeBooleanMethod ("isNetworkOnline.(Landroid/content/Context;)Z", __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Returns the cached delegate through which Java's needsHandshakeForDomain reaches a
        /// managed override.
        /// </summary>
        static Delegate GetNeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
        {
            if (cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_ == null)
                cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_NeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_);
            return cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_;
        }

        /// <summary>
        /// Returns the managed override's boolean straight to Java, with no conversion needed.
        /// </summary>
        static bool n_NeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventGroup)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var eventGroup = global::Java.Lang.Object.GetObject<EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer);
            return __this.NeedsHandshakeForDomain (eventGroup);
        }

        /// <summary>
        /// Asks the Java object whether the given event group's domain needs a handshake.
        /// </summary>
        [Register ("needsHandshakeForDomain", "(Lcom/evvador/android/sdk/events/EventGroup;)Z", "GetNeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
        public override unsafe bool NeedsHandshakeForDomain (EventGroup? eventGroup)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((Java.Lang.Object) eventGroup).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("needsHandshakeForDomain.(Lcom/evvador/android/sdk/events/EventGroup;)Z", this, __args);
            } finally {
                GC.KeepAlive (eventGroup);
            }
        }

        /// <summary>
        /// Returns the cached delegate used when Java calls removeNetworkHeadersListener on an
        /// object whose managed type overrides it.
        /// </summary>
        static Delegate GetRemoveNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_Handler ()
        {
            if (cb_removeNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_ == null)
                cb_removeNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_);
            return cb_removeNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_;
        }

        /// <summary>
        /// Resolves the target and the listener without taking ownership, then forwards to the
        /// managed RemoveNetworkHeadersListener.
        /// </summary>
        static void n_RemoveNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<INetworkHeadersListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RemoveNetworkHeadersListener (listener);
        }

        /// <summary>
        /// Unregisters a header listener on the Java side. The SentHeaders event's remove accessor
        /// uses it to unregister its implementor.
        /// </summary>
        [Register ("removeNetworkHeadersListener", "(Lcom/evvador/android/sdk/network/NetworkHeadersListener;)V", "GetRemoveNetworkHeadersListener_Lcom_evvador_android_sdk_network_NetworkHeadersListener_Handler")]
        public virtual unsafe void RemoveNetworkHeadersListener (INetworkHeadersListener? listener)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("removeNetworkHeadersListener.(Lcom/evvador/android/sdk/network/NetworkHeadersListener;)V", this, __args);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Returns the cached delegate used when Java calls sendQueue on an object whose managed
        /// type overrides SendQueue.
        /// </summary>
        static Delegate GetSendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_Handler ()
        {
            if (cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_ == null)
                cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_Z) n_SendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_);
            return cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_;
        }

        /// <summary>
        /// Unpacks all four arguments from JNI handles, converts the caller string by copy, and
        /// passes the managed override's boolean result back to Java.
        /// </summary>
        static bool n_SendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_eventGroup, IntPtr native_queue, IntPtr native_caller)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            var eventGroup = global::Java.Lang.Object.GetObject<EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer);
            var queue = global::Java.Lang.Object.GetObject<JSONArray> (native_queue, JniHandleOwnership.DoNotTransfer);
            var caller = JNIEnv.GetString (native_caller, JniHandleOwnership.DoNotTransfer);
            return __this.SendQueue (context, eventGroup, queue, caller);
        }

        /// <summary>
        /// Hands a JSONArray queue for one event group to the Java implementation and returns its
        /// boolean result.
        /// </summary>
        [Register ("sendQueue", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Lorg/json/JSONArray;Ljava/lang/String;)Z", "GetSendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_Handler")]
        public override unsafe bool SendQueue (global::Android.Content.Context? context, EventGroup? eventGroup, JSONArray? queue, string? caller)
        {
            // As in FlushDBQueue, the caller string becomes a Java local reference that the
            // finally block deletes after the call.
            IntPtr native_caller = JNIEnv.NewString (caller);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((Java.Lang.Object) eventGroup).Handle);
                __args [2] = new JniArgumentValue ((queue == null) ? IntPtr.Zero : ((Java.Lang.Object) queue).Handle);
                __args [3] = new JniArgumentValue (native_caller);
                // Slots 0 to 2 hold object handles (zero for null) and slot 3 holds the new string
                // reference, in the order of the Java signature.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("sendQueue.(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Lorg/json/JSONArray;Ljava/lang/String;)Z", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_caller);
                GC.KeepAlive (context);
                GC.KeepAlive (eventGroup);
                GC.KeepAlive (queue);
            }
        }

        /// <summary>
        /// Returns the cached delegate through which Java's setI reaches a managed override.
        /// </summary>
        static Delegate GetSetI_Landroid_content_Context_JHandler ()
        {
            if (cb_setI_Landroid_content_Context_J == null)
                cb_setI_Landroid_content_Context_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_SetI_Landroid_content_Context_J);
            return cb_setI_Landroid_content_Context_J;
        }

        /// <summary>
        /// The long argument (JNI type J) arrives by value, so only the context handle needs to be
        /// resolved to a wrapper.
        /// </summary>
        static void n_SetI_Landroid_content_Context_J (IntPtr jnienv, IntPtr native__this, IntPtr native_context, long i)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.SetI (context, i);
        }

        /// <summary>
        /// Passes a context and a 64-bit value to the Java setI method.
        /// </summary>
        [Register ("setI", "(Landroid/content/Context;J)V", "GetSetI_Landroid_content_Context_JHandler")]
        public virtual unsafe void SetI (global::Android.Content.Context? context, long i)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                // A primitive long is stored directly in the argument slot, so, unlike a string,
                // it needs no reference to create or free.
                __args [1] = new JniArgumentValue (i);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setI.(Landroid/content/Context;J)V", this, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Returns the cached delegate through which Java's setJ reaches a managed override.
        /// </summary>
        static Delegate GetSetJ_Landroid_content_Context_JHandler ()
        {
            if (cb_setJ_Landroid_content_Context_J == null)
                cb_setJ_Landroid_content_Context_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_SetJ_Landroid_content_Context_J);
            return cb_setJ_Landroid_content_Context_J;
        }

        /// <summary>
        /// Mirrors n_SetI: the context handle is resolved and the long is forwarded unchanged.
        /// </summary>
        static void n_SetJ_Landroid_content_Context_J (IntPtr jnienv, IntPtr native__this, IntPtr native_context, long j)
        {
            var __this = global::Java.Lang.Object.GetObject<NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.SetJ (context, j);
        }

        /// <summary>
        /// Passes a context and a 64-bit value to the Java setJ method, marshalled the same way as
        /// SetI.
        /// </summary>
        [Register ("setJ", "(Landroid/content/Context;J)V", "GetSetJ_Landroid_content_Context_JHandler")]
        public virtual unsafe void SetJ (global::Android.Content.Context? context, long j)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (j);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setJ.(Landroid/content/Context;J)V", this, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Returns the implementor behind AttachHeaders, or null if none was stored or it has been
        /// collected.
        /// </summary>
        INetworkHeadersListenerImplementor? ImplAttachHeaders {
            get {
                if (weak_implementor_AttachHeaders == null || !weak_implementor_AttachHeaders.IsAlive)
                    return null;
                // The `as` cast also covers a target that was collected after the IsAlive check,
                // since it yields null in that case too.
                return weak_implementor_AttachHeaders.Target as INetworkHeadersListenerImplementor;
            }
            // Each assignment replaces the weak reference; the true argument asks the reference to
            // track the object through resurrection.
            set { weak_implementor_AttachHeaders = new WeakReference (value, true); }
        }

        /// <summary>
        /// Property-style access to the listener's attach-headers callback. The getter returns the
        /// handler on the current implementor, or null if there is none.
        /// </summary>
        public NetworkHeadersOnAttachHeadersHandler AttachHeaders
        {
            get
            {
                var value = ImplAttachHeaders; return value != null ? value.OnAttachHeadersHandler : null;
            }
            set
            {
                // On the first assignment there is no live implementor, so one is created, stored
                // weakly and registered with Java. Later assignments only replace its handler. For
                // example, setting handler A and then handler B registers one implementor, which
                // ends up holding B. Setting null keeps the implementor registered, with a null
                // handler.
                var h = ImplAttachHeaders;
                if (h == null)
                {
                    h = new INetworkHeadersListenerImplementor(this);
                    ImplAttachHeaders = h;
                    // Registration happens before the handler is assigned, so an attach-headers
                    // callback that arrives in between finds no handler.
                    AddNetworkHeadersListener (h);
                }
                h.OnAttachHeadersHandler = value;
            }
        }

        /// <summary>
        /// Event-style access to the listener's sent-headers callback. It uses a weak reference
        /// separate from the one behind AttachHeaders, so using both registers two implementors
        /// with the Java object.
        /// </summary>
        public event EventHandler<SentHeadersEventArgs> SentHeaders {
            add {
                // Reuses the live implementor in the weak reference, or creates one with the
                // factory below and registers it through AddNetworkHeadersListener, then adds the
                // handler to it.
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener, global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListenerImplementor>(
                        ref weak_implementor_AddNetworkHeadersListener,
                        __CreateINetworkHeadersListenerImplementor,
                        AddNetworkHeadersListener,
                        (h) => h.OnSentHeadersHandler += value);
            }
            // Removes the handler. When the implementor's __IsEmpty check reports that no handlers
            // remain, it is unregistered through RemoveNetworkHeadersListener and the weak
            // reference is cleared.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListener, global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListenerImplementor>(
                        ref weak_implementor_AddNetworkHeadersListener,
                        global::Com.Evvador.Android.Sdk.Network.INetworkHeadersListenerImplementor.__IsEmpty,
                        RemoveNetworkHeadersListener,
                        (h) => h.OnSentHeadersHandler -= value);
            }
        }

        /// <summary>
        /// Factory passed to EventHelper. Each implementor is created with this manager as its
        /// constructor argument.
        /// </summary>
        private INetworkHeadersListenerImplementor __CreateINetworkHeadersListenerImplementor() {
            return new INetworkHeadersListenerImplementor(this);
        }
    }
}
