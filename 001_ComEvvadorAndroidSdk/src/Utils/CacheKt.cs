/*
 * Lets .NET code call one static Java method through JNI: the method hands any Java object to it
 * and returns the int it computes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Utils
{
    [Register("com/evvador/android/sdk/utils/CacheKt", DoNotGenerateAcw = true)]
    public sealed class CacheKt : Java.Lang.Object
    {
        /// <summary>
        /// Binds this type to the Java class by name; SizeInKb finds its static method through this
        /// table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/utils/CacheKt", typeof(CacheKt));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used only when the runtime wraps an existing Java object of this class.
        /// </summary>
        internal CacheKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Static Java methods are called with no receiver object, so this goes through
        /// StaticMethods and needs no CacheKt instance.
        /// </summary>
        [Register("sizeInKb", "(Ljava/lang/Object;)I", "")]
        public static unsafe int SizeInKb(Java.Lang.Object obj)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null object is sent to Java as null; how the Java method handles null is not
                // visible here.
                args[0] = new JniArgumentValue(obj == null ? IntPtr.Zero : obj.Handle);
                return _members.StaticMethods.InvokeInt32Method("sizeInKb.(Ljava/lang/Object;)I", args);
            }
            finally
            {
                // Keeps obj alive until the call that received its raw handle has returned.
                GC.KeepAlive(obj);
            }
        }
    }
}
