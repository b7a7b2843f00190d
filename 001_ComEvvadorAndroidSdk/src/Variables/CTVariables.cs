/*
 * Exposes a Java class to managed code, so that C# calls reach the Java object and Java calls can
 * reach managed overrides. Each public instance method packs its arguments into a stack-allocated
 * JNI argument array and invokes the Java method by name and signature through the shared _members
 * table. Each method named in a Register connector has a static getter that builds and caches a
 * delegate. The cached delegate wraps an n_ method, which turns the raw JNI handles back into
 * managed objects and calls the virtual method. Object arguments are kept alive until the JNI call
 * returns, because only their raw handles are passed across.
 */
using System;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Variables.Callbacks;
using Java.Lang;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Variables
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is emitted for this exact type, because the
    /// Java class already exists. The Java name here must stay identical to the one passed to
    /// _members, or method lookups resolve against a different class.
    /// </summary>
    [Register("com/evvador/android/sdk/variables/CTVariables", DoNotGenerateAcw = true)]
    public class CTVariables : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared by every member below: it resolves and caches the Java class and its method IDs,
        /// keyed by the "name.signature" strings held in each __id constant. The managed type is
        /// passed so the runtime can tell this class apart from managed subclasses when choosing
        /// between virtual and non-virtual calls.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/variables/CTVariables", typeof(CTVariables));

        /// <summary>
        /// Each cb_ field caches one marshaling delegate. It starts null and is filled by its
        /// Get…Handler method the first time the runtime asks for it, which happens when a managed
        /// subclass overrides the matching virtual method.
        /// </summary>
        static Delegate cb_addOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        static Delegate cb_addVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        static Delegate cb_clearUserContent;
        static Delegate cb_handleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
        static Delegate cb_handleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
        static Delegate cb_hasVarsRequestCompleted;
        static Delegate cb_init;
        static Delegate cb_removeAllOneTimeVariablesChangedCallbacks;
        static Delegate cb_removeAllVariablesChangedCallbacks;
        static Delegate cb_removeOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        static Delegate cb_removeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        static Delegate cb_setHasVarsRequestCompleted_Z;

        /// <summary>
        /// Raw JNI handle of the Java class, for other binding code in the assembly that needs the
        /// class reference directly; it reads the same value as ThresholdClass.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the Java.Lang.Object base this class's member table, so inherited JNI operations
        /// use the same class and method cache as the methods below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The base class uses this class handle together with ThresholdType when it decides how to
        /// dispatch into Java for instances of this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Compared against the runtime type of the instance during dispatch. When they differ, the
        /// instance is a managed subclass, and the call is made non-virtually so that a managed
        /// override calling the base method does not loop back into itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when it wraps a Java object that already exists; transfer says
        /// whether this wrapper takes ownership of the incoming reference.
        /// </summary>
        protected CTVariables(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance that takes a VarCache. A null varCache is sent to Java as a
        /// null reference, because its handle becomes IntPtr.Zero.
        /// </summary>
        [Register(".ctor", "(Lcom/evvador/android/sdk/variables/VarCache;)V", "")]
        public unsafe CTVariables(VarCache varCache) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/evvador/android/sdk/variables/VarCache;)V";

            // The base constructor is given IntPtr.Zero, so Handle is normally zero here. A
            // non-zero Handle means a peer is already attached, and returning stops a second Java
            // object from being created and overwriting it.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // One slot matches the single VarCache parameter in the constructor signature, and
                // stackalloc avoids a heap allocation for the argument array.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(varCache == null ? IntPtr.Zero : varCache.Handle);
                // GetType() rather than typeof(CTVariables) is passed so that, for a managed
                // subclass, the subclass's Java wrapper class is the one instantiated.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                // The handle must be attached before FinishCreateInstance runs, so that Java code
                // reaching back into managed code during construction finds this peer.
                // TransferLocalRef lets the wrapper take ownership of the local reference and
                // release it.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object that was just allocated, using the same
                // signature and arguments.
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Only varCache's raw handle went into the argument array, so without this the
                // collector could finalize it during the JNI call and invalidate that handle.
                GC.KeepAlive(varCache);
            }
        }

        /// <summary>
        /// Named as the connector in the Register attribute on AddOneTimeVariablesChangedCallback.
        /// The runtime calls it to bind the Java method to n_AddOneTimeVariablesChangedCallback…
        /// when a managed subclass overrides that method.
        /// </summary>
        static Delegate GetAddOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler()
        {
            // The delegate is created lazily and then reused, so later registrations get the same
            // instance and it is not collected while Java can still call it.
            if (cb_addOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ == null)
                cb_addOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_));
            return cb_addOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        }

        /// <summary>
        /// Entry point for calls coming from Java. It receives the JNI environment, the Java
        /// receiver and the callback reference as raw pointers.
        /// </summary>
        static void n_AddOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            // DoNotTransfer is used because these references belong to the JNI caller; the
            // wrappers must not delete them.
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<VariablesChangedCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed override runs. Calling the base method from that
            // override goes back out to Java through InvokeVirtualVoidMethod.
            __this.AddOneTimeVariablesChangedCallback(callback);
        }

        /// <summary>
        /// The signature string must exactly match the Java method's parameter and return types, or
        /// the method-ID lookup in _members fails at call time.
        /// </summary>
        [Register("addOneTimeVariablesChangedCallback", "(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V", "GetAddOneTimeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler")]
        public virtual unsafe void AddOneTimeVariablesChangedCallback(VariablesChangedCallback callback)
        {
            const string __id = "addOneTimeVariablesChangedCallback.(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null callback is sent to Java as a null reference. What the Java method does
                // with null is decided on the Java side.
                __args[0] = new global::Java.Interop.JniArgumentValue(callback == null ? IntPtr.Zero : callback.Handle);
                // Uses the Threshold properties to choose virtual dispatch for plain instances and
                // a non-virtual call for managed subclasses.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the callback wrapper reachable until Java has received its handle.
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Follows the same caching pattern as the one-time variant above, bound to
        /// n_AddVariablesChangedCallback….
        /// </summary>
        static Delegate GetAddVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler()
        {
            if (cb_addVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ == null)
                cb_addVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_));
            return cb_addVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        }

        /// <summary>
        /// Forwards a Java-initiated addVariablesChangedCallback call to the managed virtual
        /// method, after wrapping the receiver and callback handles.
        /// </summary>
        static void n_AddVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<VariablesChangedCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.AddVariablesChangedCallback(callback);
        }

        /// <summary>
        /// Same marshaling as AddOneTimeVariablesChangedCallback; only the Java method name
        /// differs.
        /// </summary>
        [Register("addVariablesChangedCallback", "(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V", "GetAddVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler")]
        public virtual unsafe void AddVariablesChangedCallback(VariablesChangedCallback callback)
        {
            const string __id = "addVariablesChangedCallback.(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(callback == null ? IntPtr.Zero : callback.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Caches the delegate for the parameterless clearUserContent, so its marshaling delegate
        /// takes only the environment and receiver pointers.
        /// </summary>
        static Delegate GetClearUserContentHandler()
        {
            if (cb_clearUserContent == null)
                cb_clearUserContent = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ClearUserContent));
            return cb_clearUserContent;
        }

        /// <summary>
        /// Resolves the managed peer for the Java receiver and forwards to ClearUserContent.
        /// </summary>
        static void n_ClearUserContent(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearUserContent();
        }

        [Register("clearUserContent", "()V", "GetClearUserContentHandler")]
        public virtual unsafe void ClearUserContent()
        {
            const string __id = "clearUserContent.()V";
            // With no parameters, null is passed in place of an argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Connector for handleVariableResponse, whose marshaling delegate carries two object
        /// references after the environment and receiver.
        /// </summary>
        static Delegate GetHandleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler()
        {
            if (cb_handleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ == null)
                cb_handleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_HandleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_));
            return cb_handleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
        }

        static void n_HandleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_fetchCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var response = global::Java.Lang.Object.GetObject<JSONObject>(native_response, JniHandleOwnership.DoNotTransfer);
            // The callback is resolved as the IFetchVariablesCallback interface, while the change
            // callbacks elsewhere are resolved as the concrete VariablesChangedCallback class.
            var fetchCallback = global::Java.Lang.Object.GetObject<IFetchVariablesCallback>(native_fetchCallback, JniHandleOwnership.DoNotTransfer);
            __this.HandleVariableResponse(response, fetchCallback);
        }

        /// <summary>
        /// Passes a JSON response object and a fetch callback to Java in one call; either may be
        /// null and is then sent as a null reference.
        /// </summary>
        [Register("handleVariableResponse", "(Lorg/json/JSONObject;Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V", "GetHandleVariableResponse_Lorg_json_JSONObject_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler")]
        public virtual unsafe void HandleVariableResponse(JSONObject response, IFetchVariablesCallback fetchCallback)
        {
            const string __id = "handleVariableResponse.(Lorg/json/JSONObject;Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(response == null ? IntPtr.Zero : response.Handle);
                // The interface has no Handle of its own, so it is cast to Java.Lang.Object. An
                // implementation that does not derive from Java.Lang.Object makes this cast throw
                // InvalidCastException before any JNI call is made.
                __args[1] = new global::Java.Interop.JniArgumentValue(fetchCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both arguments were passed only as raw handles, so both are kept alive until the
                // call completes.
                GC.KeepAlive(response);
                GC.KeepAlive(fetchCallback);
            }
        }

        /// <summary>
        /// Caches the delegate for handleVariableResponseError, which takes only the fetch
        /// callback.
        /// </summary>
        static Delegate GetHandleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler()
        {
            if (cb_handleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ == null)
                cb_handleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_HandleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_));
            return cb_handleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_;
        }

        /// <summary>
        /// Wraps the incoming callback handle as IFetchVariablesCallback and forwards to the
        /// managed virtual method.
        /// </summary>
        static void n_HandleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_fetchCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fetchCallback = global::Java.Lang.Object.GetObject<IFetchVariablesCallback>(native_fetchCallback, JniHandleOwnership.DoNotTransfer);
            __this.HandleVariableResponseError(fetchCallback);
        }

        /// <summary>
        /// The error path takes no response object, only the callback. Like HandleVariableResponse,
        /// it requires a callback implementation that derives from Java.Lang.Object.
        /// </summary>
        [Register("handleVariableResponseError", "(Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V", "GetHandleVariableResponseError_Lcom_evvador_android_sdk_variables_callbacks_FetchVariablesCallback_Handler")]
        public virtual unsafe void HandleVariableResponseError(IFetchVariablesCallback fetchCallback)
        {
            const string __id = "handleVariableResponseError.(Lcom/evvador/android/sdk/variables/callbacks/FetchVariablesCallback;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The interface is cast to Java.Lang.Object here too, so the same cast failure
                // applies to callbacks of any other type.
                __args[0] = new global::Java.Interop.JniArgumentValue(fetchCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(fetchCallback);
            }
        }

        /// <summary>
        /// Connector for a method that returns an object reference, so its delegate returns IntPtr
        /// rather than void.
        /// </summary>
        static Delegate GetHasVarsRequestCompletedHandler()
        {
            if (cb_hasVarsRequestCompleted == null)
                cb_hasVarsRequestCompleted = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_HasVarsRequestCompleted));
            return cb_hasVarsRequestCompleted;
        }

        /// <summary>
        /// Java expects a jobject back. The managed result is converted into a new local JNI
        /// reference, which the JNI caller then owns.
        /// </summary>
        static IntPtr n_HasVarsRequestCompleted(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Boolean from an override becomes IntPtr.Zero, which Java sees as null.
            return JNIEnv.ToLocalJniHandle(__this.HasVarsRequestCompleted());
        }

        /// <summary>
        /// Returns a boxed java.lang.Boolean, not a C# bool, so the result can be null and callers
        /// must check before reading its value.
        /// </summary>
        [Register("hasVarsRequestCompleted", "()Ljava/lang/Boolean;", "GetHasVarsRequestCompletedHandler")]
        public virtual unsafe global::Java.Lang.Boolean HasVarsRequestCompleted()
        {
            const string __id = "hasVarsRequestCompleted.()Ljava/lang/Boolean;";
            // The call returns a JNI local reference, which is wrapped on the next line.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // TransferLocalRef gives the wrapper ownership of that local reference. A zero handle
            // yields null rather than a wrapper.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Caches the delegate for the parameterless init method.
        /// </summary>
        static Delegate GetInitHandler()
        {
            if (cb_init == null)
                cb_init = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Init));
            return cb_init;
        }

        /// <summary>
        /// Forwards a Java-initiated init call to the managed virtual Init, so a managed override
        /// runs in its place.
        /// </summary>
        static void n_Init(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Init();
        }

        [Register("init", "()V", "GetInitHandler")]
        public virtual unsafe void Init()
        {
            const string __id = "init.()V";
            // The Java init method is called by name, with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// The connector argument is empty and the method is static, so it cannot be overridden and
        /// no delegate or n_ method exists for it.
        /// </summary>
        [Register("isDevelopmentMode", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsDevelopmentMode(global::Android.Content.Context context)
        {
            const string __id = "isDevelopmentMode.(Landroid/content/Context;)Z";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Static methods need no receiver, so the Threshold-based dispatch choice does not
                // apply. The Java boolean comes back directly as a C# bool.
                return _members.StaticMethods.InvokeBooleanMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Caches the delegate for removeAllOneTimeVariablesChangedCallbacks.
        /// </summary>
        static Delegate GetRemoveAllOneTimeVariablesChangedCallbacksHandler()
        {
            if (cb_removeAllOneTimeVariablesChangedCallbacks == null)
                cb_removeAllOneTimeVariablesChangedCallbacks = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RemoveAllOneTimeVariablesChangedCallbacks));
            return cb_removeAllOneTimeVariablesChangedCallbacks;
        }

        /// <summary>
        /// Forwards a Java-initiated call to the managed RemoveAllOneTimeVariablesChangedCallbacks.
        /// </summary>
        static void n_RemoveAllOneTimeVariablesChangedCallbacks(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RemoveAllOneTimeVariablesChangedCallbacks();
        }

        /// <summary>
        /// Takes no arguments; its effect on the one-time callbacks is carried out entirely by the
        /// Java method.
        /// </summary>
        [Register("removeAllOneTimeVariablesChangedCallbacks", "()V", "GetRemoveAllOneTimeVariablesChangedCallbacksHandler")]
        public virtual unsafe void RemoveAllOneTimeVariablesChangedCallbacks()
        {
            const string __id = "removeAllOneTimeVariablesChangedCallbacks.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Caches the delegate for removeAllVariablesChangedCallbacks.
        /// </summary>
        static Delegate GetRemoveAllVariablesChangedCallbacksHandler()
        {
            if (cb_removeAllVariablesChangedCallbacks == null)
                cb_removeAllVariablesChangedCallbacks = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_RemoveAllVariablesChangedCallbacks));
            return cb_removeAllVariablesChangedCallbacks;
        }

        /// <summary>
        /// Forwards a Java-initiated call to the managed RemoveAllVariablesChangedCallbacks.
        /// </summary>
        static void n_RemoveAllVariablesChangedCallbacks(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RemoveAllVariablesChangedCallbacks();
        }

        /// <summary>
        /// Parameterless counterpart of the single-callback removal, invoked with a null argument
        /// array.
        /// </summary>
        [Register("removeAllVariablesChangedCallbacks", "()V", "GetRemoveAllVariablesChangedCallbacksHandler")]
        public virtual unsafe void RemoveAllVariablesChangedCallbacks()
        {
            const string __id = "removeAllVariablesChangedCallbacks.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// The Java method here is named removeOneTimeVariablesChangedHandler, not …Callback, and
        /// the field, connector and n_ names follow it. A rename on either side must be made in all
        /// of them and in the signature string.
        /// </summary>
        static Delegate GetRemoveOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler()
        {
            if (cb_removeOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ == null)
                cb_removeOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RemoveOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_));
            return cb_removeOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        }

        /// <summary>
        /// Forwards a Java-initiated removeOneTimeVariablesChangedHandler call to the managed
        /// virtual method with the wrapped callback.
        /// </summary>
        static void n_RemoveOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<VariablesChangedCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RemoveOneTimeVariablesChangedHandler(callback);
        }

        /// <summary>
        /// Removal passes a callback handle to Java. Whether it matches one added earlier is
        /// decided by the Java method's own comparison, not by this wrapper.
        /// </summary>
        [Register("removeOneTimeVariablesChangedHandler", "(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V", "GetRemoveOneTimeVariablesChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler")]
        public virtual unsafe void RemoveOneTimeVariablesChangedHandler(VariablesChangedCallback callback)
        {
            const string __id = "removeOneTimeVariablesChangedHandler.(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(callback == null ? IntPtr.Zero : callback.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Caches the delegate for removeVariablesChangedCallback.
        /// </summary>
        static Delegate GetRemoveVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler()
        {
            if (cb_removeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ == null)
                cb_removeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RemoveVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_));
            return cb_removeVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_;
        }

        /// <summary>
        /// Forwards a Java-initiated removeVariablesChangedCallback call to the managed virtual
        /// method with the wrapped callback.
        /// </summary>
        static void n_RemoveVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<VariablesChangedCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RemoveVariablesChangedCallback(callback);
        }

        /// <summary>
        /// Same marshaling as AddVariablesChangedCallback, invoking the Java removal method
        /// instead.
        /// </summary>
        [Register("removeVariablesChangedCallback", "(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V", "GetRemoveVariablesChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariablesChangedCallback_Handler")]
        public virtual unsafe void RemoveVariablesChangedCallback(VariablesChangedCallback callback)
        {
            const string __id = "removeVariablesChangedCallback.(Lcom/evvador/android/sdk/variables/callbacks/VariablesChangedCallback;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(callback == null ? IntPtr.Zero : callback.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Connector for a method taking a Java primitive boolean, so the marshaling delegate
        /// receives a C# bool directly rather than a handle.
        /// </summary>
        static Delegate GetSetHasVarsRequestCompleted_ZHandler()
        {
            if (cb_setHasVarsRequestCompleted_Z == null)
                cb_setHasVarsRequestCompleted_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetHasVarsRequestCompleted_Z));
            return cb_setHasVarsRequestCompleted_Z;
        }

        /// <summary>
        /// The flag arrives by value, so only the receiver needs wrapping before the call is
        /// forwarded.
        /// </summary>
        static void n_SetHasVarsRequestCompleted_Z(IntPtr jnienv, IntPtr native__this, bool completed)
        {
            var __this = global::Java.Lang.Object.GetObject<CTVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetHasVarsRequestCompleted(completed);
        }

        /// <summary>
        /// Takes a primitive bool, while HasVarsRequestCompleted returns a nullable Boolean object,
        /// so reading the flag back can give null where this setter cannot store one.
        /// </summary>
        [Register("setHasVarsRequestCompleted", "(Z)V", "GetSetHasVarsRequestCompleted_ZHandler")]
        public virtual unsafe void SetHasVarsRequestCompleted(bool completed)
        {
            const string __id = "setHasVarsRequestCompleted.(Z)V";
            // No try/finally or GC.KeepAlive is needed, because the only argument is a value and
            // no managed object's handle is passed.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(completed);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
    }
}
