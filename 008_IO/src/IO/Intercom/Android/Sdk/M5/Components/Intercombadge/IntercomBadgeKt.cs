/*
 * Binds the existing Java class
 * io/intercom/android/sdk/m5/components/intercombadge/IntercomBadgeKt as a sealed managed peer
 * that exposes no calls of its own. One static JniPeerMembers instance holds the JNI class lookup,
 * and every property reads from it, so the class handle and the managed type always agree.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.M5.Components.Intercombadge
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java wrapper class, because this type only
    /// refers to a Java class that already exists.
    /// </summary>
    [Register("io/intercom/android/sdk/m5/components/intercombadge/IntercomBadgeKt", DoNotGenerateAcw = true)]
    public sealed class IntercomBadgeKt : global::Java.Lang.Object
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

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object reference, and
        /// transfer decides how ownership of that handle passes to this peer.
        /// </summary>
        internal IntercomBadgeKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/m5/components/intercombadge/IntercomBadgeKt", typeof (IntercomBadgeKt));
    }
}
