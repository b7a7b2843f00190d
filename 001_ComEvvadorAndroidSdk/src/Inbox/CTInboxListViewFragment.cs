/*
 * Wraps a Java inbox list-view fragment so managed code can create it and use it wherever an
 * AndroidX Fragment is expected. Its members tie the wrapper to the Java class and either adopt an
 * existing Java object or create a new one.
 */
using System;
using AndroidX.Fragment.App;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inbox
{
    /// <summary>
    /// Provides default List view style implementation for displaying the EvvaDor App Inbox UI.
    /// </summary> 
    [Register("com/evvador/android/sdk/inbox/CTInboxListViewFragment", DoNotGenerateAcw = true)]
    public class CTInboxListViewFragment : Fragment
    {
        /// <summary>
        /// Ties constructor calls to the Java fragment class by its JNI name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inbox/CTInboxListViewFragment", typeof(CTInboxListViewFragment));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java fragment; transfer decides whether its reference is taken over.
        /// </summary>
        protected CTInboxListViewFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inbox']/class[@name='CTInboxListViewFragment']/constructor[@name='CTInboxListViewFragment' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe CTInboxListViewFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means this wrapper is bound, so no second Java fragment
            // is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creates the Java fragment with its no-argument constructor and attaches it to
                // this wrapper before construction finishes.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
