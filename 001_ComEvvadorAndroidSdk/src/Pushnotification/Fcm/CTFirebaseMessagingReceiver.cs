/*
 * Wraps a Java broadcast receiver so managed code can create it and call its onReceive and
 * onNotificationRendered methods through JNI, and so Java calls to those methods reach managed
 * overrides. One static JniPeerMembers instance holds the Java class lookup that every member
 * shares. The handler getters named in the Register attributes build the callback delegates
 * lazily. Each native entry point finds the managed peer for the Java handle and calls its virtual
 * method. Those managed methods then invoke the Java implementation with virtual dispatch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Interfaces;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification.Fcm
{
    /// <summary>
    /// CTFirebaseMessagingReceiver
    /// </summary>
    [Register("com/evvador/android/sdk/pushnotification/fcm/CTFirebaseMessagingReceiver", DoNotGenerateAcw = true)]
    public class CTFirebaseMessagingReceiver : BroadcastReceiver, INotificationRenderedListener
    {
        /// <summary>
        /// Every member uses this to resolve the Java class by its JNI name and to map it to this
        /// managed type.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/pushnotification/fcm/CTFirebaseMessagingReceiver", typeof(CTFirebaseMessagingReceiver));

        /// <summary>
        /// Cached callback delegates stay null until their handler getter first runs, and each
        /// getter returns the same delegate after that.
        /// </summary>
        private static Delegate cb_onNotificationRendered_Z;
        private static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;

        /// <summary>
        /// Raw JNI handle of the Java class, read through the shared peer members.
        /// </summary>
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
        /// Wraps an existing Java object, and transfer decides whether this wrapper takes ownership
        /// of the reference.
        /// </summary>
        protected CTFirebaseMessagingReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// CTFirebaseMessagingReceiver
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe CTFirebaseMessagingReceiver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // When a handle is already set, a Java instance already backs this object, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // These three steps must run in this order, since the handle has to be set before
            // FinishCreateInstance receives this; null is passed because the "()V" constructor
            // takes no arguments.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        private static Delegate GetOnNotificationRendered_ZHandler()
        {
            // The delegate is created once, on the first request, and every later call returns the
            // same one.
            if (cb_onNotificationRendered_Z == null)
            {
                cb_onNotificationRendered_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_OnNotificationRendered_Z);
            }
            return cb_onNotificationRendered_Z;
        }

        private static void n_OnNotificationRendered_Z(IntPtr jnienv, IntPtr native__this, bool isRendered)
        {
            // DoNotTransfer leaves the incoming JNI reference owned by the caller, so this wrapper
            // does not release it.
            var receiver = Java.Lang.Object.GetObject<CTFirebaseMessagingReceiver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            receiver.OnNotificationRendered(isRendered);
        }

        [Register("onNotificationRendered", "(Z)V", "GetOnNotificationRendered_ZHandler")]
        public virtual unsafe void OnNotificationRendered(bool isRendered)
        {
            // One stack slot matches the single boolean in the "(Z)V" signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(isRendered);
            // Virtual dispatch on the Java object lets a Java subclass override run.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onNotificationRendered.(Z)V", this, args);
        }

        private static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler()
        {
            if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
            {
                cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
            }
            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        }

        private static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
        {
            // Turns the receiver, context and intent handles into managed wrappers before the
            // managed override runs.
            var receiver = Java.Lang.Object.GetObject<CTFirebaseMessagingReceiver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = Java.Lang.Object.GetObject<Context>(native_context, JniHandleOwnership.DoNotTransfer);
            var intent = Java.Lang.Object.GetObject<Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            receiver.OnReceive(context, intent);
        }

        [Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive(Context context, Intent intent)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null context or intent is passed as a zero handle, which Java sees as null.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(intent == null ? IntPtr.Zero : intent.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, args);
            }
            finally
            {
                // Keeps the wrappers from being collected while the Java call still uses their
                // handles.
                GC.KeepAlive(context);
                GC.KeepAlive(intent);
            }
        }
    }
}
