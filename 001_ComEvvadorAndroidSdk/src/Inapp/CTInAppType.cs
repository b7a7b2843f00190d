/*
 * Exposes a Java enum to C# through JNI, giving each constant a static property along with the
 * enum's valueOf and values methods. Every property reads a static field of the Java class and
 * wraps the returned local reference in a managed peer. ValueOf and Values instead call static
 * Java methods and convert the results. All of these lookups go through the single _members table,
 * which is bound to the Java class path and to this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp
{
    /// <summary>
    /// DoNotGenerateAcw = true tells the Android build that the Java class already exists, so no
    /// callable wrapper is produced for it and this type only maps onto it.
    /// </summary>
    [global::Android.Runtime.Register("com/evvador/android/sdk/inapp/CTInAppType", DoNotGenerateAcw = true)]
    public sealed class CTInAppType : global::Java.Lang.Enum
    {
        /// <summary>
        /// The member table is shared by every property and method below; its typeof argument is
        /// the managed type reported back by ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/CTInAppType", typeof(CTInAppType));

        /// <summary>
        /// Each read crosses into Java anew, with no caching here. The key is the field name, a
        /// dot, then the JNI type descriptor, for example
        /// "CTInAppTypeAlert.Lcom/evvador/android/sdk/inapp/CTInAppType;". TransferLocalRef hands
        /// the local reference to GetObject, which releases it once the wrapper is obtained.
        /// </summary>
        [global::Android.Runtime.Register("CTInAppTypeAlert")]
        public static CTInAppType CTInAppTypeAlert => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeAlert.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeCover")]
        public static CTInAppType CTInAppTypeCover => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeCover.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeCoverHTML")]
        public static CTInAppType CTInAppTypeCoverHTML => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeCoverHTML.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// The part before the dot must match the Java field name exactly; a mismatch is only
        /// detected at run time, when the property is read.
        /// </summary>
        [global::Android.Runtime.Register("CTInAppTypeCoverImageOnly")]
        public static CTInAppType CTInAppTypeCoverImageOnly => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeCoverImageOnly.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeFooter")]
        public static CTInAppType CTInAppTypeFooter => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeFooter.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeFooterHTML")]
        public static CTInAppType CTInAppTypeFooterHTML => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeFooterHTML.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeHalfInterstitial")]
        public static CTInAppType CTInAppTypeHalfInterstitial => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeHalfInterstitial.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeHalfInterstitialHTML")]
        public static CTInAppType CTInAppTypeHalfInterstitialHTML => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeHalfInterstitialHTML.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeHalfInterstitialImageOnly")]
        public static CTInAppType CTInAppTypeHalfInterstitialImageOnly => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeHalfInterstitialImageOnly.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeHeader")]
        public static CTInAppType CTInAppTypeHeader => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeHeader.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeHeaderHTML")]
        public static CTInAppType CTInAppTypeHeaderHTML => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeHeaderHTML.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// This constant follows the same pattern as the others, and its field name is resolved in
        /// the same way.
        /// </summary>
        [global::Android.Runtime.Register("CTInAppTypeHTML")]
        public static CTInAppType CTInAppTypeHTML => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeHTML.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeInterstitial")]
        public static CTInAppType CTInAppTypeInterstitial => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeInterstitial.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        [global::Android.Runtime.Register("CTInAppTypeInterstitialHTML")]
        public static CTInAppType CTInAppTypeInterstitialHTML => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeInterstitialHTML.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// The same ownership transfer applies to every constant, so callers never delete the
        /// returned reference themselves.
        /// </summary>
        [global::Android.Runtime.Register("CTInAppTypeInterstitialImageOnly")]
        public static CTInAppType CTInAppTypeInterstitialImageOnly => global::Java.Lang.Object.GetObject<CTInAppType>(_members.StaticFields.GetObjectValue("CTInAppTypeInterstitialImageOnly.Lcom/evvador/android/sdk/inapp/CTInAppType;").Handle, transfer: JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Gives other code in this assembly the raw JNI handle of the Java class.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returning the shared table lets base-class calls resolve fields and methods against this
        /// Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The Java class handle and the managed type below tell the runtime which class pair this
        /// wrapper stands for.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime calls this when wrapping an existing Java constant, and transfer states who
        /// owns javaReference. Because it is internal, user code cannot build new constants.
        /// </summary>
        internal CTInAppType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/CTInAppType;", "")]
        public static unsafe CTInAppType ValueOf(string name)
        {
            // NewString makes a Java copy of name as a local reference, which must be freed by
            // hand.
            IntPtr nativeName = JNIEnv.NewString(name);
            // The finally block frees the string even when valueOf throws, which Java's
            // Enum.valueOf does for a name with no matching constant.
            try
            {
                // A single stack slot holds the one string argument and avoids a heap allocation.
                // Taking this pointer is why the method is marked unsafe.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                // As with fields, the key is the method name, a dot, and its JNI signature, here
                // taking a String and returning the enum.
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/CTInAppType;", args);
                return global::Java.Lang.Object.GetObject<CTInAppType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [global::Android.Runtime.Register("values", "()[Lcom/evvador/android/sdk/inapp/CTInAppType;", "")]
        public static unsafe CTInAppType[] Values()
        {
            // values() takes no arguments, so null is passed in place of an argument array.
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/evvador/android/sdk/inapp/CTInAppType;", null);
            // GetArray builds a new managed array with one wrapper per element, in Java
            // declaration order, and TransferLocalRef frees the Java array's local reference
            // afterwards.
            return (CTInAppType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(CTInAppType));
        }
    }
}
