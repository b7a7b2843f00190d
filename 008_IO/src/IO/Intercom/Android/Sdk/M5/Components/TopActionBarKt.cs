/*
 * Maps the Java class io/intercom/android/sdk/m5/components/TopActionBarKt onto a sealed managed
 * type that can only be created by wrapping an existing Java reference. The peer members object is
 * built once from the JNI name and typeof, and it supplies the class handle and managed type that
 * the overrides return.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.M5.Components
{
    [Register("io/intercom/android/sdk/m5/components/TopActionBarKt", DoNotGenerateAcw = true)]
    public sealed class TopActionBarKt : global::Java.Lang.Object
    {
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

        internal TopActionBarKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// This name string repeats the one in the Register attribute, and both identify the same
        /// Java class, so they must be changed together.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/m5/components/TopActionBarKt", typeof (TopActionBarKt));
    }
}
