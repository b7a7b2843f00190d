/*
 * Wraps three Java classes as managed peers so that C# can call them through JNI. Each class keeps
 * a static JniPeerMembers keyed by its Java class name. Every call looks up the Java method there
 * by name and JNI signature, packs its arguments into a stack-allocated JniArgumentValue array,
 * and invokes it. PackageUtils offers two static boolean checks that take an Android Context,
 * UriHelper offers two static methods returning a Bundle and a JSONObject, and CTExecutorFactory
 * offers only construction. Java objects returned by calls are wrapped with GetObject, which takes
 * ownership of the local reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Evvador.Android.Sdk.Utils
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to create a Java callable wrapper, so this type binds
    /// to the existing Java class named in Register instead of defining a new one.
    /// </summary>
    [Register("com/evvador/android/sdk/utils/PackageUtils", DoNotGenerateAcw = true)]
    public unsafe class PackageUtils : Java.Lang.Object
    {
        /// <summary>
        /// Every instance and static call below goes through this object, which resolves and caches
        /// method IDs for the Java class, so the class name string must match the Register path
        /// exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/utils/PackageUtils", typeof(PackageUtils));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType report to the Java.Lang.Object base which Java class
        /// and managed type this binding covers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists, and transfer says whether this peer takes over
        /// the given reference.
        /// </summary>
        protected PackageUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public PackageUtils() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already attached means the Java object exists, and creating another
            // would leave two Java objects behind one peer.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "()V";
            // Passing GetType() lets a managed subclass create an instance of its own Java type
            // rather than always a PackageUtils.
            JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // TransferLocalRef makes the peer own the reference and release the local one. The
            // handle must be set before FinishCreateInstance runs the Java constructor on it.
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        [Register("isGooglePlayServicesAvailable", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsGooglePlayServicesAvailable(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null context is sent to Java as a null reference (IntPtr.Zero), and the Java
                // method's own code decides what it returns in that case.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("isGooglePlayServicesAvailable.(Landroid/content/Context;)Z", args);
            }
            finally
            {
                // Keeps the managed Context reachable until the JNI call returns, so its handle
                // stays valid while Java is using it.
                GC.KeepAlive(context);
            }
        }

        [Register("isGooglePlayStoreAvailable", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsGooglePlayStoreAvailable(global::Android.Content.Context context)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                return _members.StaticMethods.InvokeBooleanMethod("isGooglePlayStoreAvailable.(Landroid/content/Context;)Z", args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }
    }

    /// <summary>
    /// The class is sealed and its wrapping constructor is internal, so outside code can only
    /// create new instances or use the static helpers.
    /// </summary>
    [Register("com/evvador/android/sdk/utils/UriHelper", DoNotGenerateAcw = true)]
    public sealed unsafe class UriHelper : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/utils/UriHelper", typeof(UriHelper));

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

        internal UriHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public UriHelper() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "()V";
            JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        [Register("getAllKeyValuePairs", "(Ljava/lang/String;Z)Landroid/os/Bundle;", "")]
        public static unsafe global::Android.OS.Bundle GetAllKeyValuePairs(string url, bool encodeValues)
        {
            // Turns the C# string into a Java local reference that must be released by hand, which
            // the finally block does even when the call throws.
            IntPtr nativeUrl = JNIEnv.NewString(url);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeUrl);
                args[1] = new JniArgumentValue(encodeValues);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getAllKeyValuePairs.(Ljava/lang/String;Z)Landroid/os/Bundle;", args);
                // Wraps the returned Bundle and takes over its local reference, and a Java null
                // comes back as null.
                return GetObject<global::Android.OS.Bundle>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
            }
        }

        [Register("getUrchinFromUri", "(Landroid/net/Uri;)Lorg/json/JSONObject;", "")]
        public static unsafe Org.Json.JSONObject GetUrchinFromUri(global::Android.Net.Uri uri)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(uri == null ? IntPtr.Zero : uri.Handle);
                // The lookup key combines the method name with its JNI signature, so both must
                // match the Java declaration or the lookup fails.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getUrchinFromUri.(Landroid/net/Uri;)Lorg/json/JSONObject;", args);
                return GetObject<Org.Json.JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(uri);
            }
        }
    }
}

namespace Com.Evvador.Android.Sdk.Task
{
    /// <summary>
    /// Only construction is bound for this class, and no other methods are exposed here.
    /// </summary>
    [Register("com/evvador/android/sdk/task/CTExecutorFactory", DoNotGenerateAcw = true)]
    public unsafe class CTExecutorFactory : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/task/CTExecutorFactory", typeof(CTExecutorFactory));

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

        protected CTExecutorFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public CTExecutorFactory() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Uses the same guard and creation sequence as PackageUtils: it skips creation when a
            // handle already exists, and otherwise creates the object and runs the no-argument
            // Java constructor.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "()V";
            JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }
    }
}
