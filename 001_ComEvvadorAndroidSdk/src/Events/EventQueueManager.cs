/*
 * Exposes a Java event queue manager class to managed code through JNI, so every member here
 * forwards to the Java object and none holds queue logic of its own. A call from C# packs its
 * arguments into a stack-allocated JNI argument array and invokes the Java method by its
 * name-plus-signature key through the shared _members table. GC.KeepAlive keeps the managed
 * arguments reachable until that call returns. The reverse path runs through the static n_
 * callbacks. When Java calls one of these methods on an object whose managed type overrides it,
 * the runtime asks the connector named in the Register attribute for a cached delegate; that
 * delegate looks up the managed peer and calls the matching member. The only managed-side state is
 * the per-method delegate caches and the peer-member table.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Login;
using Java.Interop;
using Java.Lang;
using Java.Util.Concurrent;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Events {
    /// <summary>
    /// Maps this type to the Java class with the given JNI name. DoNotGenerateAcw tells the build
    /// not to create a Java wrapper class for it, because it mirrors a Java class that already
    /// exists.
    /// </summary>
    [Register ("com/evvador/android/sdk/events/EventQueueManager", DoNotGenerateAcw=true)]
    public class EventQueueManager : global::Com.Evvador.Android.Sdk.Events.BaseEventQueueManager, global::Com.Evvador.Android.Sdk.IFailureFlushListener {
        /// <summary>
        /// Cached delegate for the getLoginInfoProvider callback; it stays null until the connector
        /// below first runs and is reused after that.
        /// </summary>
        static Delegate? cb_getLoginInfoProvider;

        /// <summary>
        /// Connector named in the getter's Register attribute. The runtime calls it when
        /// registering native methods for a managed subclass, and it returns the same delegate on
        /// every later call.
        /// </summary>
        static Delegate GetGetLoginInfoProviderHandler ()
        {
            if (cb_getLoginInfoProvider is null) {
                // CreateDelegate wraps n_GetLoginInfoProvider so that a managed exception thrown
                // inside the callback goes through the runtime's exception handling at the JNI
                // boundary instead of unwinding straight into Java frames.
                cb_getLoginInfoProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLoginInfoProvider)!;
            }
            return cb_getLoginInfoProvider;
        }

        /// <summary>
        /// Entry point when Java calls getLoginInfoProvider on an object whose managed type
        /// overrides LoginInfoProvider. It finds the managed peer for native__this, reads the
        /// property, and returns the result as a new local reference that the Java caller owns. A
        /// null property yields a zero handle, which Java sees as null.
        /// </summary>
        static nint n_GetLoginInfoProvider (nint jnienv, nint native__this)
        {
            // DoNotTransfer leaves the incoming receiver reference with the Java caller, which
            // frees it when the native call returns; deleting it here would invalidate it for
            // Java.
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LoginInfoProvider);
        }

        /// <summary>
        /// Cached delegate for the setLoginInfoProvider callback, filled lazily by the connector
        /// below.
        /// </summary>
        static Delegate? cb_setLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_;

        /// <summary>
        /// Connector for the setter's Register attribute; it follows the same
        /// create-once-then-reuse pattern as the getter connector.
        /// </summary>
        static Delegate GetSetLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_Handler ()
        {
            if (cb_setLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_ is null) {
                cb_setLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_)!;
            }
            return cb_setLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_;
        }

        /// <summary>
        /// Java-to-managed path for setLoginInfoProvider. Both the receiver and the argument are
        /// wrapped without taking ownership, then the managed property setter runs, which for a
        /// subclass may be an override.
        /// </summary>
        static void n_SetLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_ (nint jnienv, nint native__this, nint native_loginInfoProvider)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero native_loginInfoProvider handle becomes a null managed value and is passed on
            // to the setter unchanged.
            global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider? loginInfoProvider = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (native_loginInfoProvider, JniHandleOwnership.DoNotTransfer);
            __this.LoginInfoProvider = loginInfoProvider;
        }

        /// <summary>
        /// The property is backed entirely by the Java getter and setter and stores nothing on the
        /// managed side, so each read crosses JNI and returns whatever the Java object holds at
        /// that moment.
        /// </summary>
        public unsafe virtual global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider? LoginInfoProvider {
            [Register ("getLoginInfoProvider", "()Lcom/evvador/android/sdk/login/LoginInfoProvider;", "GetGetLoginInfoProviderHandler")]
            get {
                // The method key is the Java name, a dot, then the JNI signature. _members uses it
                // to find and cache the method ID, so it must match the Java declaration exactly.
                const string __id = "getLoginInfoProvider.()Lcom/evvador/android/sdk/login/LoginInfoProvider;";
                // Passing null for the argument pointer is valid because getLoginInfoProvider
                // takes no parameters. __rm holds a local reference to the returned Java object.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef hands that local reference to the wrapper lookup, which
                // releases it. A Java null comes back as a null managed value.
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setLoginInfoProvider", "(Lcom/evvador/android/sdk/login/LoginInfoProvider;)V", "GetSetLoginInfoProvider_Lcom_evvador_android_sdk_login_LoginInfoProvider_Handler")]
            set {
                const string __id = "setLoginInfoProvider.(Lcom/evvador/android/sdk/login/LoginInfoProvider;)V";
                try {
                    // One slot matches the single parameter in the JNI signature. stackalloc puts
                    // the array on the stack, so it lasts only for this call and needs no freeing.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, which Java receives as null. Otherwise
                    // the peer's existing handle is passed and no new reference is created.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the managed wrapper reachable until the Java call returns, so its
                    // handle, already copied into the argument slot, cannot be released by
                    // finalization while Java is still using it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getNow callback.
        /// </summary>
        static Delegate? cb_getNow;

        /// <summary>
        /// Connector for the Now getter; it creates the delegate on first request and returns the
        /// cached one afterwards.
        /// </summary>
        static Delegate GetGetNowHandler ()
        {
            if (cb_getNow is null) {
                cb_getNow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNow)!;
            }
            return cb_getNow;
        }

        /// <summary>
        /// Java-to-managed path for getNow. The int result crosses JNI by value, so the return
        /// needs no reference handling.
        /// </summary>
        static int n_GetNow (nint jnienv, nint native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Now;
        }

        /// <summary>
        /// Read-only, because only getNow is registered; neither side of the boundary has a setter.
        /// </summary>
        public unsafe virtual int Now {
            [Register ("getNow", "()I", "GetGetNowHandler")]
            get {
                // Signature "()I" means no parameters and a Java int result, which maps to a
                // 32-bit C# int.
                const string __id = "getNow.()I";
                // The try/finally has nothing to release, since no reference arguments are passed.
                try {
                    return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for addToQueue callbacks.
        /// </summary>
        static Delegate? cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I;

        /// <summary>
        /// Connector named by AddToQueue's Register attribute; it creates the delegate once and
        /// reuses it.
        /// </summary>
        static Delegate GetAddToQueue_Landroid_content_Context_Lorg_json_JSONObject_IHandler ()
        {
            if (cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I is null) {
                cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_AddToQueue_Landroid_content_Context_Lorg_json_JSONObject_I)!;
            }
            return cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I;
        }

        /// <summary>
        /// Called from Java when addToQueue runs on an object with a managed override. The context
        /// and JSON event are wrapped without taking their references, the int event type passes
        /// through unchanged, and the managed AddToQueue is invoked.
        /// </summary>
        static void n_AddToQueue_Landroid_content_Context_Lorg_json_JSONObject_I (nint jnienv, nint native__this, nint native_context, nint native_e, int eventType)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject? e = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_e, JniHandleOwnership.DoNotTransfer);
            __this.AddToQueue (context, e, eventType);
        }

        /// <summary>
        /// Overrides the base queue manager's AddToQueue. The Register attribute ties it to Java's
        /// addToQueue(Context, JSONObject, int), so Java calls can reach a managed override.
        /// </summary>
        [Register ("addToQueue", "(Landroid/content/Context;Lorg/json/JSONObject;I)V", "GetAddToQueue_Landroid_content_Context_Lorg_json_JSONObject_IHandler")]
        public unsafe override void AddToQueue (global::Android.Content.Context? context, global::Org.Json.JSONObject? e, int eventType)
        {
            const string __id = "addToQueue.(Landroid/content/Context;Lorg/json/JSONObject;I)V";
            try {
                // Three slots follow the order of the JNI signature. For a call with eventType 5,
                // slot 0 holds the context handle, slot 1 the JSON object handle and slot 2 the
                // int 5. Reordering the slots would send arguments of the wrong type to Java.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                __args [2] = new JniArgumentValue (eventType);
                // When this object's type is exactly EventQueueManager, InvokeVirtualVoidMethod
                // uses virtual dispatch. For a managed subclass it makes a non-virtual call to the
                // Java implementation, so a subclass override that calls base does not loop back
                // into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Both reference arguments stay reachable until the call returns; the int needs no
                // such guard.
                GC.KeepAlive (context);
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Cached delegate for the failureFlush callback.
        /// </summary>
        static Delegate? cb_failureFlush_Landroid_content_Context_;

        /// <summary>
        /// Connector for FailureFlush's Register attribute.
        /// </summary>
        static Delegate GetFailureFlush_Landroid_content_Context_Handler ()
        {
            if (cb_failureFlush_Landroid_content_Context_ is null) {
                cb_failureFlush_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FailureFlush_Landroid_content_Context_)!;
            }
            return cb_failureFlush_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed path for failureFlush. The Context wrapper is obtained without taking
        /// ownership of Java's local reference.
        /// </summary>
        static void n_FailureFlush_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.FailureFlush (context);
        }

        /// <summary>
        /// Declared virtual, so a managed subclass can override it and still be reached from Java's
        /// failureFlush(Context).
        /// </summary>
        [Register ("failureFlush", "(Landroid/content/Context;)V", "GetFailureFlush_Landroid_content_Context_Handler")]
        public unsafe virtual void FailureFlush (global::Android.Content.Context? context)
        {
            const string __id = "failureFlush.(Landroid/content/Context;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // The context stays reachable until Java's failureFlush returns.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for the parameterless flush callback.
        /// </summary>
        static Delegate? cb_flush;

        /// <summary>
        /// Connector for Flush.
        /// </summary>
        static Delegate GetFlushHandler ()
        {
            if (cb_flush is null) {
                cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Flush)!;
            }
            return cb_flush;
        }

        /// <summary>
        /// Java-to-managed path for flush. Only the receiver needs wrapping, since the method takes
        /// no arguments.
        /// </summary>
        static void n_Flush (nint jnienv, nint native__this)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Flush ();
        }

        /// <summary>
        /// Overrides the base Flush and forwards to Java's flush() without an argument array.
        /// </summary>
        [Register ("flush", "()V", "GetFlushHandler")]
        public unsafe override void Flush ()
        {
            const string __id = "flush.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for flushQueueAsync callbacks.
        /// </summary>
        static Delegate? cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;

        /// <summary>
        /// Connector for FlushQueueAsync.
        /// </summary>
        static Delegate GetFlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
        {
            if (cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ is null) {
                cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_)!;
            }
            return cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;
        }

        /// <summary>
        /// Java-to-managed path for flushQueueAsync. Both the context and the event group are
        /// wrapped without taking ownership.
        /// </summary>
        static void n_FlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ (nint jnienv, nint native__this, nint native_context, nint native_eventGroup)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            // The ! operator only affects compile-time nullability; a null event group from Java
            // still arrives as null.
            global::Com.Evvador.Android.Sdk.Events.EventGroup eventGroup = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer)!;
            __this.FlushQueueAsync (context, eventGroup);
        }

        /// <summary>
        /// The managed call returns when the Java method returns; this wrapper adds no threading of
        /// its own.
        /// </summary>
        [Register ("flushQueueAsync", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;)V", "GetFlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
        public unsafe override void FlushQueueAsync (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Events.EventGroup? eventGroup)
        {
            const string __id = "flushQueueAsync.(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;)V";
            try {
                // Two slots, context then event group, matching the signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventGroup).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (eventGroup);
            }
        }

        /// <summary>
        /// Cached delegate for the two-argument flushQueueSync overload.
        /// </summary>
        static Delegate? cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;

        /// <summary>
        /// Connector for the two-argument FlushQueueSync.
        /// </summary>
        static Delegate GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
        {
            if (cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ is null) {
                cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_)!;
            }
            return cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;
        }

        /// <summary>
        /// Java-to-managed path for the two-argument flushQueueSync.
        /// </summary>
        static void n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ (nint jnienv, nint native__this, nint native_context, nint native_eventGroup)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Com.Evvador.Android.Sdk.Events.EventGroup eventGroup = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer)!;
            __this.FlushQueueSync (context, eventGroup);
        }

        /// <summary>
        /// One of two FlushQueueSync overloads. Both map to the Java name flushQueueSync and differ
        /// only in their JNI signatures, which is why the __id strings and connector names carry
        /// the full parameter list.
        /// </summary>
        [Register ("flushQueueSync", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;)V", "GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
        public unsafe override void FlushQueueSync (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Events.EventGroup? eventGroup)
        {
            // This key differs from the three-argument overload's key only in the signature part,
            // so each overload resolves to its own method ID.
            const string __id = "flushQueueSync.(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventGroup).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (eventGroup);
            }
        }

        /// <summary>
        /// Cached delegate for the three-argument flushQueueSync overload, which also takes a
        /// caller string.
        /// </summary>
        static Delegate? cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;

        /// <summary>
        /// Connector for the three-argument FlushQueueSync.
        /// </summary>
        static Delegate GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler ()
        {
            if (cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ is null) {
                cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_)!;
            }
            return cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for the overload with a caller string. The string handle is
        /// converted to a managed string before the call.
        /// </summary>
        static void n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_context, nint native_eventGroup, nint native_caller)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Com.Evvador.Android.Sdk.Events.EventGroup eventGroup = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer)!;
            // GetString copies the Java string's characters into a new managed string and leaves
            // the Java reference with the caller. A null handle gives null, and the ! does not
            // change that value.
            string? caller = JNIEnv.GetString (native_caller, JniHandleOwnership.DoNotTransfer);
            __this.FlushQueueSync (context, eventGroup, caller!);
        }

        /// <summary>
        /// Unlike the other wrappers, this overload must create a Java object for an argument,
        /// because a managed string has no Java handle of its own.
        /// </summary>
        [Register ("flushQueueSync", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/String;)V", "GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler")]
        public unsafe override void FlushQueueSync (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Events.EventGroup? eventGroup, string caller)
        {
            const string __id = "flushQueueSync.(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/String;)V";
            // NewString creates a Java string local reference owned by this method. It is made
            // before the try, so the finally only deletes a reference that exists.
            IntPtr native_caller = JNIEnv.NewString (caller);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventGroup).Handle);
                __args [2] = new JniArgumentValue (native_caller);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Deletes the string's local reference after the call. Without this, each call
                // would hold one more local reference in the current JNI frame until that frame
                // ends, and many calls could fill the local reference table.
                JNIEnv.DeleteLocalRef (native_caller);
                // The string needs no KeepAlive because its lifetime is handled by the explicit
                // delete above; the two wrapped objects do.
                GC.KeepAlive (context);
                GC.KeepAlive (eventGroup);
            }
        }

        /// <summary>
        /// Cached delegate for processEvent.
        /// </summary>
        static Delegate? cb_processEvent_Landroid_content_Context_Lorg_json_JSONObject_I;

        /// <summary>
        /// Connector for ProcessEvent.
        /// </summary>
        static Delegate GetProcessEvent_Landroid_content_Context_Lorg_json_JSONObject_IHandler ()
        {
            if (cb_processEvent_Landroid_content_Context_Lorg_json_JSONObject_I is null) {
                cb_processEvent_Landroid_content_Context_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_ProcessEvent_Landroid_content_Context_Lorg_json_JSONObject_I)!;
            }
            return cb_processEvent_Landroid_content_Context_Lorg_json_JSONObject_I;
        }

        /// <summary>
        /// Java-to-managed path for processEvent, with the same argument shape as addToQueue:
        /// context, JSON event and int type.
        /// </summary>
        static void n_ProcessEvent_Landroid_content_Context_Lorg_json_JSONObject_I (nint jnienv, nint native__this, nint native_context, nint native_e, int eventType)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject? e = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_e, JniHandleOwnership.DoNotTransfer);
            __this.ProcessEvent (context, e, eventType);
        }

        /// <summary>
        /// Virtual entry to Java's processEvent. It shares AddToQueue's (Context, JSONObject, int)
        /// signature but is a separate Java method with its own method ID.
        /// </summary>
        [Register ("processEvent", "(Landroid/content/Context;Lorg/json/JSONObject;I)V", "GetProcessEvent_Landroid_content_Context_Lorg_json_JSONObject_IHandler")]
        public unsafe virtual void ProcessEvent (global::Android.Content.Context? context, global::Org.Json.JSONObject? e, int eventType)
        {
            const string __id = "processEvent.(Landroid/content/Context;Lorg/json/JSONObject;I)V";
            try {
                // Slots 0 to 2 follow the signature order, and the int goes in by value.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                __args [2] = new JniArgumentValue (eventType);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Cached delegate for processPushNotificationViewedEvent.
        /// </summary>
        static Delegate? cb_processPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_;

        /// <summary>
        /// Connector for ProcessPushNotificationViewedEvent.
        /// </summary>
        static Delegate GetProcessPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_Handler ()
        {
            if (cb_processPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_ is null) {
                cb_processPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ProcessPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_)!;
            }
            return cb_processPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Java-to-managed path. The context and JSON object are wrapped without taking ownership
        /// before the managed method runs.
        /// </summary>
        static void n_ProcessPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_ (nint jnienv, nint native__this, nint native_context, nint native_e)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject? e = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_e, JniHandleOwnership.DoNotTransfer);
            __this.ProcessPushNotificationViewedEvent (context, e);
        }

        /// <summary>
        /// Virtual entry to Java's processPushNotificationViewedEvent(Context, JSONObject); unlike
        /// ProcessEvent, it takes no event-type int.
        /// </summary>
        [Register ("processPushNotificationViewedEvent", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "GetProcessPushNotificationViewedEvent_Landroid_content_Context_Lorg_json_JSONObject_Handler")]
        public unsafe virtual void ProcessPushNotificationViewedEvent (global::Android.Content.Context? context, global::Org.Json.JSONObject? e)
        {
            const string __id = "processPushNotificationViewedEvent.(Landroid/content/Context;Lorg/json/JSONObject;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Cached delegate for pushBasicProfile.
        /// </summary>
        static Delegate? cb_pushBasicProfile_Lorg_json_JSONObject_Z;

        /// <summary>
        /// Connector for PushBasicProfile.
        /// </summary>
        static Delegate GetPushBasicProfile_Lorg_json_JSONObject_ZHandler ()
        {
            if (cb_pushBasicProfile_Lorg_json_JSONObject_Z is null) {
                cb_pushBasicProfile_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_PushBasicProfile_Lorg_json_JSONObject_Z)!;
            }
            return cb_pushBasicProfile_Lorg_json_JSONObject_Z;
        }

        /// <summary>
        /// Java-to-managed path for pushBasicProfile. The Java boolean arrives as a C# bool and is
        /// passed straight through.
        /// </summary>
        static void n_PushBasicProfile_Lorg_json_JSONObject_Z (nint jnienv, nint native__this, nint native_baseProfile, bool removeFromSharedPrefs)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject? baseProfile = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_baseProfile, JniHandleOwnership.DoNotTransfer);
            __this.PushBasicProfile (baseProfile, removeFromSharedPrefs);
        }

        /// <summary>
        /// Overrides the base PushBasicProfile and forwards both the JSON profile and the flag to
        /// Java.
        /// </summary>
        [Register ("pushBasicProfile", "(Lorg/json/JSONObject;Z)V", "GetPushBasicProfile_Lorg_json_JSONObject_ZHandler")]
        public unsafe override void PushBasicProfile (global::Org.Json.JSONObject? baseProfile, bool removeFromSharedPrefs)
        {
            const string __id = "pushBasicProfile.(Lorg/json/JSONObject;Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((baseProfile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseProfile).Handle);
                // The bool is sent as a JNI boolean, matching the Z in the signature.
                __args [1] = new JniArgumentValue (removeFromSharedPrefs);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Only baseProfile needs KeepAlive; the bool is copied into its slot by value.
                GC.KeepAlive (baseProfile);
            }
        }

        /// <summary>
        /// Cached delegate for pushInitialEventsAsync.
        /// </summary>
        static Delegate? cb_pushInitialEventsAsync;

        /// <summary>
        /// Connector for PushInitialEventsAsync.
        /// </summary>
        static Delegate GetPushInitialEventsAsyncHandler ()
        {
            if (cb_pushInitialEventsAsync is null) {
                cb_pushInitialEventsAsync = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PushInitialEventsAsync)!;
            }
            return cb_pushInitialEventsAsync;
        }

        /// <summary>
        /// Java-to-managed path for pushInitialEventsAsync, which has no arguments besides the
        /// receiver.
        /// </summary>
        static void n_PushInitialEventsAsync (nint jnienv, nint native__this)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PushInitialEventsAsync ();
        }

        /// <summary>
        /// Overrides the base PushInitialEventsAsync and forwards to Java without an argument
        /// array.
        /// </summary>
        [Register ("pushInitialEventsAsync", "()V", "GetPushInitialEventsAsyncHandler")]
        public unsafe override void PushInitialEventsAsync ()
        {
            const string __id = "pushInitialEventsAsync.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for queueEvent. Apart from getLoginInfoProvider, this is the only
        /// callback here that returns an object handle to Java.
        /// </summary>
        static Delegate? cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I;

        /// <summary>
        /// Connector for QueueEvent.
        /// </summary>
        static Delegate GetQueueEvent_Landroid_content_Context_Lorg_json_JSONObject_IHandler ()
        {
            if (cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I is null) {
                cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_QueueEvent_Landroid_content_Context_Lorg_json_JSONObject_I)!;
            }
            return cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I;
        }

        /// <summary>
        /// Java-to-managed path for queueEvent. It runs the managed QueueEvent and turns the
        /// returned future into a new local reference for Java to own; a null future becomes a zero
        /// handle.
        /// </summary>
        static nint n_QueueEvent_Landroid_content_Context_Lorg_json_JSONObject_I (nint jnienv, nint native__this, nint native_context, nint native_e, int eventType)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject? e = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_e, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.QueueEvent (context, e, eventType));
        }

        /// <summary>
        /// Overrides the base QueueEvent. The Java method returns a java.util.concurrent.Future,
        /// exposed here as the IFuture interface.
        /// </summary>
        [Register ("queueEvent", "(Landroid/content/Context;Lorg/json/JSONObject;I)Ljava/util/concurrent/Future;", "GetQueueEvent_Landroid_content_Context_Lorg_json_JSONObject_IHandler")]
        public unsafe override global::Java.Util.Concurrent.IFuture? QueueEvent (global::Android.Content.Context? context, global::Org.Json.JSONObject? e, int eventType)
        {
            const string __id = "queueEvent.(Landroid/content/Context;Lorg/json/JSONObject;I)Ljava/util/concurrent/Future;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                __args [2] = new JniArgumentValue (eventType);
                // Unlike the void wrappers, this uses the object-returning invoke, so __rm is a
                // local reference that has to be released.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef lets the wrapper lookup take and release that reference. The
                // result is an interface wrapper over whatever Java Future object was returned, or
                // null if Java returned null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Cached delegate for scheduleQueueFlush.
        /// </summary>
        static Delegate? cb_scheduleQueueFlush_Landroid_content_Context_;

        /// <summary>
        /// Connector for ScheduleQueueFlush.
        /// </summary>
        static Delegate GetScheduleQueueFlush_Landroid_content_Context_Handler ()
        {
            if (cb_scheduleQueueFlush_Landroid_content_Context_ is null) {
                cb_scheduleQueueFlush_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ScheduleQueueFlush_Landroid_content_Context_)!;
            }
            return cb_scheduleQueueFlush_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed path for scheduleQueueFlush.
        /// </summary>
        static void n_ScheduleQueueFlush_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.ScheduleQueueFlush (context);
        }

        /// <summary>
        /// Overrides the base ScheduleQueueFlush and forwards the context to Java.
        /// </summary>
        [Register ("scheduleQueueFlush", "(Landroid/content/Context;)V", "GetScheduleQueueFlush_Landroid_content_Context_Handler")]
        public unsafe override void ScheduleQueueFlush (global::Android.Content.Context? context)
        {
            const string __id = "scheduleQueueFlush.(Landroid/content/Context;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for sendImmediately.
        /// </summary>
        static Delegate? cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_;

        /// <summary>
        /// Connector for SendImmediately.
        /// </summary>
        static Delegate GetSendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_Handler ()
        {
            if (cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_ is null) {
                cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_)!;
            }
            return cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Java-to-managed path for sendImmediately. Three references, the context, the event group
        /// and the JSON payload, are wrapped without taking ownership.
        /// </summary>
        static void n_SendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_ (nint jnienv, nint native__this, nint native_context, nint native_eventGroup, nint native_eventData)
        {
            global::Com.Evvador.Android.Sdk.Events.EventQueueManager? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Com.Evvador.Android.Sdk.Events.EventGroup eventGroup = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_eventGroup, JniHandleOwnership.DoNotTransfer)!;
            // As with eventGroup, the ! only affects compile-time nullability; a Java null stays
            // null.
            global::Org.Json.JSONObject eventData = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_eventData, JniHandleOwnership.DoNotTransfer)!;
            __this.SendImmediately (context, eventGroup, eventData);
        }

        /// <summary>
        /// Overrides the base SendImmediately and forwards context, event group and event data to
        /// Java in that order.
        /// </summary>
        [Register ("sendImmediately", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Lorg/json/JSONObject;)V", "GetSendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_Handler")]
        public unsafe override void SendImmediately (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.Events.EventGroup? eventGroup, global::Org.Json.JSONObject? eventData)
        {
            const string __id = "sendImmediately.(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Lorg/json/JSONObject;)V";
            try {
                // Each null argument becomes IntPtr.Zero in its own slot. For example, a null
                // eventData sends Java null in slot 2 while slots 0 and 1 carry real handles.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((eventGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventGroup).Handle);
                __args [2] = new JniArgumentValue ((eventData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventData).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // All three reference arguments stay reachable through the call.
                GC.KeepAlive (context);
                GC.KeepAlive (eventGroup);
                GC.KeepAlive (eventData);
            }
        }

        /// <summary>
        /// Per-class table that resolves and caches Java method IDs by their __id keys and holds
        /// the Java class reference. Every wrapper method above goes through it. As a static
        /// readonly field, it is set up before any member of this class can use it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/events/EventQueueManager", typeof (EventQueueManager));

        /// <summary>
        /// Raw JNI handle of the Java class, read from _members on each access rather than stored
        /// separately.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The only constructor here. It wraps an existing Java instance given its handle, and
        /// transfer says whether this wrapper takes over that reference or leaves it with the
        /// caller.
        /// </summary>
        protected EventQueueManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>
        /// Hidden from the debugger and editor listings; it reports this class's managed peer type
        /// to the base Java.Lang.Object machinery.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Reports the same Java class handle that class_ref returns, so the base machinery works
        /// against this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override unsafe global::System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Exposes _members so that members resolved through the base machinery use this class's
        /// table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
    }
}
