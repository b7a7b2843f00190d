/*
 * Exposes two Java classes to .NET through JNI wrappers. CTPreferenceCache gets an instance and
 * writes a cache to disk from a Context and an EvvaDorInstanceConfig, through static methods and
 * through a companion object, and also exposes one boolean property. CTStringResources is built
 * from a Context and an int array and is read back through five string accessors. Each call looks
 * up its Java member in the class's shared _members table by a name-and-signature key, packs
 * arguments into a stack buffer with Java null for null references, invokes, and converts any
 * returned local reference into a managed object or string.
 */
using System;

namespace Com.Evvador.Android.Sdk
{
    /// <summary>
    /// Wraps the Java class com/evvador/android/sdk/CTPreferenceCache. DoNotGenerateAcw means no
    /// Java callable wrapper is produced for this type, so the Java class must already exist at
    /// runtime and this type only forwards calls to it. The two suppressions silence the trimming
    /// and AOT analyzer warnings for this type.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Interface defaults are preserved by the XAGenerator.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3051:'RequiresDynamicCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface defaults are preserved by the XAGenerator.")]
    [global::Android.Runtime.Register ("com/evvador/android/sdk/CTPreferenceCache", DoNotGenerateAcw=true)]
    public sealed unsafe class CTPreferenceCache : global::Java.Lang.Object {

        /// <summary>
        /// Per-class JNI lookup table shared by every member below. The JNI name must match the
        /// Java class exactly, because every method is found through this table using the key
        /// string that the method passes.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/CTPreferenceCache", typeof (CTPreferenceCache));

