/*
 * Exposes a Java inbox controller to managed code. Each managed member packs its arguments as JNI
 * values and calls the Java method with the same signature through one shared peer-member table.
 * It then turns the Java result back into managed objects. Calls also run from Java to managed
 * code: each member has a lazily cached static delegate, handed out by the connector method named
 * in its Register attribute. That delegate finds the managed peer of the Java object and calls the
 * virtual managed member, so an override in a managed subclass answers calls made from Java.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;
using Java.Util;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Inbox
{
    /// <summary>
    /// Provides core public functionality for the EvvaDor Inbox.
    /// </summary> 
    [Register("com/evvador/android/sdk/inbox/CTInboxController", DoNotGenerateAcw = true)]
    public class CTInboxController : Java.Lang.Object
    {
        /// <summary>
        /// Ties every member to the Java class by its JNI name. Each constructor and method call
        /// below looks up and caches its Java method ID through this one table, so the string must
        /// match the Java class name exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inbox/CTInboxController", typeof(CTInboxController));

        /// <summary>
        /// JNI reference to the Java class object, read from the peer table instead of being looked
        /// up again.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this binding stands for, so the runtime can tell a plain wrapper from a
        /// managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Lets the runtime wrap a Java object that already exists; transfer says whether this
        /// wrapper takes over the passed reference or leaves it with the caller.
        /// </summary>
        protected CTInboxController(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java controller from the six arguments; null managed objects reach Java as
        /// null references, and a null guid becomes a null Java string.
        /// </summary>
        [Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Ljava/lang/String;Ljava/lang/Object;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/BaseCallbackManager;Z)V", "")]
        public unsafe CTInboxController (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, string? guid, global::Java.Lang.Object? adapter, global::Com.Evvador.Android.Sdk.CTLockManager? ctLockManager, global::Com.Evvador.Android.Sdk.BaseCallbackManager? callbackManager, bool videoSupported) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor; the six argument slots filled below must
            // follow its order and types, with the bool last as Z.
            const string __id = "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Ljava/lang/String;Ljava/lang/Object;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/BaseCallbackManager;Z)V";

            // The base constructor is given no handle, so Handle is non-zero here only if this
            // instance was already bound to a Java object; in that case the existing object is
            // kept and no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // New local reference to a Java copy of guid; the finally block deletes it whether the
            // construction succeeds or throws.
            IntPtr native_guid = JNIEnv.NewString (guid);
            try {
                // Argument slots live on the stack for this call only, indexed in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : config.Handle);
                __args [1] = new JniArgumentValue (native_guid);
                __args [2] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : adapter.Handle);
                __args [3] = new JniArgumentValue ((ctLockManager == null) ? IntPtr.Zero : ctLockManager.Handle);
                __args [4] = new JniArgumentValue ((callbackManager == null) ? IntPtr.Zero : callbackManager.Handle);
                __args [5] = new JniArgumentValue (videoSupported);
                // Start allocates the Java object, SetHandle attaches it to this wrapper, and
                // Finish completes construction with the same arguments; because the handle is set
                // between the two steps, Java callbacks during construction already find this
                // managed peer.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                // TransferLocalRef hands the local reference to the wrapper, which keeps its own
                // reference from then on.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_guid);
                // Keeps the managed argument wrappers reachable until the Java call has returned,
                // so a finalizer cannot release a handle the call still uses.
                GC.KeepAlive (config);
                GC.KeepAlive (adapter);
                GC.KeepAlive (ctLockManager);
                GC.KeepAlive (callbackManager);
            }
        }

        /// <summary>
        /// Native callback for getMessages, built on first request and reused after that.
        /// </summary>
        static Delegate? cb_getMessages;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the getter's Register attribute; the runtime asks it for the callback
        /// to register when a managed subclass overrides Messages.
        /// </summary>
        static Delegate GetGetMessagesHandler()
        {
            if (cb_getMessages == null)
                cb_getMessages = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMessages);
            return cb_getMessages;
        }

        /// <summary>
        /// Runs when Java calls getMessages on an overriding subclass: it finds the managed peer
        /// for native__this without taking over the reference, reads the virtual Messages, and
        /// returns the list as a new local reference for Java to own.
        /// </summary>
        static IntPtr n_GetMessages(IntPtr jnienv, IntPtr native__this)
        {
            return JavaList<CTMessageDAO>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Messages!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Every read calls Java getMessages again, and nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>? Messages
        {
            [Register("getMessages", "()Ljava/util/ArrayList;", "GetGetMessagesHandler")]
            get
            {
                const string __id = "getMessages.()Ljava/util/ArrayList;";
                try {
                    // Called virtually, so an override in a Java subclass of the controller is the
                    // one that runs.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned ArrayList as a managed IList and takes over its local
                    // reference.
                    return JavaList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate? cb_getUnreadMessages;
#pragma warning disable 0169
        /// <summary>
        /// Connector for UnreadMessages overrides, built the same way as the getMessages connector.
        /// </summary>
        static Delegate GetGetUnreadMessagesHandler()
        {
            if (cb_getUnreadMessages == null)
                cb_getUnreadMessages = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUnreadMessages);
            return cb_getUnreadMessages;
        }

        static IntPtr n_GetUnreadMessages(IntPtr jnienv, IntPtr native__this)
        {
            // Same path as n_GetMessages, but it reads UnreadMessages.
            return JavaList<CTMessageDAO>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnreadMessages!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as Messages: each read calls Java getUnreadMessages.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>? UnreadMessages
        {
            [Register("getUnreadMessages", "()Ljava/util/ArrayList;", "GetGetUnreadMessagesHandler")]
            get
            {
                const string __id = "getUnreadMessages.()Ljava/util/ArrayList;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JavaList<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate? cb_count;
#pragma warning disable 0169
        static Delegate GetCountHandler()
        {
            if (cb_count == null)
                cb_count = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_Count);
            return cb_count;
        }

        /// <summary>
        /// Called from Java on an overriding subclass; it returns the managed Count directly,
        /// because an int needs no conversion.
        /// </summary>
        static int n_Count(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Count();
        }
#pragma warning restore 0169

        [Register("count", "()I", "GetCountHandler")]
        public virtual unsafe int Count()
        {
            const string __id = "count.()I";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        static Delegate? cb_deleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_;
#pragma warning disable 0169
        static Delegate GetDeleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_Handler()
        {
            if (cb_deleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_ == null)
                cb_deleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_DeleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_);
            return cb_deleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_;
        }

        /// <summary>
        /// Wraps the Java message without taking over its reference, then calls the virtual managed
        /// method; a null Java argument reaches the override as null, because the null-forgiving
        /// operator performs no check.
        /// </summary>
        static void n_DeleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxController __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage? message = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage>(native_message, JniHandleOwnership.DoNotTransfer);
            __this.DeleteInboxMessage(message!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards one message object to Java deleteInboxMessage.
        /// </summary>
        [Register("deleteInboxMessage", "(Lcom/evvador/android/sdk/inbox/CTInboxMessage;)V", "GetDeleteInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_Handler")]
        public virtual unsafe void DeleteInboxMessage(global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage message)
        {
            const string __id = "deleteInboxMessage.(Lcom/evvador/android/sdk/inbox/CTInboxMessage;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The cast to Java.Lang.Object gives access to the message peer's Handle; a null
                // message is sent to Java as a null reference.
                __args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps message alive until Java has finished using its handle.
                GC.KeepAlive (message);
            }
        }

        static Delegate? cb_deleteInboxMessagesForIDs_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetDeleteInboxMessagesForIDs_Ljava_util_ArrayList_Handler()
        {
            if (cb_deleteInboxMessagesForIDs_Ljava_util_ArrayList_ == null)
                cb_deleteInboxMessagesForIDs_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_DeleteInboxMessagesForIDs_Ljava_util_ArrayList_);
            return cb_deleteInboxMessagesForIDs_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Views the Java ArrayList as a managed IList of strings; DoNotTransfer leaves the
        /// reference owned by the Java caller.
        /// </summary>
        static void n_DeleteInboxMessagesForIDs_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_messageIDs)
        {
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxController __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<string>? messageIDs = JavaList<string>.FromJniHandle(native_messageIDs, JniHandleOwnership.DoNotTransfer);
            __this.DeleteInboxMessagesForIDs(messageIDs!);
        }
#pragma warning restore 0169

        [Register("deleteInboxMessagesForIDs", "(Ljava/util/ArrayList;)V", "GetDeleteInboxMessagesForIDs_Ljava_util_ArrayList_Handler")]
        public virtual unsafe void DeleteInboxMessagesForIDs(global::System.Collections.Generic.IList<string>? messageIDs)
        {
            const string __id = "deleteInboxMessagesForIDs.(Ljava/util/ArrayList;)V";
            // Converts the managed id list into a Java list local reference, which the finally
            // block deletes after the call.
            var native_messageIDs = JavaList<string>.ToLocalJniHandle (messageIDs);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_messageIDs);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_messageIDs);
                // Keeps the managed list reachable until the conversion and the call are done.
                GC.KeepAlive (messageIDs);
            }
        }

        static Delegate? cb_getMessageForId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetMessageForId_Ljava_lang_String_Handler()
        {
            if (cb_getMessageForId_Ljava_lang_String_ == null)
                cb_getMessageForId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetMessageForId_Ljava_lang_String_);
            return cb_getMessageForId_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns the Java string into a managed string, calls the virtual lookup, and hands Java a
        /// fresh local reference to the result.
        /// </summary>
        static IntPtr n_GetMessageForId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_messageId)
        {
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxController __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? messageId = JNIEnv.GetString(native_messageId, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle( __this.GetMessageForId(messageId!));
        }
#pragma warning restore 0169

        /// <summary>
        /// Looks up one message by id through Java getMessageForId; a null Java result comes back
        /// as null.
        /// </summary>
        [Register("getMessageForId", "(Ljava/lang/String;)Lcom/evvador/android/sdk/inbox/CTMessageDAO;", "GetGetMessageForId_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO? GetMessageForId(string? messageId)
        {
            const string __id = "getMessageForId.(Ljava/lang/String;)Lcom/evvador/android/sdk/inbox/CTMessageDAO;";
            // Local Java string for the id, released in finally; a null id is passed to Java as a
            // null reference.
            IntPtr native_messageId = JNIEnv.NewString (messageId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_messageId);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Finds or creates the managed wrapper for the returned object and takes over its
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_messageId);
            }
        }

        static Delegate? cb_markReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_;
#pragma warning disable 0169
        static Delegate GetMarkReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_Handler()
        {
            if (cb_markReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_ == null)
                cb_markReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_MarkReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_);
            return cb_markReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_;
        }

        /// <summary>
        /// Same callback path as deletion: wraps the message without ownership and calls the
        /// virtual MarkReadInboxMessage.
        /// </summary>
        static void n_MarkReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxController __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage? message = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage>(native_message, JniHandleOwnership.DoNotTransfer);
            __this.MarkReadInboxMessage(message!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same argument handling as DeleteInboxMessage, forwarded to Java markReadInboxMessage.
        /// </summary>
        [Register("markReadInboxMessage", "(Lcom/evvador/android/sdk/inbox/CTInboxMessage;)V", "GetMarkReadInboxMessage_Lcom_evvador_android_sdk_inbox_CTInboxMessage_Handler")]
        public virtual unsafe void MarkReadInboxMessage(global::Com.Evvador.Android.Sdk.Inbox.CTInboxMessage message)
        {
            const string __id = "markReadInboxMessage.(Lcom/evvador/android/sdk/inbox/CTInboxMessage;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (message);
            }
        }

        static Delegate? cb_markReadInboxMessagesForIDs_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetMarkReadInboxMessagesForIDs_Ljava_util_ArrayList_Handler()
        {
            if (cb_markReadInboxMessagesForIDs_Ljava_util_ArrayList_ == null)
                cb_markReadInboxMessagesForIDs_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_MarkReadInboxMessagesForIDs_Ljava_util_ArrayList_);
            return cb_markReadInboxMessagesForIDs_Ljava_util_ArrayList_;
        }

        static void n_MarkReadInboxMessagesForIDs_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_messageIDs)
        {
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxController __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java list stays owned by the caller; the managed side only views it.
            global::System.Collections.Generic.IList<string>? messageIDs = JavaList<string>.FromJniHandle(native_messageIDs, JniHandleOwnership.DoNotTransfer);
            __this.MarkReadInboxMessagesForIDs(messageIDs!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same list conversion and cleanup as DeleteInboxMessagesForIDs, forwarded to Java
        /// markReadInboxMessagesForIDs.
        /// </summary>
        [Register("markReadInboxMessagesForIDs", "(Ljava/util/ArrayList;)V", "GetMarkReadInboxMessagesForIDs_Ljava_util_ArrayList_Handler")]
        public virtual unsafe void MarkReadInboxMessagesForIDs(global::System.Collections.Generic.IList<string>? messageIDs)
        {
            const string __id = "markReadInboxMessagesForIDs.(Ljava/util/ArrayList;)V";
            var native_messageIDs = JavaList<string>.ToLocalJniHandle (messageIDs);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_messageIDs);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_messageIDs);
                GC.KeepAlive (messageIDs);
            }
        }

        static Delegate? cb_unreadCount;
#pragma warning disable 0169
        static Delegate GetUnreadCountHandler()
        {
            if (cb_unreadCount == null)
                cb_unreadCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_UnreadCount);
            return cb_unreadCount;
        }

        /// <summary>
        /// Called from Java on an overriding subclass; it returns the managed UnreadCount
        /// unchanged.
        /// </summary>
        static int n_UnreadCount(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnreadCount();
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to Java unreadCount and returns its int as is.
        /// </summary>
        [Register("unreadCount", "()I", "GetUnreadCountHandler")]
        public virtual unsafe int UnreadCount()
        {
            const string __id = "unreadCount.()I";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        static Delegate? cb_updateMessages_Lorg_json_JSONArray_;
#pragma warning disable 0169
        static Delegate GetUpdateMessages_Lorg_json_JSONArray_Handler()
        {
            if (cb_updateMessages_Lorg_json_JSONArray_ == null)
                cb_updateMessages_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_UpdateMessages_Lorg_json_JSONArray_);
            return cb_updateMessages_Lorg_json_JSONArray_;
        }

        /// <summary>
        /// Wraps the Java JSONArray without ownership, calls the virtual UpdateMessages and returns
        /// its boolean to Java unchanged.
        /// </summary>
        static bool n_UpdateMessages_Lorg_json_JSONArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_inboxMessages)
        {
            global::Com.Evvador.Android.Sdk.Inbox.CTInboxController __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Json.JSONArray? inboxMessages = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(native_inboxMessages, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.UpdateMessages(inboxMessages!);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the JSON array to Java updateMessages and returns the Java boolean; a null array
        /// is sent as a null reference.
        /// </summary>
        [Register("updateMessages", "(Lorg/json/JSONArray;)Z", "GetUpdateMessages_Lorg_json_JSONArray_Handler")]
        public virtual unsafe bool UpdateMessages(global::Org.Json.JSONArray? inboxMessages)
        {
            const string __id = "updateMessages.(Lorg/json/JSONArray;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((inboxMessages == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxMessages).Handle);
                // The Java boolean result maps directly to a C# bool.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                GC.KeepAlive (inboxMessages);
            }
        }
    }
}
