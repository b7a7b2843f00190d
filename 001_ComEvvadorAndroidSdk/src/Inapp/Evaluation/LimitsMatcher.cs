/*
 * Exposes two Java classes to managed code through JNI: a limits matcher that answers two yes/no
 * questions about a list of limit adapters and a campaign id, and an enum of limit kinds with its
 * Kotlin companion. Every member finds its Java target through a cached peer-members table, keyed
 * by "name.signature" strings. Each call turns managed arguments into JNI handles, invokes the
 * Java method and wraps the result. Strings and lists become local references that are released in
 * finally blocks. Peer objects are passed by their existing handle and kept alive until the call
 * returns.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Inapp;
using Java.Interop;
using Org.Json;



namespace Com.Evvador.Android.Sdk.Inapp.Evaluation
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to produce a Java-side wrapper class, so the registered
    /// Java class is the implementation every call reaches.
    /// </summary>
    [Register("com/evvador/android/sdk/inapp/evaluation/LimitsMatcher", DoNotGenerateAcw = true)]
    public sealed class LimitsMatcher : Java.Lang.Object
    {
        /// <summary>
        /// JNI constructor signature: an ImpressionManager and a TriggerManager, returning void. It
        /// must match the Register string on the public constructor, because both
        /// StartCreateInstance and FinishCreateInstance resolve the constructor by this exact text.
        /// </summary>
        private const string ConstructorSignature = "(Lcom/evvador/android/sdk/inapp/ImpressionManager;Lcom/evvador/android/sdk/inapp/TriggerManager;)V";

        /// <summary>
        /// Caches the Java class by its JNI name; every field and method lookup in this class
        /// resolves through this table using the "name.signature" strings below.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/LimitsMatcher", typeof(LimitsMatcher));

        /// <summary>
        /// Raw JNI handle of the Java class, for code in this assembly that needs the class
        /// reference itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hidden from debuggers and editors because only the interop runtime uses it; it hands the
        /// base Java.Lang.Object the same members table the methods here use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name this exact Java class and managed type to the base
        /// object, which matches the nonvirtual calls made by the methods below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as one returned from
        /// a Java method; transfer says whether this wrapper takes over the given reference or
        /// leaves it with the caller.
        /// </summary>
        internal LimitsMatcher(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java object in three ordered steps: allocate it, bind its handle to this
        /// wrapper, then run the Java constructor on it.
        /// </summary>
        [Register(".ctor", "(Lcom/evvador/android/sdk/inapp/ImpressionManager;Lcom/evvador/android/sdk/inapp/TriggerManager;)V", "")]
        public unsafe LimitsMatcher(ImpressionManager manager, TriggerManager triggerManager)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is non-zero only when this wrapper is already bound to a Java object, and
            // then no second object is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The two JNI arguments live on the stack for the length of the call, so no
                // managed allocation is needed to pass them.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null manager is passed as IntPtr.Zero, which Java receives as null; whether
                // the Java constructor accepts that is decided on the Java side.
                args[0] = new JniArgumentValue(manager == null ? IntPtr.Zero : manager.Handle);
                args[1] = new JniArgumentValue(triggerManager == null ? IntPtr.Zero : triggerManager.Handle);
                // Allocates the Java object without running its constructor yet; GetType() lets
                // the runtime choose the Java class that matches this wrapper type.
                var instance = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                // Binds the new object to this wrapper before its constructor runs;
                // TransferLocalRef hands the local reference to the wrapper, so it is not released
                // separately here.
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the now-bound object with the same signature and
                // arguments used for allocation.
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                // Only raw handles went to JNI, so both managed wrappers are kept reachable up to
                // this point; without this the collector could finalize one and release its Java
                // object while the constructor still uses it.
                GC.KeepAlive(manager);
                GC.KeepAlive(triggerManager);
            }
        }

        /// <summary>
        /// Forwards to Java matchWhenLimits and returns its boolean unchanged; the answer is
        /// computed entirely by the Java instance built from the two managers.
        /// </summary>
        [Register("matchWhenLimits", "(Ljava/util/List;Ljava/lang/String;)Z", "")]
        public unsafe bool MatchWhenLimits(IList<LimitAdapter> whenLimits, string campaignId)
        {
            // Turns the managed list into a local JNI reference to a java.util.List that the Java
            // method can read.
            IntPtr nativeWhenLimits = JavaList<LimitAdapter>.ToLocalJniHandle(whenLimits);
            // Local Java string for the campaign id; this method owns it and the list handle, and
            // deletes both below.
            IntPtr nativeCampaignId = JNIEnv.NewString(campaignId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeWhenLimits);
                args[1] = new JniArgumentValue(nativeCampaignId);
                // Nonvirtual call into this class's own Java method; the class is sealed, so no
                // override can be chosen instead.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("matchWhenLimits.(Ljava/util/List;Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                // Local references are deleted in finally so they are freed even when the Java
                // call throws; JNI caps how many local references can exist at once, which matters
                // when this runs in a loop.
                JNIEnv.DeleteLocalRef(nativeWhenLimits);
                JNIEnv.DeleteLocalRef(nativeCampaignId);
                // Keeps the managed list reachable until the Java call and the handle cleanup have
                // finished.
                GC.KeepAlive(whenLimits);
            }
        }

        /// <summary>
        /// Same marshalling and cleanup as MatchWhenLimits with the same two arguments, but calls
        /// Java shouldDiscard and returns its boolean unchanged.
        /// </summary>
        [Register("shouldDiscard", "(Ljava/util/List;Ljava/lang/String;)Z", "")]
        public unsafe bool ShouldDiscard(IList<LimitAdapter> whenLimits, string campaignId)
        {
            IntPtr nativeWhenLimits = JavaList<LimitAdapter>.ToLocalJniHandle(whenLimits);
            IntPtr nativeCampaignId = JNIEnv.NewString(campaignId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeWhenLimits);
                args[1] = new JniArgumentValue(nativeCampaignId);
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("shouldDiscard.(Ljava/util/List;Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeWhenLimits);
                JNIEnv.DeleteLocalRef(nativeCampaignId);
                GC.KeepAlive(whenLimits);
            }
        }

        /// <summary>
        /// Peer for a nested Java class with no callable members here; it carries only the interop
        /// plumbing and the handle constructor, so managed code can wrap an existing instance but
        /// has no way to create one.
        /// </summary>
        [Register("com/evvador/android/sdk/inapp/evaluation/LimitsMatcher$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/LimitsMatcher$WhenMappings", typeof(WhenMappings));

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
            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }
        }
    }

    /// <summary>
    /// Wraps a Java enum. Nine constants are each read from a static field of the Java class, and
    /// the remaining members forward to getType, valueOf, values and the companion.
    /// </summary>
    [Register("com/evvador/android/sdk/inapp/evaluation/LimitType", DoNotGenerateAcw = true)]
    public sealed class LimitType : Java.Lang.Enum
    {
        /// <summary>
        /// Members table for the enum class; the static field reads and the static valueOf and
        /// values calls all resolve through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/LimitType", typeof(LimitType));

        /// <summary>
        /// Each read performs a fresh JNI static field lookup; the field key is "Name." followed by
        /// this enum's own type descriptor, and GetObject wraps the returned reference as a
        /// LimitType and takes over that local reference.
        /// </summary>
        [Register("Days")]
        public static LimitType Days
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Days.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Ever")]
        public static LimitType Ever
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Ever.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Hours")]
        public static LimitType Hours
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Hours.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Minutes")]
        public static LimitType Minutes
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Minutes.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// The OnEvery and OnExactly constants are read exactly like the time-unit ones; only the
        /// field name in the key differs.
        /// </summary>
        [Register("OnEvery")]
        public static LimitType OnEvery
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("OnEvery.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("OnExactly")]
        public static LimitType OnExactly
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("OnExactly.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Seconds")]
        public static LimitType Seconds
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Seconds.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Session")]
        public static LimitType Session
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Session.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Weeks")]
        public static LimitType Weeks
        {
            get { return GetObject<LimitType>(_members.StaticFields.GetObjectValue("Weeks.Lcom/evvador/android/sdk/inapp/evaluation/LimitType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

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
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java enum constant; the runtime uses it when a static field read or a
        /// method call returns a LimitType.
        /// </summary>
        internal LimitType(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls getType on the Java constant each time it is read; GetString copies the Java
        /// string into a managed string and takes over the local reference.
        /// </summary>
        public unsafe string Type
        {
            [Register("getType", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getType.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Java enum valueOf matches the declared constant name exactly and is case sensitive. For
        /// example, "Days" yields Days, while "days" or any unknown name makes Java throw
        /// IllegalArgumentException, which reaches managed code as an exception.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", "")]
        public static unsafe LimitType ValueOf(string value)
        {
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", args);
                return GetObject<LimitType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The local string is deleted in finally, so it is freed whether valueOf returns
                // or throws.
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        /// <summary>
        /// Java values() builds a new array of all constants in declaration order on each call;
        /// GetArray copies it into a managed LimitType array and takes over the array reference.
        /// </summary>
        [Register("values", "()[Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", "")]
        public static unsafe LimitType[] Values()
        {
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", null);
            return (LimitType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(LimitType));
        }

        /// <summary>
        /// Peer for the enum's Kotlin companion object; FromString is an instance method on it, so
        /// a companion instance is needed to call it.
        /// </summary>
        [Register("com/evvador/android/sdk/inapp/evaluation/LimitType$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// Signature of the constructor that takes Kotlin's DefaultConstructorMarker, the
            /// marker parameter Kotlin adds to synthetic constructors.
            /// </summary>
            private const string ConstructorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

            private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/LimitType$Companion", typeof(Companion));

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
            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Same allocate, bind and construct sequence as the matcher constructor; a null marker
            /// becomes a Java null argument.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    var instance = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
                }
                finally
                {
                    GC.KeepAlive(_constructor_marker);
                }
            }

            /// <summary>
            /// Passes type as a local Java string to the companion's fromString and wraps the
            /// returned constant; the result for an unrecognized string is decided on the Java
            /// side.
            /// </summary>
            [Register("fromString", "(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", "")]
            public unsafe LimitType FromString(string type)
            {
                IntPtr nativeType = JNIEnv.NewString(type);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeType);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("fromString.(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", this, args);
                    return GetObject<LimitType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Frees the local string whether fromString returns or throws.
                    JNIEnv.DeleteLocalRef(nativeType);
                }
            }
        }
    }
}