        /// <summary>
        /// Raw JNI class handle, resolved through the shared member table.
        /// </summary>
        internal static nint class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this class's own table makes the base Java.Lang.Object code resolve
            // members against CTPreferenceCache rather than java/lang/Object.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            // Together with ThresholdType, this gives the runtime this binding's declared Java
            // class and managed type so it can compare an instance against them.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value
        /// decides whether the wrapper takes over the given reference or leaves it to the caller.
        /// </summary>
        internal CTPreferenceCache (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java CTPreferenceCache through its no-argument constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public CTPreferenceCache () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A nonzero Handle means the peer is already bound to a Java object, so creating a
            // second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // The three creation steps must stay in this order. The Java object is started for the
            // runtime type, the returned local reference becomes this peer's handle, and only then
            // is creation finished against this.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Maps to the Java isFirstTimeRequest getter and setFirstTimeRequest setter. Both are
        /// invoked nonvirtually, so the Java class's own implementations always run.
        /// </summary>
        public unsafe bool FirstTimeRequest {
            [global::Android.Runtime.Register ("isFirstTimeRequest", "()Z", "")]
            get {
                const string __id = "isFirstTimeRequest.()Z";
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            }
            [global::Android.Runtime.Register ("setFirstTimeRequest", "(Z)V", "")]
            set {
                const string __id = "setFirstTimeRequest.(Z)V";
                // A single-slot stack buffer carries the boolean argument. It exists only for the
                // duration of this call.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Static entry point that returns a CTPreferenceCache for the given context and config.
        /// </summary>
        [global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Lcom/evvador/android/sdk/CTPreferenceCache;", "")]
        public static unsafe CTPreferenceCache GetInstance (global::Android.Content.Context context, EvvaDorInstanceConfig config)
        {
            const string __id = "getInstance.(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Lcom/evvador/android/sdk/CTPreferenceCache;";
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                // A null managed argument is passed as a zero handle, which Java receives as null.
                // Whether null is accepted is up to the Java method.
                __args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (config == null ? IntPtr.Zero : config.Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Wraps the returned local reference in a managed CTPreferenceCache and takes
                // ownership of that reference.
                return global::Java.Lang.Object.GetObject<CTPreferenceCache> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps both arguments reachable until the native call has returned, so their
                // handles stay valid while Java uses them. Because this is in finally, it also
                // runs when the call throws.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (config);
            }
        }

        /// <summary>
        /// Static call that passes the context and config to the Java updateCacheToDisk method. It
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register ("updateCacheToDisk", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
        public static unsafe void UpdateCacheToDisk (global::Android.Content.Context context, EvvaDorInstanceConfig config)
        {
            const string __id = "updateCacheToDisk.(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                // Null arguments are converted to Java null in the same way as in GetInstance.
                __args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (config == null ? IntPtr.Zero : config.Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (config);
            }
        }

        /// <summary>
        /// Wraps the Java nested class CTPreferenceCache$Companion. Its GetInstance and
        /// UpdateCacheToDisk have the same Java signatures as the outer static methods but are
        /// invoked on a Companion instance.
        /// </summary>
        [global::Android.Runtime.Register ("com/evvador/android/sdk/CTPreferenceCache$Companion", DoNotGenerateAcw=true)]
        public sealed class Companion : global::Java.Lang.Object {

            /// <summary>
            /// The Companion's own member table, separate from the outer class's table. The JNI
            /// name includes the $Companion suffix.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/CTPreferenceCache$Companion", typeof (Companion));

            internal static nint class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Points the base class at the Companion table, so lookups resolve against the
                // nested Java class.
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Companion object, with the same ownership rules as the outer
            /// handle constructor.
            /// </summary>
            internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// The only public constructor requires a Kotlin DefaultConstructorMarker. It is
            /// forwarded as the sole JNI argument.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

                // Skips creation when the peer already has a Java object, as in the outer
                // constructor.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null marker is passed as a zero handle, which Java receives as null.
                    __args [0] = new global::Java.Interop.JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    // Creation follows the same start, set-handle, finish order as the outer
                    // constructor, and the argument buffer is passed to both the start and finish
                    // steps.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                    SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps the marker alive until creation has finished, even when an exception
                    // is thrown.
                    global::System.GC.KeepAlive (_constructor_marker);
                }
            }

            /// <summary>
            /// Instance form of the static GetInstance. It calls the Java method nonvirtually on
            /// this Companion object and wraps the result the same way.
            /// </summary>
            [global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Lcom/evvador/android/sdk/CTPreferenceCache;", "")]
            public unsafe CTPreferenceCache GetInstance (global::Android.Content.Context context, EvvaDorInstanceConfig config)
            {
                const string __id = "getInstance.(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Lcom/evvador/android/sdk/CTPreferenceCache;";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                    __args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                    __args [1] = new global::Java.Interop.JniArgumentValue (config == null ? IntPtr.Zero : config.Handle);
                    // Nonvirtual invocation targets exactly the Companion class's getInstance, not
                    // an override.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<CTPreferenceCache> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::System.GC.KeepAlive (context);
                    global::System.GC.KeepAlive (config);
                }
            }

            /// <summary>
            /// Instance form of the static UpdateCacheToDisk, invoked nonvirtually on this
            /// Companion object.
            /// </summary>
            [global::Android.Runtime.Register ("updateCacheToDisk", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
            public unsafe void UpdateCacheToDisk (global::Android.Content.Context context, EvvaDorInstanceConfig config)
            {
                const string __id = "updateCacheToDisk.(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                    __args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                    __args [1] = new global::Java.Interop.JniArgumentValue (config == null ? IntPtr.Zero : config.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the arguments reachable until the call returns, matching the static
                    // version.
                    global::System.GC.KeepAlive (context);
                    global::System.GC.KeepAlive (config);
                }
            }
        }
    }

    /// <summary>
    /// Wraps the Java class com/evvador/android/sdk/CTStringResources. It is built from a Context
    /// and an int array, and its five string values are read through the Component accessors.
    /// </summary>
    [global::Android.Runtime.Register ("com/evvador/android/sdk/CTStringResources", DoNotGenerateAcw=true)]
    public sealed unsafe class CTStringResources : global::Java.Lang.Object {

        /// <summary>
        /// Member table for CTStringResources. The constructor and all five accessors look up their
        /// Java members through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/CTStringResources", typeof (CTStringResources));

        internal static nint class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            // Gives the runtime this binding's declared Java class, alongside ThresholdType.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java CTStringResources without running a constructor.
        /// </summary>
        internal CTStringResources (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Because sRID is params, callers can pass the ids inline, for example new
        /// CTStringResources(ctx, a, b). The ids arrive in Java as a single int array.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;[I)V", "")]
        public unsafe CTStringResources (global::Android.Content.Context context, params int[] sRID) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;[I)V";

            // Skips construction when a Java object is already bound to this peer.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed ints into a new Java int array. Java receives that array, not the
            // managed one.
            nint native_sRID = global::Android.Runtime.JNIEnv.NewArray (sRID);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_sRID);
                // Uses the same start, set-handle, finish order as the other constructors, with
                // the context and the Java array as arguments.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // When sRID is not null, any element values that Java wrote into its array during
                // construction are copied back into sRID. The Java array's local reference is then
                // deleted. When sRID is null, both steps are skipped.
                if (sRID != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_sRID, sRID);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sRID);
                }
                // Keeps the context and the managed array alive until the native constructor has
                // returned.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (sRID);
            }
        }

        /// <summary>
        /// Returns the first string value from the Java component1 method.
        /// </summary>
        [global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
        public string Component1 ()
        {
            const string __id = "component1.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Converts the returned Java string to a .NET string and releases the local reference.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns the second string value, using the same invoke-and-convert steps as Component1.
        /// </summary>
        [global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
        public string Component2 ()
        {
            const string __id = "component2.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns the third string value, converted and released like the others.
        /// </summary>
        [global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
        public string Component3 ()
        {
            const string __id = "component3.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns the fourth string value, invoked nonvirtually on this object.
        /// </summary>
        [global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
        public string Component4 ()
        {
            const string __id = "component4.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns the fifth and last string value, from the Java component5 method.
        /// </summary>
        [global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
        public string Component5 ()
        {
            const string __id = "component5.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }
}
