/*
 * Exposes the Java Step enum to .NET as a sealed Java.Lang.Enum subclass whose members all
 * delegate to one shared JniPeerMembers table built from the Java class path. Each static property
 * reads a Java static field every time it is accessed and wraps the returned reference as a Step,
 * so no constant is cached on the managed side. Order calls an instance accessor on the Java
 * object, while ValueOf and Values forward to the enum's static Java methods and convert their
 * results back. The only constructor is internal and takes an existing Java reference, so callers
 * outside this assembly cannot make new constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valdalor.Sdk.UI.Main
{
    /// <summary>
    /// Wraps the Java enum com/valdalor/sdk/ui/main/Step, the steps of the verification flow. Its
    /// Java constants are upper snake case while the properties are PascalCase, so the Register
    /// names, not the property names, are what ValueOf accepts and Name() returns.
    /// </summary>
    [global::Android.Runtime.Register("com/valdalor/sdk/ui/main/Step", DoNotGenerateAcw = true)]
    public sealed class Step : global::Java.Lang.Enum
    {
        /// <summary>
        /// The Register name must match the Java field exactly, including its upper snake case. The
        /// PascalCase property name plays no part in the JNI lookup, so a property can be renamed
        /// freely. The attribute and the string key in the getter must change together if the Java
        /// field is renamed, or the lookup fails at run time rather than at compile time.
        /// </summary>
        [Register("CAPTURE_DOCUMENT_BACK_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CaptureDocumentBackInstructions
        {
            // Each read crosses JNI and builds or finds a managed wrapper. Code that checks the
            // current step many times, for example in a loop, can read the property once and keep
            // the result.
            get
            {
                // The key is the field name, a dot, then the JNI type signature of the field, and
                // the peer members split it to resolve the static field. GetObjectValue returns a
                // local reference, and TransferLocalRef hands it to GetObject, which wraps it as a
                // Step and releases that local reference, so the caller has nothing to delete.
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_DOCUMENT_BACK_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Like every constant here, this is a distinct Java field with its own key string. A typo
        /// in the key compiles without error and only fails when this getter is first read.
        /// </summary>
        [Register("CAPTURE_DOCUMENT_FRONT_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CaptureDocumentFrontInstructions
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_DOCUMENT_FRONT_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CAPTURE_DOCUMENT_MRZ_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CaptureDocumentMrzInstructions
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_DOCUMENT_MRZ_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CAPTURE_DOCUMENT_NFC_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CaptureDocumentNfcInstructions
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_DOCUMENT_NFC_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CAPTURE_FACE_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CaptureFaceInstructions
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_FACE_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// CAPTURE_POA and CAPTURE_POA_INSTRUCTIONS below are separate Java constants with separate
        /// fields. Selecting one does not imply the other.
        /// </summary>
        [Register("CAPTURE_POA")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CapturePoa
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_POA.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CAPTURE_POA_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CapturePoaInstructions
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_POA_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CAPTURE_SELFIE_WITH_DOCUMENT_INSTRUCTIONS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step CaptureSelfieWithDocumentInstructions
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("CAPTURE_SELFIE_WITH_DOCUMENT_INSTRUCTIONS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("COMPARE")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Compare
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("COMPARE.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FACE_AUTH")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step FaceAuth
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("FACE_AUTH.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FACE_AUTH_SUCCESS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step FaceAuthSuccess
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("FACE_AUTH_SUCCESS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FAILURE_NFC")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step FailureNfc
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("FAILURE_NFC.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FINISH")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Finish
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("FINISH.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FORCE_START")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step ForceStart
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("FORCE_START.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IDENTIFICATION_WAITING_PAGE")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step IdentificationWaitingPage
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("IDENTIFICATION_WAITING_PAGE.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IDENTIFICATION_WAITING_PAGE_RESULT")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step IdentificationWaitingPageResult
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("IDENTIFICATION_WAITING_PAGE_RESULT.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("INITIALIZE")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Initialize
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("INITIALIZE.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MRZ_FAILURE")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step MrzFailure
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("MRZ_FAILURE.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MRZ_SUCCESS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step MrzSuccess
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("MRZ_SUCCESS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NFC_NOT_ALLOWED")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step NfcNotAllowed
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("NFC_NOT_ALLOWED.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("REGISTRATION")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Registration
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("REGISTRATION.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SCAN_MRZ")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step ScanMrz
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("SCAN_MRZ.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SCAN_NFC")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step ScanNfc
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("SCAN_NFC.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SELECT_DOCUMENT")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step SelectDocument
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("SELECT_DOCUMENT.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SELECT_POA_METHOD")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step SelectPoaMethod
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("SELECT_POA_METHOD.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("START")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Start
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("START.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SUCCESS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Success
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("SUCCESS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TAKE_DOCUMENT_BACK")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step TakeDocumentBack
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("TAKE_DOCUMENT_BACK.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TAKE_DOCUMENT_FRONT")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step TakeDocumentFront
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("TAKE_DOCUMENT_FRONT.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TAKE_FACE")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step TakeFace
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("TAKE_FACE.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TAKE_SELFIE_WITH_DOCUMENT")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step TakeSelfieWithDocument
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("TAKE_SELFIE_WITH_DOCUMENT.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TERMS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Terms
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("TERMS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TOO_MANY_ATTEMPTS")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step TooManyAttempts
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("TOO_MANY_ATTEMPTS.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UPLOAD_POA")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step UploadPoa
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("UPLOAD_POA.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("WAITING")]
        public static global::Com.Valdalor.Sdk.UI.Main.Step Waiting
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(_members.StaticFields.GetObjectValue("WAITING.Lcom/valdalor/sdk/ui/main/Step;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Returns the JNI class handle held by _members. The new modifier hides the inherited
        /// Java.Lang.Enum member of the same name, so code in this assembly that asks Step for
        /// class_ref gets Step's Java class rather than java.lang.Enum.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Overriding this makes the inherited Java.Lang.Object machinery use Step's own member
        /// table instead of the base class's, so instance calls such as getOrder resolve against
        /// com/valdalor/sdk/ui/main/Step. The attributes hide this plumbing from the debugger and
        /// from code completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// Together with ThresholdType, this reports the Java class and managed type the binding
        /// was generated for. The binding runtime compares an instance's real type against them
        /// when choosing how to dispatch calls. Because Step is sealed, an instance's managed type
        /// is always this one.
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
        /// Invoked when an existing Java reference is wrapped, for example by GetObject in the
        /// getters above. transfer tells the base class whether to take over, copy or leave the
        /// handle. Keeping it internal stops outside code from building Step wrappers around
        /// arbitrary handles.
        /// </summary>
        internal Step (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Calls the Java getOrder accessor, whose value is defined by the Java enum itself and is
        /// not necessarily equal to the built-in Ordinal. The call is nonvirtual and passes no
        /// arguments, which is why the argument pointer is null. Each read crosses JNI.
        /// </summary>
        public unsafe int Order {
            [Register ("getOrder", "()I", "")]
            get {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getOrder.()I", this, null);
            }
        }

        /// <summary>
        /// The name is matched case-sensitively against the Java constants. A name that matches
        /// none makes Java's Enum.valueOf throw IllegalArgumentException, which reaches the caller
        /// as a Java exception, not as a null result.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/ui/main/Step;", "")]
        public static unsafe global::Com.Valdalor.Sdk.UI.Main.Step ValueOf (string p0)
        {
            // The Java string created here is a local reference that this method owns. The finally
            // block below exists to release it.
            var native_p0 = JNIEnv.NewString (p0);
            try {
                // A single argument slot on the stack avoids a heap allocation for the call, and
                // is one reason the method is marked unsafe.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/ui/main/Step;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.UI.Main.Step>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even when valueOf throws, so a rejected name does not leak the local string
                // reference. JNI local reference tables are limited, and repeated leaks on a
                // long-lived thread can overflow them.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/valdalor/sdk/ui/main/Step;", "")]
        public static unsafe global::Com.Valdalor.Sdk.UI.Main.Step[] Values ()
        {
            // Java's values() returns a fresh array of all constants in declaration order.
            // GetArray copies it into a new Step[] and, through TransferLocalRef, releases the
            // Java array reference. Changing the returned array therefore affects neither Java nor
            // later calls. The alphabetical order of the properties in this class says nothing
            // about that declaration order.
            return (global::Com.Valdalor.Sdk.UI.Main.Step[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valdalor/sdk/ui/main/Step;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valdalor.Sdk.UI.Main.Step));
        }

        /// <summary>
        /// The single peer-members table for Step, keyed by the Java class path. Every getter,
        /// Order, ValueOf and Values resolve their name and signature keys through it. A static
        /// readonly initializer runs before any static member reads the field, so the lookups above
        /// never see it null despite its place at the end of the class.
        /// </summary>
        static readonly JniPeerMembers _members =
            new XAPeerMembers ("com/valdalor/sdk/ui/main/Step", typeof (Step));
    }
}
