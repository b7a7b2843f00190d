/*
 * Wraps a sealed Java class that schedules asynchronous tasks. Managed code builds it from a
 * context and an instance config, which creates the matching Java instance through JNI, and then
 * calls Init. All members share one static peer-members lookup for the Java class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Work
{
    /// <summary>
    /// A public class designed to schedule aysnc task on WorkManager
    /// </summary>
    [Register("com/evvador/android/sdk/pushnotification/work/CTWorkManager", DoNotGenerateAcw = true)]
    public sealed class CTWorkManager : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/pushnotification/work/CTWorkManager", typeof(CTWorkManager));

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
        /// Wraps an existing Java object without creating a new one.
        /// </summary>
        internal CTWorkManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the manager for the given context and instance config
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
        public unsafe CTWorkManager(Context context, EvvaDorInstanceConfig config) :
            base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";

            // When a handle is already set, a Java object already exists for this wrapper, so
            // construction stops here.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // Null arguments become zero handles, which Java receives as null.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);
                // The handle must be adopted before FinishCreateInstance runs the Java constructor
                // with the same two arguments.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps both wrappers reachable until the Java constructor has finished using
                // their handles.
                GC.KeepAlive(context);
                GC.KeepAlive(config);
            }
        }

        [Register("init", "()V", "")]
        public unsafe void Init()
        {
            // Calls this class's own Java init directly, with no virtual lookup, because the
            // sealed type allows no managed subclass to override it.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("init.()V", this, null);
        }
    }
}
