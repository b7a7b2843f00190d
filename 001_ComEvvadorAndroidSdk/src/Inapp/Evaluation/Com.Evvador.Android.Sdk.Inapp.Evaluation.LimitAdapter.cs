/*
 * Wraps a Java limit object built from a JSON description. The constructor hands the JSONObject to
 * Java, and the getters read the frequency, limit and limit type back over JNI on each access.
 * ToJsonObject asks Java for a JSON form of the object. Lists of these wrappers are what the
 * evaluation manager's limit check takes.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Inapp.Evaluation
{
    [Register("com/evvador/android/sdk/inapp/evaluation/LimitAdapter", DoNotGenerateAcw = true)]
    public sealed class LimitAdapter : Java.Lang.Object
    {
        /// <summary>
        /// Caches the Java class and the method IDs named by the "name.signature" strings used
        /// below.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/LimitAdapter", typeof(LimitAdapter));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when Java hands back an existing limit object to be wrapped.
        /// </summary>
        internal LimitAdapter(nint javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lorg/json/JSONObject;)V", "")]
        public unsafe LimitAdapter(JSONObject limitJSON)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lorg/json/JSONObject;)V";

            // Stops here if Java already created this object and is only activating its managed
            // peer.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null JSONObject is passed as a null Java reference, and the Java constructor
                // decides how to treat it.
                args[0] = new JniArgumentValue(limitJSON == null ? IntPtr.Zero : limitJSON.Handle);
                // The wrapper takes over the new handle before FinishCreateInstance runs the Java
                // constructor.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the JSONObject wrapper reachable so its handle stays valid through the
                // constructor call.
                GC.KeepAlive(limitJSON);
            }
        }

        public unsafe int Frequency
        {
            [Register("getFrequency", "()I", "")]
            get
            {
                // The int comes back by value, so there is no reference to release, and it is read
                // from Java on every access.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getFrequency.()I", this, null);
            }
        }

        public unsafe int Limit
        {
            [Register("getLimit", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getLimit.()I", this, null);
            }
        }

        public unsafe LimitType LimitType
        {
            [Register("getLimitType", "()Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getLimitType.()Lcom/evvador/android/sdk/inapp/evaluation/LimitType;", this, null);
                // Wraps the returned LimitType object; a null Java result gives null.
                return GetObject<LimitType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("toJsonObject", "()Lorg/json/JSONObject;", "")]
        public unsafe JSONObject ToJsonObject()
        {
            // Wraps the JSONObject that Java returns and takes over its reference; whether it is a
            // new object is decided in Java.
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("toJsonObject.()Lorg/json/JSONObject;", this, null);
            return GetObject<JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
