/*
 * Wraps a Java converter-factory class as a managed peer around a JNI reference. It exposes no
 * Java methods, only the class handle, peer metadata and wrapping constructor the Android runtime
 * needs. Every lookup resolves through the single static _members table.
 */
using System;
using Android.Runtime;

namespace Com.Jakewharton.Retrofit2.Converter.Kotlinx.Serialization
{
    [global::Android.Runtime.Register("com/jakewharton/retrofit2/converter/kotlinx/serialization/KotlinSerializationConverterFactory", DoNotGenerateAcw = true)]
    public sealed class KotlinSerializationConverterFactory : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle that _members resolved from the registered Java class name.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Gives the runtime base class the Java class handle it treats as this peer's own class
        /// when it resolves members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the managed type paired with that Java class, which the runtime checks against the
        /// instance's actual type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Only the runtime or this assembly wraps an existing Java object here; transfer decides
        /// whether this wrapper takes ownership of javaReference.
        /// </summary>
        internal KotlinSerializationConverterFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Java class name must match the Java side exactly, because every handle above is
        /// looked up through this table.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/jakewharton/retrofit2/converter/kotlinx/serialization/KotlinSerializationConverterFactory", typeof(KotlinSerializationConverterFactory));
    }
}
