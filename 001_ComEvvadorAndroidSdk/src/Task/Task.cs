using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Task;
using Java.Interop;
using Java.Lang;
using Java.Util.Concurrent;

namespace Com.Evvador.Android.Sdk.Task {

    /// <summary>
    /// <para>Task represents an asynchronous operation. All of the methods in this class return a Task that represents the operation. The status of the operation can be determined via the returned object. Additionally, synchronous operations can be performed with this object.Task represents an task that will be run on execute method.</para>
    /// </summary>
    /// <remarks>
    ///  <para>Task represents an asynchronous operation. All of the methods in this class return a Task that represents the operation. The status of the operation can be determined via the returned object. Additionally, synchronous operations can be performed with this object.Task represents an task that will be run on execute method.</para>
    /// </remarks>
    [Register("com/evvador/android/sdk/task/Task", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"TResult"})]
    public class Task : global::Java.Lang.Object {
        static Delegate? cb_isSuccess;
        static Delegate? cb_addOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_;
        static Delegate? cb_addOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_;
        static Delegate? cb_addOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_;
        static Delegate? cb_addOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_;
        static Delegate? cb_execute_Ljava_lang_String_Ljava_util_concurrent_Callable_;
        static Delegate? cb_removeOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_;
        static Delegate? cb_removeOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_;
        static Delegate? cb_submit_Ljava_lang_String_Ljava_util_concurrent_Callable_;
        static Delegate? cb_submitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_J;
        // Member lookups for this class are resolved by JNI name and signature through this table;
        // the Java class path and every field and method signature string must match the Java
        // class exactly or lookups fail at run time.
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/task/Task", typeof (global::Com.Evvador.Android.Sdk.Task.Task));

        /// <summary>
        /// <para>Hold the config.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the config.</para>
        /// </remarks>
        [Register ("config")]
        protected global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? Config {
            get {
                // The field read yields a new local reference and TransferLocalRef gives it to the
                // wrapper; a null Java field comes back as a null managed value.
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (_members.InstanceFields.GetObjectValue ("config.Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // ToLocalJniHandle creates a fresh local reference that this setter owns, so it
                // must be deleted in the finally block even when SetValue throws; otherwise local
                // references pile up in the current JNI frame.
                var __id = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("config.Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        /// <summary>
        /// <para>Hold the defaultCallbackExecutor.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the defaultCallbackExecutor.</para>
        /// </remarks>
        [Register ("defaultCallbackExecutor")]
        protected global::Java.Util.Concurrent.IExecutor? DefaultCallbackExecutor {
            get {
                // The wrapper is created anew from the field on each read, so comparing two reads
                // by reference may not show they are the same executor.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (_members.InstanceFields.GetObjectValue ("defaultCallbackExecutor.Ljava/util/concurrent/Executor;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                var __id = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("defaultCallbackExecutor.Ljava/util/concurrent/Executor;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        /// <summary>
        /// <para>Hold the executor.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the executor.</para>
        /// </remarks>
        [Register ("executor")]
        protected global::Java.Util.Concurrent.IExecutor? Executor {
            get {
                // The executor field is read directly; a null value comes back as null and is not
                // replaced with a default here.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (_members.InstanceFields.GetObjectValue ("executor.Ljava/util/concurrent/Executor;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                var __id = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("executor.Ljava/util/concurrent/Executor;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        /// <summary>
        /// <para>Hold the failureExecutables caller list.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the failureExecutables caller list.</para>
        /// </remarks>
        [Register ("failureExecutables")]
        protected global::System.Collections.IList? FailureExecutables {
            get {
                // JavaList.FromJniHandle wraps the Java list object itself, so adding or removing
                // items through the returned IList changes the list that the Java task reads.
                return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("failureExecutables.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The managed IList is converted to a Java list handle before storing; the local
                // handle is released afterward while the field keeps its own reference.
                var __id = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("failureExecutables.Ljava/util/List;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        /// <summary>
        /// <para>Hold the result.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the result.</para>
        /// </remarks>
        [Register ("result")]
        protected global::Java.Lang.Object? Result {
            get {
                // The stored result is returned as a general Java object; the wrapper does not
                // know the TResult type parameter, so callers convert it themselves.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceFields.GetObjectValue ("result.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                var __id = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("result.Ljava/lang/Object;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        /// <summary>
        /// <para>Hold the successExecutables caller list.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the successExecutables caller list.</para>
        /// </remarks>
        [Register ("successExecutables")]
        protected global::System.Collections.IList? SuccessExecutables {
            get {
                // Each read builds a new wrapper over the same Java list, so changes made through
                // one wrapper are visible through any other.
                return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("successExecutables.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                var __id = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("successExecutables.Ljava/util/List;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        /// <summary>
        /// <para>Hold the taskState.</para>
        /// </summary>
        /// <remarks>
        ///  <para>Hold the taskState.</para>
        /// </remarks>
        [Register ("taskState")]
        protected global::Com.Evvador.Android.Sdk.Task.Task.STATE? TaskState {
            get {
                // The state is read from the Java field each time, so two reads can differ while
                // the task runs on another thread.
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task.STATE> (_members.InstanceFields.GetObjectValue ("taskState.Lcom/evvador/android/sdk/task/Task$STATE;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Setting the state from managed code bypasses any logic the Java methods apply
                // when they change state, including listener notification.
                var __id = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("taskState.Lcom/evvador/android/sdk/task/Task$STATE;", this, new JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        // Raw handle of the Java class, shared for the life of the process; callers must not
        // delete it.
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Tells the runtime which Java class marks the boundary between Java-implemented and
            // managed-overridden methods.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed type paired with ThresholdClass, used to decide whether a call should go
            // straight to Java or through a managed override.
            get { return _members.ManagedPeerType; }
        }

        // Used when wrapping an existing Java object; the transfer flag decides whether the
        // wrapper takes ownership of the reference passed in.
        protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static Delegate GetIsSuccessHandler ()
        {
            // The delegate is created once and cached in a static field, so the marshaling wrapper
            // is not rebuilt on every registration and the delegate is not collected while Java
            // can still call it.
            if (cb_isSuccess is null)
                cb_isSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSuccess);
            return cb_isSuccess;
        }

        // Entry point used when Java calls isSuccess on an object whose class is derived in .NET.
        // DoNotTransfer is used because Java still owns the incoming this reference, and the
        // null-forgiving operator assumes Java never calls with a null receiver.
        static bool n_IsSuccess (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsSuccess;
        }

        /// <summary>
        /// <para>Returns the state of the task.</para>
        /// </summary>
        /// <returns>
        ///  <para>returns true/false whether task is success or not</para>
        /// </returns>
        /// <remarks>
        ///  <para>Returns the state of the task.</para>
        /// </remarks>
        public virtual unsafe bool IsSuccess {
            // The Register attribute links this getter to the Java isSuccess method and to the
            // handler that builds the bridge delegate; the name and signature strings must stay in
            // step with the Java method.
            [Register ("isSuccess", "()Z", "GetIsSuccessHandler")]
            get {
                const string __id = "isSuccess.()Z";
                try {
                    // Dispatches as a virtual Java call, so a Java subclass override of isSuccess
                    // is honored; the empty finally block has no effect.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                } finally {
                }
            }
        }

        /// <summary>
        /// <para>Adds a listener to the task to execute when task state is failure and execute the listener in default executor(Non-UI Thread)</para>
        /// </summary>
        /// <param name="listener">Listener to be attached to the task</param>
        /// <returns>Task holding the listener</returns>
        /// <remarks>
        ///  <para>Adds a listener to the task to execute when task state is failure and execute the listener in default executor(Non-UI Thread)</para>
        /// </remarks>
        [Register ("addOnFailureListener", "(Lcom/evvador/android/sdk/task/OnFailureListener;)Lcom/evvador/android/sdk/task/Task;", "GetAddOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Task.Task? AddOnFailureListener (global::Com.Evvador.Android.Sdk.Task.IOnFailureListener? listener)
        {
            // The signature string selects the single-argument overload; the executor overload has
            // a different signature and would be chosen if the two strings were swapped.
            const string __id = "addOnFailureListener.(Lcom/evvador/android/sdk/task/OnFailureListener;)Lcom/evvador/android/sdk/task/Task;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null listener is passed to Java as a null reference (IntPtr.Zero) rather than
                // rejected here, so any null check happens on the Java side; the managed handle is
                // read directly, which only works because every listener implementation must
                // derive from Java.Lang.Object.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands ownership of the returned local reference to the wrapper,
                // so it is released once; deleting it again here would free a reference twice.
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // GC.KeepAlive holds the managed listener reachable until the Java call has
                // returned; without it the peer could be collected mid-call and its handle could
                // become invalid while Java still uses it.
                GC.KeepAlive (listener);
            }
        }

        static Delegate GetAddOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_Handler ()
        {
            if (cb_addOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_ is null)
                cb_addOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_);
            return cb_addOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_;
        }

        // Bridges a Java call into the managed AddOnFailureListener so that .NET overrides run;
        // the incoming references stay owned by Java, hence DoNotTransfer.
        static IntPtr n_AddOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.IOnFailureListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            // The returned task is converted into a new local reference that the JNI caller then
            // owns; a null result becomes a null reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddOnFailureListener (listener));
            return __ret;
        }

        /// <summary>
        /// <para>Adds a listener to the task to execute when task state is failure and execute the listener in the<param name="executor" /></para>
        /// </summary>
        /// <param name="executor">Thread to execute the listener.</param>
        /// <param name="listener">listener will be executed when task is failure in the turn of executor.</param>
        /// <returns>Task holding the listener</returns>
        /// <remarks>
        ///  <para>Adds a listener to the task to execute when task state is failure and execute the listener in the<param name="executor" /></para>
        /// </remarks>
        [Register ("addOnFailureListener", "(Ljava/util/concurrent/Executor;Lcom/evvador/android/sdk/task/OnFailureListener;)Lcom/evvador/android/sdk/task/Task;", "GetAddOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Task.Task? AddOnFailureListener (global::Java.Util.Concurrent.IExecutor? executor, global::Com.Evvador.Android.Sdk.Task.IOnFailureListener? listener)
        {
            const string __id = "addOnFailureListener.(Ljava/util/concurrent/Executor;Lcom/evvador/android/sdk/task/OnFailureListener;)Lcom/evvador/android/sdk/task/Task;";
            try {
                var __args = stackalloc JniArgumentValue [2];
                // Both executor and listener may be null and are passed as null references; which
                // executor is used in that case is decided in Java.
                __args [0] = new JniArgumentValue ((executor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
                __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (executor);
                GC.KeepAlive (listener);
            }
        }

        static Delegate GetAddOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_Handler ()
        {
            if (cb_addOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_ is null)
                cb_addOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_);
            return cb_addOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_;
        }

        // Java-to-managed bridge for the executor form of addOnFailureListener; argument order
        // must match the JNI signature (executor first, then listener).
        static IntPtr n_AddOnFailureListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnFailureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_executor, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var executor = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (native_executor, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.IOnFailureListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddOnFailureListener (executor, listener));
            return __ret;
        }

        /// <summary>
        /// <para>Adds a listener to the task to execute when task state is success and execute the listener in the default callback executor(Non-UI Thread)</para>
        /// </summary>
        /// <param name="listener">Listener to be attached to the task</param>
        /// <returns>Task holding the listener</returns>
        /// <remarks>
        ///  <para>Adds a listener to the task to execute when task state is success and execute the listener in the default callback executor(Non-UI Thread)</para>
        /// </remarks>
        [Register ("addOnSuccessListener", "(Lcom/evvador/android/sdk/task/OnSuccessListener;)Lcom/evvador/android/sdk/task/Task;", "GetAddOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Task.Task? AddOnSuccessListener (global::Com.Evvador.Android.Sdk.Task.IOnSuccessListener? listener)
        {
            const string __id = "addOnSuccessListener.(Lcom/evvador/android/sdk/task/OnSuccessListener;)Lcom/evvador/android/sdk/task/Task;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        static Delegate GetAddOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_Handler ()
        {
            if (cb_addOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_ is null)
                cb_addOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_);
            return cb_addOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_;
        }

        // Java-to-managed bridge for the single-argument addOnSuccessListener; the listener is
        // resolved to its existing managed peer when one exists.
        static IntPtr n_AddOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.IOnSuccessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddOnSuccessListener (listener));
            return __ret;
        }

        /// <summary>
        /// <para>Attaches a listener to the task to execute when task state is success and executor the listener in the given executor</para>
        /// </summary>
        /// <param name="executor">Thread/executor to execute the listener</param>
        /// <param name="listener">Listener to be attached to the task</param>
        /// <returns>Returns the same task holding the listener(extra)</returns>
        /// <remarks>
        ///  <para>Attaches a listener to the task to execute when task state is success and executor the listener in the given executor</para>
        /// </remarks>
        [Register ("addOnSuccessListener", "(Ljava/util/concurrent/Executor;Lcom/evvador/android/sdk/task/OnSuccessListener;)Lcom/evvador/android/sdk/task/Task;", "GetAddOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Task.Task? AddOnSuccessListener (global::Java.Util.Concurrent.IExecutor? executor, global::Com.Evvador.Android.Sdk.Task.IOnSuccessListener? listener)
        {
            const string __id = "addOnSuccessListener.(Ljava/util/concurrent/Executor;Lcom/evvador/android/sdk/task/OnSuccessListener;)Lcom/evvador/android/sdk/task/Task;";
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((executor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
                __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (executor);
                GC.KeepAlive (listener);
            }
        }

        static Delegate GetAddOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_Handler ()
        {
            if (cb_addOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_ is null)
                cb_addOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_);
            return cb_addOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_;
        }

        // Java-to-managed bridge for the executor form of addOnSuccessListener; executor comes
        // before listener, matching the JNI signature.
        static IntPtr n_AddOnSuccessListener_Ljava_util_concurrent_Executor_Lcom_evvador_android_sdk_task_OnSuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_executor, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var executor = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (native_executor, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.IOnSuccessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddOnSuccessListener (executor, listener));
            return __ret;
        }

        /// <summary>
        /// <para>Executes the task and invokes the appropriate branch(success or failure) here</para>
        /// </summary>
        /// <param name="logTag">Logging context for better trackability</param>
        /// <param name="callable">Callable/actual task to be executed here</param>
        /// <remarks>
        ///  <para>Executes the task and invokes the appropriate branch(success or failure) here</para>
        /// </remarks>
        [Register ("execute", "(Ljava/lang/String;Ljava/util/concurrent/Callable;)V", "GetExecute_Ljava_lang_String_Ljava_util_concurrent_Callable_Handler")]
        public virtual unsafe void Execute (string? logTag, global::Java.Util.Concurrent.ICallable? callable)
        {
            const string __id = "execute.(Ljava/lang/String;Ljava/util/concurrent/Callable;)V";
            // NewString makes a Java string local reference that this method owns; a null logTag
            // becomes a null Java string. It is deleted in the finally block so the string does
            // not outlive the call.
            IntPtr native_logTag = JNIEnv.NewString (logTag);
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_logTag);
                __args [1] = new JniArgumentValue ((callable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callable).Handle);
                // This call returns nothing, so success or failure is reported only through the
                // attached listeners and the task state, not through a return value.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_logTag);
                // Only the callable needs KeepAlive; the log tag was already copied into a Java
                // string, so the managed string does not have to stay reachable.
                GC.KeepAlive (callable);
            }
        }

        static Delegate GetExecute_Ljava_lang_String_Ljava_util_concurrent_Callable_Handler ()
        {
            if (cb_execute_Ljava_lang_String_Ljava_util_concurrent_Callable_ is null)
                cb_execute_Ljava_lang_String_Ljava_util_concurrent_Callable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Execute_Ljava_lang_String_Ljava_util_concurrent_Callable_);
            return cb_execute_Ljava_lang_String_Ljava_util_concurrent_Callable_;
        }

        // Java-to-managed bridge for execute; the log tag is copied into a managed string and the
        // Java string reference is left with Java.
        static void n_Execute_Ljava_lang_String_Ljava_util_concurrent_Callable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logTag, IntPtr native_callable)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? logTag = JNIEnv.GetString (native_logTag, JniHandleOwnership.DoNotTransfer);
            var callable = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ICallable> (native_callable, JniHandleOwnership.DoNotTransfer);
            __this.Execute (logTag, callable);
        }

        /// <summary>
        /// <para>Removes the failure listener from the task, so that it is no longer notified when there is failure</para>
        /// </summary>
        /// <param name="listener">listener to remove</param>
        /// <returns>Task holding the listener</returns>
        /// <remarks>
        ///  <para>Removes the failure listener from the task, so that it is no longer notified when there is failure</para>
        /// </remarks>
        [Register ("removeOnFailureListener", "(Lcom/evvador/android/sdk/task/OnFailureListener;)Lcom/evvador/android/sdk/task/Task;", "GetRemoveOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Task.Task? RemoveOnFailureListener (global::Com.Evvador.Android.Sdk.Task.IOnFailureListener? listener)
        {
            const string __id = "removeOnFailureListener.(Lcom/evvador/android/sdk/task/OnFailureListener;)Lcom/evvador/android/sdk/task/Task;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // Removal is matched on the Java side against the Java object behind this handle,
                // so the same managed listener instance that was added must be passed to remove
                // it.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        static Delegate GetRemoveOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_Handler ()
        {
            if (cb_removeOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_ is null)
                cb_removeOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_);
            return cb_removeOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_;
        }

        // Java-to-managed bridge for removeOnFailureListener; the same marshaling rules as the add
        // bridges apply.
        static IntPtr n_RemoveOnFailureListener_Lcom_evvador_android_sdk_task_OnFailureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.IOnFailureListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveOnFailureListener (listener));
            return __ret;
        }

        /// <summary>
        /// <para>Removes the success listener from the task, so that it is no longer notified when there is success</para>
        /// </summary>
        /// <param name="listener">listener to remove</param>
        /// <returns>Task holding the listener</returns>
        /// <remarks>
        ///  <para>Removes the success listener from the task, so that it is no longer notified when there is success</para>
        /// </remarks>
        [Register ("removeOnSuccessListener", "(Lcom/evvador/android/sdk/task/OnSuccessListener;)Lcom/evvador/android/sdk/task/Task;", "GetRemoveOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_Handler")]
        public virtual unsafe global::Com.Evvador.Android.Sdk.Task.Task? RemoveOnSuccessListener (global::Com.Evvador.Android.Sdk.Task.IOnSuccessListener? listener)
        {
            const string __id = "removeOnSuccessListener.(Lcom/evvador/android/sdk/task/OnSuccessListener;)Lcom/evvador/android/sdk/task/Task;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // As with failure listeners, the listener must be the same instance that was
                // added; a different wrapper around another Java object will not match.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        static Delegate GetRemoveOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_Handler ()
        {
            if (cb_removeOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_ is null)
                cb_removeOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_);
            return cb_removeOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_;
        }

        // Java-to-managed bridge for removeOnSuccessListener; the incoming listener is looked up
        // without taking ownership of its reference.
        static IntPtr n_RemoveOnSuccessListener_Lcom_evvador_android_sdk_task_OnSuccessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.IOnSuccessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveOnSuccessListener (listener));
            return __ret;
        }

        /// <summary>
        /// <para>Submits the task and invokes the appropriate branch(success or failure) here</para>
        /// </summary>
        /// <param name="logTag">Logging context for better trackability</param>
        /// <param name="callable">Callable/actual task to be executed here</param>
        /// <returns>Future/Completable value</returns>
        /// <remarks>
        ///  <para>Submits the task and invokes the appropriate branch(success or failure) here</para>
        /// </remarks>
        [Register ("submit", "(Ljava/lang/String;Ljava/util/concurrent/Callable;)Ljava/util/concurrent/Future;", "GetSubmit_Ljava_lang_String_Ljava_util_concurrent_Callable_Handler")]
        public virtual unsafe global::Java.Util.Concurrent.IFuture? Submit (string? logTag, global::Java.Util.Concurrent.ICallable? callable)
        {
            // The method identifier includes the full JNI signature, so any change to the Java
            // parameter or return types needs a matching change here.
            const string __id = "submit.(Ljava/lang/String;Ljava/util/concurrent/Callable;)Ljava/util/concurrent/Future;";
            IntPtr native_logTag = JNIEnv.NewString (logTag);
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_logTag);
                __args [1] = new JniArgumentValue ((callable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callable).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned IFuture wraps a Java Future, so its Get calls block the calling
                // thread; calling Get from the UI thread can freeze the app until the work
                // completes.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_logTag);
                GC.KeepAlive (callable);
            }
        }

        static Delegate GetSubmit_Ljava_lang_String_Ljava_util_concurrent_Callable_Handler ()
        {
            if (cb_submit_Ljava_lang_String_Ljava_util_concurrent_Callable_ is null)
                cb_submit_Ljava_lang_String_Ljava_util_concurrent_Callable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Submit_Ljava_lang_String_Ljava_util_concurrent_Callable_);
            return cb_submit_Ljava_lang_String_Ljava_util_concurrent_Callable_;
        }

        // Java-to-managed bridge for submit; the returned Future is handed back as a new local
        // reference owned by the caller.
        static IntPtr n_Submit_Ljava_lang_String_Ljava_util_concurrent_Callable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logTag, IntPtr native_callable)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? logTag = JNIEnv.GetString (native_logTag, JniHandleOwnership.DoNotTransfer);
            var callable = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ICallable> (native_callable, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Submit (logTag, callable));
            return __ret;
        }

        /// <summary>
        /// <para>Submits the task and get the complete result which is actual result either null/not null within the time Alloted here</para>
        /// </summary>
        /// <param name="logTag">Logging context for better trackability.</param>
        /// <param name="callable">Callable/actual task to be executed here.</param>
        /// <param name="timeoutMillis">Time alloted to execute the task after that Callable will be cancelled.</param>
        /// <returns>Completed result either null/not based on task.</returns>
        /// <remarks>
        ///  <para>Submits the task and get the complete result which is actual result either null/not null within the time Alloted here</para>
        /// </remarks>
        [Register ("submitAndGetResult", "(Ljava/lang/String;Ljava/util/concurrent/Callable;J)Ljava/lang/Object;", "GetSubmitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_JHandler")]
        public virtual unsafe global::Java.Lang.Object? SubmitAndGetResult (string? logTag, global::Java.Util.Concurrent.ICallable? callable, long timeoutMillis)
        {
            const string __id = "submitAndGetResult.(Ljava/lang/String;Ljava/util/concurrent/Callable;J)Ljava/lang/Object;";
            IntPtr native_logTag = JNIEnv.NewString (logTag);
            try {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_logTag);
                __args [1] = new JniArgumentValue ((callable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callable).Handle);
                // The timeout is passed through unchanged as a Java long in milliseconds, so 5000
                // means five seconds; any check on zero or negative values is left to the Java
                // side.
                __args [2] = new JniArgumentValue (timeoutMillis);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The result is a plain Java.Lang.Object; callers must cast or convert it
                // themselves, and a null return can mean either a null result from the callable or
                // no result within the limit, as the summary describes.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_logTag);
                GC.KeepAlive (callable);
            }
        }

        static Delegate GetSubmitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_JHandler ()
        {
            if (cb_submitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_J is null)
                cb_submitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_L) n_SubmitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_J);
            return cb_submitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_J;
        }

        // Java-to-managed bridge for submitAndGetResult; the long timeout arrives as a primitive
        // and needs no reference handling.
        static IntPtr n_SubmitAndGetResult_Ljava_lang_String_Ljava_util_concurrent_Callable_J (IntPtr jnienv, IntPtr native__this, IntPtr native_logTag, IntPtr native_callable, long timeoutMillis)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? logTag = JNIEnv.GetString (native_logTag, JniHandleOwnership.DoNotTransfer);
            var callable = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ICallable> (native_callable, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SubmitAndGetResult (logTag, callable, timeoutMillis));
            return __ret;
        }

        /// <summary>
        /// <para>Enum representing the if the current task is in success or failure state</para>
        /// </summary>
        /// <remarks>
        ///  <para>Enum representing the if the current task is in success or failure state</para>
        /// </remarks>
        [Register ("com/evvador/android/sdk/task/Task$STATE", DoNotGenerateAcw=true)]
        protected internal sealed class STATE : global::Java.Lang.Enum {

            /// <summary>
            /// <para>STATE value for failure state of the task</para>
            /// </summary>
            /// <remarks>
            ///  <para>STATE value for failure state of the task</para>
            /// </remarks>
            [Register ("FAILED")]
            public static global::Com.Evvador.Android.Sdk.Task.Task.STATE Failed {
                get {
                    const string __id = "FAILED.Lcom/evvador/android/sdk/task/Task$STATE;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Enum constants are static Java fields; the result is marked non-null because
                    // a Java enum constant field is always set once the class is loaded.
                    return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task.STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// <para>STATE value for readytorun state of the task</para>
            /// </summary>
            /// <remarks>
            ///  <para>STATE value for readytorun state of the task</para>
            /// </remarks>
            [Register ("READY_TO_RUN")]
            public static global::Com.Evvador.Android.Sdk.Task.Task.STATE ReadyToRun {
                get {
                    const string __id = "READY_TO_RUN.Lcom/evvador/android/sdk/task/Task$STATE;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Each read looks up the static field and wraps it; compare states with Equals
                    // rather than by reference, since two reads may yield different wrappers.
                    return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task.STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// <para>STATE value for running state of the task</para>
            /// </summary>
            /// <remarks>
            ///  <para>STATE value for running state of the task</para>
            /// </remarks>
            [Register ("RUNNING")]
            public static global::Com.Evvador.Android.Sdk.Task.Task.STATE Running {
                get {
                    const string __id = "RUNNING.Lcom/evvador/android/sdk/task/Task$STATE;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Same lookup as the other constants, for the running state.
                    return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task.STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// <para>STATE value for success state of the task</para>
            /// </summary>
            /// <remarks>
            ///  <para>STATE value for success state of the task</para>
            /// </remarks>
            [Register ("SUCCESS")]
            public static global::Com.Evvador.Android.Sdk.Task.Task.STATE Success {
                get {
                    const string __id = "SUCCESS.Lcom/evvador/android/sdk/task/Task$STATE;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // Same lookup as the other constants, for the success state.
                    return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Task.Task.STATE> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// This nested enum has its own member table, keyed by the Java inner class name with a
            /// dollar sign, separate from the outer class table.
            /// </summary>
            static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evvador/android/sdk/task/Task$STATE", typeof (STATE));

            /// <summary>
            /// Internal so that wrappers are made only for existing Java enum constants; new enum
            /// values cannot be created from .NET.
            /// </summary>
            internal STATE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/evvador/android/sdk/task/Task$STATE;", "")]
            public static unsafe global::Java.Lang.Enum? ValueOf (string? name)
            {
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    // Calls the static valueOf with the exact name; Java's Enum.valueOf throws for
                    // an unknown name, and the result is typed as the base Enum, so callers cast
                    // to STATE.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evvador/android/sdk/task/Task$STATE;", __args);
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Enum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The Java string for the name is released even if valueOf throws.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            [global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/evvador/android/sdk/task/Task$STATE;", "")]
            public static unsafe global::Com.Evvador.Android.Sdk.Task.Task.STATE?[]? Values ()
            {
                const string __id = "values.()[Lcom/evvador/android/sdk/task/Task$STATE;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // values returns a new Java array each call, copied here into a managed array
                    // of STATE; changing the managed array leaves the enum unchanged.
                    return (global::Com.Evvador.Android.Sdk.Task.Task.STATE?[]?)JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evvador.Android.Sdk.Task.Task.STATE));
                } finally {
                }
            }

        }

    }
}
