/*
 * Exposes a two-valued Java enum, Active and Passive, to C#. Each static property reads its Java
 * constant again on every access through the shared _members table and wraps the local reference
 * with GetObject. ValueOf and Values call the Java enum's own static methods. Instances come only
 * from Java references through the internal constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Valdalor.Sdk.Enums
{
	[Register ("com/valdalor/sdk/enums/LivenessCheck", DoNotGenerateAcw = true)]
	public sealed class LivenessCheck : Java.Lang.Enum
	{
		/// <summary>
		/// The key strings below pair a Java member name with its JNI signature; a mismatch with
		/// the Java class fails only at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valdalor/sdk/enums/LivenessCheck", typeof (LivenessCheck));

		[Register ("Active")]
		public static LivenessCheck Active {
			get {
				// The key is the Java field name, a dot, then the field's type descriptor;
				// TransferLocalRef lets GetObject take and release the local reference.
				var value = _members.StaticFields.GetObjectValue ("Active.Lcom/valdalor/sdk/enums/LivenessCheck;");
				return Java.Lang.Object.GetObject<LivenessCheck> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Passive")]
		public static LivenessCheck Passive {
			get {
				var value = _members.StaticFields.GetObjectValue ("Passive.Lcom/valdalor/sdk/enums/LivenessCheck;");
				return Java.Lang.Object.GetObject<LivenessCheck> (value.Handle, JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// No public constructor exists, so C# code cannot make new constants.
		/// </summary>
		internal LivenessCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/enums/LivenessCheck;", "")]
		public static unsafe LivenessCheck ValueOf (string p0)
		{
			const string id = "valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/enums/LivenessCheck;";
			// The Java string is local to this call and is released in the finally even when the
			// Java side throws. That happens for any name other than exactly "Active" or
			// "Passive", for example "active".
			IntPtr nativeName = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeName);
				var result = _members.StaticMethods.InvokeObjectMethod (id, args);
				return Java.Lang.Object.GetObject<LivenessCheck> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeName);
			}
		}

		[Register ("values", "()[Lcom/valdalor/sdk/enums/LivenessCheck;", "")]
		public static unsafe LivenessCheck[] Values ()
		{
			const string id = "values.()[Lcom/valdalor/sdk/enums/LivenessCheck;";
			// The result is a managed array of two wrappers in Java declaration order, built from
			// the returned local reference, which GetArray then releases.
			var result = _members.StaticMethods.InvokeObjectMethod (id, null);
			return (LivenessCheck[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (LivenessCheck));
		}
	}
}
