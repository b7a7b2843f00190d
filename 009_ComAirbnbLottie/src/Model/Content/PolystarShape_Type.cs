/*
 * Wraps the Java enum PolystarShape$Type as a sealed nested class and exposes two of its
 * constants, Polygon and Star. Each constant, and each lookup by int, by name or over all values,
 * is read from the Java class through the nested class's own _members table, and the result comes
 * back as a managed wrapper.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Airbnb.Lottie.Model.Content;

public partial class PolystarShape
{
    [Register("com/airbnb/lottie/model/content/PolystarShape$Type", DoNotGenerateAcw = true)]
    public sealed class Type : Java.Lang.Enum
    {
        /// <summary>
        /// A separate peer table for the nested Java class. The "$" in the JNI name marks the class
        /// as nested inside PolystarShape.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/airbnb/lottie/model/content/PolystarShape$Type", typeof(PolystarShape.Type));

        [Register("POLYGON")]
        public static PolystarShape.Type Polygon
        {
            get
            {
                // Reads the static field on every access. The local reference is handed to the
                // wrapper that GetObject returns.
                var __v = _members.StaticFields.GetObjectValue("POLYGON.Lcom/airbnb/lottie/model/content/PolystarShape$Type;");
                return Java.Lang.Object.GetObject<PolystarShape.Type>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("STAR")]
        public static PolystarShape.Type Star
        {
            get
            {
                var __v = _members.StaticFields.GetObjectValue("STAR.Lcom/airbnb/lottie/model/content/PolystarShape$Type;");
                return Java.Lang.Object.GetObject<PolystarShape.Type>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Only the runtime creates instances, by wrapping Java enum constants that already exist.
        /// .NET code gets them through the properties and static methods here.
        /// </summary>
        internal Type(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("forValue", "(I)Lcom/airbnb/lottie/model/content/PolystarShape$Type;", "")]
        public static unsafe PolystarShape.Type ForValue(int value)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            var __rm = _members.StaticMethods.InvokeObjectMethod("forValue.(I)Lcom/airbnb/lottie/model/content/PolystarShape$Type;", __args);
            return Java.Lang.Object.GetObject<PolystarShape.Type>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/airbnb/lottie/model/content/PolystarShape$Type;", "")]
        public static unsafe PolystarShape.Type ValueOf(string name)
        {
            // The Java string is created here and deleted in finally after the call, whether or
            // not the call throws.
            IntPtr native_name = Android.Runtime.JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // Java's enum valueOf needs the exact constant name, for example "STAR", and
                // throws IllegalArgumentException for any other name.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/airbnb/lottie/model/content/PolystarShape$Type;", __args);
                return Java.Lang.Object.GetObject<PolystarShape.Type>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
            }
        }

        [Register("values", "()[Lcom/airbnb/lottie/model/content/PolystarShape$Type;", "")]
        public static unsafe PolystarShape.Type[] Values()
        {
            // Java's values() returns a fresh array on each call. GetArray converts it into a
            // managed array of wrappers and releases the local reference.
            var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/airbnb/lottie/model/content/PolystarShape$Type;", null);
            return (PolystarShape.Type[])Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(PolystarShape.Type));
        }
    }
}
