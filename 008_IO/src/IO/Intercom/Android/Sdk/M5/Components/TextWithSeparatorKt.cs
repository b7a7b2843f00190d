/*
 * Gives managed code a typed peer for the Java class
 * io/intercom/android/sdk/m5/components/TextWithSeparatorKt, with no bound members and no
 * constructor callable from outside the assembly. Each override and class_ref delegates to the
 * static _members, which is built from the JNI name string when the type is initialized.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.M5.Components
{
    [Register("io/intercom/android/sdk/m5/components/TextWithSeparatorKt", DoNotGenerateAcw = true)]
    public sealed class TextWithSeparatorKt : global::Java.Lang.Object
    {
        /// <summary>
        /// The new modifier hides the base class_ref, so JNI calls made through this type use this
        /// Java class and not the base one.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        internal TextWithSeparatorKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// This field is declared last, but as a static initializer it runs before any static
        /// member is read, so the getters above never see it null.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/m5/components/TextWithSeparatorKt", typeof (TextWithSeparatorKt));
    }
}
