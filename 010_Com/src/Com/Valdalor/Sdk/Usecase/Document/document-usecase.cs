/*
 * Exposes two Java enums from the document use case package, DocumentPart and DocumentType, to
 * .NET with the same binding pattern. Their constants are read from Java static fields on each
 * access, and valueOf and values are forwarded to the Java class and converted back. Each type
 * keeps its own JniPeerMembers table, so the two share no state and their lookups never mix. Here
 * the Java constant names are PascalCase and coincide with the property names. Each enum also
 * carries one string accessor read from Java: Part for DocumentPart and Type for DocumentType.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valdalor.Sdk.Usecase.Document
{
    /// <summary>
    /// Wraps the Java enum com/valdalor/sdk/usecase/document/DocumentPart. DoNotGenerateAcw is set
    /// because the Java class already exists in the jar, so no Java wrapper class is produced for
    /// it.
    /// </summary>
    [global::Android.Runtime.Register("com/valdalor/sdk/usecase/document/DocumentPart", DoNotGenerateAcw = true)]
    public sealed class DocumentPart : global::Java.Lang.Enum
    {
        /// <summary>
        /// The key pairs the Java constant name with the JNI signature of DocumentPart. Since the
        /// Java constants are PascalCase, ValueOf("DataPage") resolves the same constant this
        /// DataPage property returns.
        /// </summary>
        [Register("Back")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart Back
        {
            get
            {
                // TransferLocalRef gives the field's local reference to GetObject, which wraps it
                // and releases that reference. Each read crosses JNI because nothing is cached
                // here.
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(_members.StaticFields.GetObjectValue("Back.Lcom/valdalor/sdk/usecase/document/DocumentPart;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BlankPages")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart BlankPages
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(_members.StaticFields.GetObjectValue("BlankPages.Lcom/valdalor/sdk/usecase/document/DocumentPart;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DataPage")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart DataPage
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(_members.StaticFields.GetObjectValue("DataPage.Lcom/valdalor/sdk/usecase/document/DocumentPart;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Front")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart Front
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(_members.StaticFields.GetObjectValue("Front.Lcom/valdalor/sdk/usecase/document/DocumentPart;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FrontCover")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart FrontCover
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(_members.StaticFields.GetObjectValue("FrontCover.Lcom/valdalor/sdk/usecase/document/DocumentPart;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// DocumentType also declares an Unknown constant. The two are distinct constants of
        /// different Java classes and cannot stand in for each other.
        /// </summary>
        [Register("Unknown")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart Unknown
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(_members.StaticFields.GetObjectValue("Unknown.Lcom/valdalor/sdk/usecase/document/DocumentPart;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Hides the inherited member so code in this assembly gets DocumentPart's own Java class
        /// handle, taken from _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Points the inherited Java.Lang.Object machinery at DocumentPart's member table, so
        /// getPart is resolved on this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// Reports the Java class and managed type this binding targets, for the runtime's dispatch
        /// check. Because the class is sealed, an instance's type always matches.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when GetObject wraps an existing Java reference. Keeping it internal stops outside
        /// code from fabricating constants.
        /// </summary>
        internal DocumentPart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Calls Java's getPart and copies the returned java.lang.String into a .NET string.
        /// TransferLocalRef lets GetString release the Java reference after copying. The text is
        /// defined by the Java enum and is not necessarily the constant name.
        /// </summary>
        public unsafe string Part {
            [Register ("getPart", "()Ljava/lang/String;", "")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPart.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Matches the exact, case-sensitive constant name, for example "Front". An unmatched name
        /// throws from Java instead of returning null.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/usecase/document/DocumentPart;", "")]
        public static unsafe global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart ValueOf (string p0)
        {
            // A local Java string owned by this method, released in the finally block below.
            var native_p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/usecase/document/DocumentPart;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even when valueOf throws, so a bad name does not leak the local reference.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/valdalor/sdk/usecase/document/DocumentPart;", "")]
        public static unsafe global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart[] Values ()
        {
            // Returns a new managed array copied from the Java array, in Java declaration order.
            // Editing it has no effect on the enum.
            return (global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valdalor/sdk/usecase/document/DocumentPart;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valdalor.Sdk.Usecase.Document.DocumentPart));
        }

        /// <summary>
        /// DocumentPart's own peer-members table. It is initialized before any static member reads
        /// it, whatever its position in the class.
        /// </summary>
        static readonly JniPeerMembers _members =
            new XAPeerMembers ("com/valdalor/sdk/usecase/document/DocumentPart", typeof (DocumentPart));
    }

    /// <summary>
    /// Binds the Java DocumentType enum with the same layout as DocumentPart, but with its own
    /// peer-members table, so field and method keys are resolved only against the DocumentType
    /// class.
    /// </summary>
    [global::Android.Runtime.Register("com/valdalor/sdk/usecase/document/DocumentType", DoNotGenerateAcw = true)]
    public sealed class DocumentType : global::Java.Lang.Enum
    {
        [Register("DriverLicense")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentType DriverLicense
        {
            get
            {
                // Reads the Java static field through its name and signature key. GetObject takes
                // over and releases the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentType>(_members.StaticFields.GetObjectValue("DriverLicense.Lcom/valdalor/sdk/usecase/document/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IdCard")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentType IdCard
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentType>(_members.StaticFields.GetObjectValue("IdCard.Lcom/valdalor/sdk/usecase/document/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Passport")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentType Passport
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentType>(_members.StaticFields.GetObjectValue("Passport.Lcom/valdalor/sdk/usecase/document/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Unknown")]
        public static global::Com.Valdalor.Sdk.Usecase.Document.DocumentType Unknown
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentType>(_members.StaticFields.GetObjectValue("Unknown.Lcom/valdalor/sdk/usecase/document/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static new IntPtr class_ref
        {
            get
            {
                // Hides the inherited member so code in this assembly gets DocumentType's Java
                // class handle rather than java.lang.Enum's.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Makes the inherited instance-call machinery use DocumentType's member table, so getType
        /// is resolved on this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java reference is wrapped. Keeping it internal stops callers
        /// outside the assembly from creating new wrappers.
        /// </summary>
        internal DocumentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// This string comes from Java's getType and is unrelated to System.Type or GetType(). The
        /// value is defined by the Java enum, copied into a .NET string, and its Java reference is
        /// released after copying.
        /// </summary>
        public unsafe string Type {
            [Register ("getType", "()Ljava/lang/String;", "")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Looks up a constant by its exact PascalCase name, such as "Passport". A name with no
        /// match throws a Java exception.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/usecase/document/DocumentType;", "")]
        public static unsafe global::Com.Valdalor.Sdk.Usecase.Document.DocumentType ValueOf (string p0)
        {
            // A local Java string owned here. The finally block releases it on both success and
            // failure.
            var native_p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/usecase/document/DocumentType;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Usecase.Document.DocumentType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/valdalor/sdk/usecase/document/DocumentType;", "")]
        public static unsafe global::Com.Valdalor.Sdk.Usecase.Document.DocumentType[] Values ()
        {
            // Copies Java's values() array into a new DocumentType[] and releases the Java array
            // reference.
            return (global::Com.Valdalor.Sdk.Usecase.Document.DocumentType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valdalor/sdk/usecase/document/DocumentType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valdalor.Sdk.Usecase.Document.DocumentType));
        }

        /// <summary>
        /// DocumentType's own peer-members table, keyed by its Java class path and separate from
        /// DocumentPart's.
        /// </summary>
        static readonly JniPeerMembers _members =
            new XAPeerMembers ("com/valdalor/sdk/usecase/document/DocumentType", typeof (DocumentType));
    }
}
