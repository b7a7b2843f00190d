/*
 * Exposes a three-valued Java enum, Mandatory, No and Optional, to C#. All access goes through the
 * shared _members table, which resolves each Java field or method from a name-plus-signature key.
 * Each property read crosses into Java and wraps the returned local reference with GetObject.
 * ValueOf and Values call the enum's Java static methods, and instances are created only from Java
 * references.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Valdalor.Sdk.Enums
{
	[Register ("com/valdalor/sdk/enums/NFCScan", DoNotGenerateAcw = true)]
	public sealed class NFCScan : Java.Lang.Enum
	{
		/// <summary>
		/// Bound to the Java class name; that name must match the Register attribute above, or the
		/// member lookups resolve against the wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valdalor/sdk/enums/NFCScan", typeof (NFCScan));

		[Register ("Mandatory")]
		public static NFCScan Mandatory {
			get {
				// Key format is field name, a dot, then type descriptor, e.g.
				// "Mandatory.Lcom/valdalor/sdk/enums/NFCScan;". The constant is fetched fresh on
				// each read.
				var value = _members.StaticFields.GetObjectValue ("Mandatory.Lcom/valdalor/sdk/enums/NFCScan;");
				return Java.Lang.Object.GetObject<NFCScan> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("No")]
		public static NFCScan No {
			get {
				// The C# name No matches the Java field name exactly, so ValueOf("No") reaches the
				// same constant.
				var value = _members.StaticFields.GetObjectValue ("No.Lcom/valdalor/sdk/enums/NFCScan;");
				return Java.Lang.Object.GetObject<NFCScan> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Optional")]
		public static NFCScan Optional {
			get {
				var value = _members.StaticFields.GetObjectValue ("Optional.Lcom/valdalor/sdk/enums/NFCScan;");
				return Java.Lang.Object.GetObject<NFCScan> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal NFCScan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/enums/NFCScan;", "")]
		public static unsafe NFCScan ValueOf (string p0)
		{
			const string id = "valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/enums/NFCScan;";
			// The name must match a Java constant exactly; "optional" makes Java throw, while
			// "Optional" succeeds. The finally releases the local string in both cases.
			IntPtr nativeName = JNIEnv.NewString (p0);
			try {
				// Stack buffer holding the single string argument; it is valid only for the
				// duration of this call.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeName);
				var result = _members.StaticMethods.InvokeObjectMethod (id, args);
				return Java.Lang.Object.GetObject<NFCScan> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeName);
			}
		}

		[Register ("values", "()[Lcom/valdalor/sdk/enums/NFCScan;", "")]
		public static unsafe NFCScan[] Values ()
		{
			const string id = "values.()[Lcom/valdalor/sdk/enums/NFCScan;";
			var result = _members.StaticMethods.InvokeObjectMethod (id, null);
			// Converts the Java array into an NFCScan array of three wrappers in Java declaration
			// order; TransferLocalRef releases the array reference afterwards.
			return (NFCScan[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (NFCScan));
		}
	}
}
