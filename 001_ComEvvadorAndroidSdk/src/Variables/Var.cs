/*
 * Wraps a Java Var class so .NET code can call it through JNI, and so Java can call back into
 * managed overrides. Each public method packs its arguments into a stack-allocated
 * JniArgumentValue array. It then invokes the Java method by its "name.signature" string through
 * the shared _members table, and turns the returned local reference into a managed object or
 * string that takes ownership of it. Each virtual method has a matching pair for the reverse
 * direction: a lazily built static delegate returned by a Get...Handler method, and a static n_
 * method. The n_ method finds the managed peer for the Java this, calls the virtual method, and
 * converts the result into a new local JNI reference for Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Variables {
    /// <summary>
    /// The Register attribute ties this type to the Java class name, and DoNotGenerateAcw=true
    /// means no Android callable wrapper is produced for this type itself. JavaTypeParameters
    /// records the Java type parameter T, but the managed class is not generic, so values typed T
    /// arrive as Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/evvador/android/sdk/variables/Var", DoNotGenerateAcw=true)]
    [Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public class Var : global::Java.Lang.Object {
        // The cached delegates below stay null until their Get...Handler method first runs, which
        // builds them once. A later request returns the same instance, so the delegate passed to
        // Java stays reachable through these static fields.
        static Delegate? cb_addValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_;
        static Delegate? cb_defaultValue;
        static Delegate? cb_kind;
        static Delegate? cb_name;
        static Delegate? cb_nameComponents;
        static Delegate? cb_numberValue;
        static Delegate? cb_removeValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_;
        static Delegate? cb_stringValue;
        static Delegate? cb_update;
        static Delegate? cb_value;
        // Returns the JNI class handle that _members resolved for the Java class; it is the same
        // value that ThresholdClass reports.
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Gives the base Java.Lang.Object the per-type member table, so lookups made by the
            // base class resolve against this Java class rather than java.lang.Object.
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

        // Used by the runtime to wrap a Java object that already exists. The transfer value
        // decides whether the wrapper takes over the given reference or makes its own.
        protected Var (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Passes IntPtr.Zero to the base so that no Java object exists yet, then builds one with
        // the given ctVariables. A null ctVariables is sent to Java as a null reference.
        [Register (".ctor", "(Lcom/evvador/android/sdk/variables/CTVariables;)V", "")]
        public unsafe Var (Com.Evvador.Android.Sdk.Variables.CTVariables? ctVariables) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached. This happens when Java
            // itself is constructing an instance of a managed subclass, and building another Java
            // object would give this peer a second, unrelated instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((ctVariables == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctVariables).Handle);
                // StartCreateInstance receives GetType(), so a managed subclass gets an instance
                // of its own Java class rather than the base Var class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evvador/android/sdk/variables/CTVariables;)V", GetType (), __args);
                // The handle is attached before FinishCreateInstance runs the Java constructor. If
                // that constructor calls an overridable method, the n_ callback can then find this
                // managed peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/evvador/android/sdk/variables/CTVariables;)V", this, __args);
            } finally {
                // ctVariables' raw handle sits in the args array. KeepAlive stops the managed
                // wrapper from being collected, and its reference released, until the Java call
                // has returned.
                GC.KeepAlive (ctVariables);
            }
        }

        // The Register attribute on AddValueChangedCallback names this method. It is used when a
        // managed subclass registers its native methods, and it wraps n_AddValueChangedCallback...
        // with JNINativeWrapper.CreateDelegate.
        static Delegate GetAddValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_Handler ()
        {
            if (cb_addValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_ == null)
                cb_addValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_);
            return cb_addValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_;
        }

        // Entry point from Java. Both references belong to the current JNI call, so they are
        // wrapped with DoNotTransfer and are not released here. The call then goes to the virtual
        // method, which may be a managed override.
        static void n_AddValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __callback = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.AddValueChangedCallback (__callback);
        }

        [Register ("addValueChangedCallback", "(Lcom/evvador/android/sdk/variables/callbacks/VariableCallback;)V", "GetAddValueChangedCallback_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_Handler")]
        public virtual unsafe void AddValueChangedCallback (Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null callback is passed to Java as a null reference; otherwise the wrapper's
                // existing handle is used without creating a new reference.
                __args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addValueChangedCallback.(Lcom/evvador/android/sdk/variables/callbacks/VariableCallback;)V", this, __args);
            } finally {
                // Keeps the callback wrapper alive until Java has the reference, because its
                // handle was read out as a raw pointer above.
                GC.KeepAlive (callback);
            }
        }

        static Delegate GetDefaultValueHandler ()
        {
            if (cb_defaultValue == null)
                cb_defaultValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DefaultValue);
            return cb_defaultValue;
        }

        static IntPtr n_DefaultValue (IntPtr jnienv, IntPtr native__this)
        {
            // ToLocalJniHandle creates a new local reference for the managed result, which Java
            // receives as the return value of defaultValue().
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DefaultValue ());
        }

        [Register ("defaultValue", "()Ljava/lang/Object;", "GetDefaultValueHandler")]
        public virtual unsafe global::Java.Lang.Object? DefaultValue ()
        {
            // TransferLocalRef hands the local reference returned by Java to GetObject, which owns
            // it from then on, so nothing else here deletes it.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("defaultValue.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("define", "(Ljava/lang/String;Ljava/lang/Object;Lcom/evvador/android/sdk/variables/CTVariables;)Lcom/evvador/android/sdk/variables/Var;", "")]
        [Java.Interop.JavaTypeParameters (new string [] {"T"})]
        public static unsafe global::Com.Evvador.Android.Sdk.Variables.Var? Define (string? name, global::Java.Lang.Object? defaultValue, global::Com.Evvador.Android.Sdk.Variables.CTVariables? ctVariables)
        {
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            IntPtr native_defaultValue = global::Android.Runtime.JNIEnv.ToLocalJniHandle (defaultValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_name);
                __args [1] = new JniArgumentValue (native_defaultValue);
                __args [2] = new JniArgumentValue ((ctVariables == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctVariables).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("define.(Ljava/lang/String;Ljava/lang/Object;Lcom/evvador/android/sdk/variables/CTVariables;)Lcom/evvador/android/sdk/variables/Var;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Variables.Var> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The local references made above are deleted in finally, so they are released
                // even if the Java call throws. The JNI local reference table of a thread is
                // limited, and calls made in a loop would otherwise fill it.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultValue);
                // The KeepAlive calls keep the managed arguments reachable until after the call,
                // since only their raw handles went into the args array.
                GC.KeepAlive (defaultValue);
                GC.KeepAlive (ctVariables);
            }
        }

        [Register ("define", "(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;Lcom/evvador/android/sdk/variables/CTVariables;)Lcom/evvador/android/sdk/variables/Var;", "")]
        [Java.Interop.JavaTypeParameters (new string [] {"T"})]
        public static unsafe global::Com.Evvador.Android.Sdk.Variables.Var? Define (string? name, global::Java.Lang.Object? defaultValue, string? kind, global::Com.Evvador.Android.Sdk.Variables.CTVariables? ctVariables)
        {
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            IntPtr native_defaultValue = global::Android.Runtime.JNIEnv.ToLocalJniHandle (defaultValue);
            IntPtr native_kind = global::Android.Runtime.JNIEnv.NewString (kind);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_name);
                __args [1] = new JniArgumentValue (native_defaultValue);
                __args [2] = new JniArgumentValue (native_kind);
                __args [3] = new JniArgumentValue ((ctVariables == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctVariables).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("define.(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;Lcom/evvador/android/sdk/variables/CTVariables;)Lcom/evvador/android/sdk/variables/Var;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Variables.Var> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultValue);
                // native_kind is a new Java string made by NewString just for this call, so it is
                // deleted here along with the other two local references.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_kind);
                GC.KeepAlive (defaultValue);
                GC.KeepAlive (ctVariables);
            }
        }

        static Delegate GetKindHandler ()
        {
            if (cb_kind == null)
                cb_kind = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Kind);
            return cb_kind;
        }

        static IntPtr n_Kind (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed string into a new Java string local reference that is returned
            // to Java.
            return global::Android.Runtime.JNIEnv.NewString ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Kind ());
        }

        [Register ("kind", "()Ljava/lang/String;", "GetKindHandler")]
        public virtual unsafe string? Kind ()
        {
            // GetString reads the Java string into a managed string. With TransferLocalRef it also
            // releases the local reference that Java returned.
            return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("kind.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetNameHandler ()
        {
            if (cb_name == null)
                cb_name = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Name);
            return cb_name;
        }

        static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JNIEnv.NewString ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Name ());
        }

        [Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
        public virtual unsafe string? Name ()
        {
            return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("name.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetNameComponentsHandler ()
        {
            if (cb_nameComponents == null)
                cb_nameComponents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NameComponents);
            return cb_nameComponents;
        }

        static IntPtr n_NameComponents (IntPtr jnienv, IntPtr native__this)
        {
            // NewArray builds a new Java String[] from the managed result, with one element for
            // each managed string.
            return global::Android.Runtime.JNIEnv.NewArray ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NameComponents ());
        }

        [Register ("nameComponents", "()[Ljava/lang/String;", "GetNameComponentsHandler")]
        public virtual unsafe string []? NameComponents ()
        {
            // GetArray copies the Java String[] into a new managed array of element type string.
            // It returns Array, so the result is cast to string[].
            return (string[]?) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("nameComponents.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
        }

        static Delegate GetNumberValueHandler ()
        {
            if (cb_numberValue == null)
                cb_numberValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NumberValue);
            return cb_numberValue;
        }

        static IntPtr n_NumberValue (IntPtr jnienv, IntPtr native__this)
        {
            // The result is a Java.Lang.Number peer rather than a .NET numeric type, so
            // ToLocalJniHandle can pass it back unchanged as a new local reference.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NumberValue ());
        }

        [Register ("numberValue", "()Ljava/lang/Number;", "GetNumberValueHandler")]
        public virtual unsafe global::Java.Lang.Number? NumberValue ()
        {
            // Callers read the number through Java.Lang.Number methods. For example, a Java
            // Integer holding 5 arrives here as a Number, and its IntValue() returns 5.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (_members.InstanceMethods.InvokeVirtualObjectMethod ("numberValue.()Ljava/lang/Number;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetRemoveValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_Handler ()
        {
            if (cb_removeValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_ == null)
                cb_removeValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_);
            return cb_removeValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_;
        }

        // Java entry point for removeValueChangedHandler. Like n_AddValueChangedCallback, it wraps
        // both borrowed references with DoNotTransfer and forwards them to the virtual method.
        static void n_RemoveValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __handler = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback> (native_handler, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveValueChangedHandler (__handler);
        }

        [Register ("removeValueChangedHandler", "(Lcom/evvador/android/sdk/variables/callbacks/VariableCallback;)V", "GetRemoveValueChangedHandler_Lcom_evvador_android_sdk_variables_callbacks_VariableCallback_Handler")]
        public virtual unsafe void RemoveValueChangedHandler (Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback handler)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The handler must be the same wrapper, and so refer to the same Java object, as
                // the one that was added, because only its handle crosses to Java.
                __args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("removeValueChangedHandler.(Lcom/evvador/android/sdk/variables/callbacks/VariableCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (handler);
            }
        }

        static Delegate GetStringValueHandler ()
        {
            if (cb_stringValue == null)
                cb_stringValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_StringValue);
            return cb_stringValue;
        }

        static IntPtr n_StringValue (IntPtr jnienv, IntPtr native__this)
        {
            // NewString returns a fresh Java string local reference holding the managed override's
            // result.
            return global::Android.Runtime.JNIEnv.NewString ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StringValue ());
        }

        [Register ("stringValue", "()Ljava/lang/String;", "GetStringValueHandler")]
        public virtual unsafe string? StringValue ()
        {
            // stringValue() is read through GetString, so the caller receives a managed copy and
            // the Java local reference is released.
            return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("stringValue.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetUpdateHandler ()
        {
            if (cb_update == null)
                cb_update = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Update);
            return cb_update;
        }

        static void n_Update (IntPtr jnienv, IntPtr native__this)
        {
            // Has no result to convert. Java's this is looked up without taking ownership, and the
            // call is dispatched to the virtual Update.
            global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Update ();
        }

        [Register ("update", "()V", "GetUpdateHandler")]
        public virtual unsafe void Update ()
        {
            // update() takes no parameters, so no argument array is allocated and null is passed
            // in its place.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("update.()V", this, null);
        }

        static Delegate GetValueHandler ()
        {
            if (cb_value == null)
                cb_value = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Value);
            return cb_value;
        }

        static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
        {
            // Boxes the managed override's Java.Lang.Object result into a new local reference for
            // Java.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Value ());
        }

        [Register ("value", "()Ljava/lang/Object;", "GetValueHandler")]
        public virtual unsafe global::Java.Lang.Object? Value ()
        {
            // The value comes back as a plain Java.Lang.Object. Callers must cast or convert it to
            // the type the Var was defined with, for example through JavaCast.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("value.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // A per-type table of Java class and method lookups, built from the JNI class name and
        // keyed by the "name.signature" strings used above. As a static readonly initializer it is
        // created before any member of this class runs.
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/variables/Var", typeof (Var));
    }
}
