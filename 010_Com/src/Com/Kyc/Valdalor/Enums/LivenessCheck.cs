/*
 * Wraps the Java enum com/kyc/valdalor/enums/LivenessCheck, exposing its two constants, Active and
 * Passive, plus the static valueOf and values lookups. Unlike the other enum wrappers, it binds no
 * instance methods, so a constant carries only its Java identity along with the name and ordinal
 * inherited from the enum base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Enums {

	/// <summary>
	/// <para>Available liveness checks types.</para>
	/// </summary>
	/// <java-name>
	/// com/kyc/valdalor/enums/LivenessCheck
	/// </java-name>
	[global::Android.Runtime.Register ("com/kyc/valdalor/enums/LivenessCheck", DoNotGenerateAcw=true)]
	public sealed class LivenessCheck : global::Java.Lang.Enum {


		/// <java-name>
		/// Active
		/// </java-name>
		[global::Android.Runtime.Register ("Active")]
		public static global::Com.Kyc.Valdalor.Enums.LivenessCheck Active {
			get {
				// Reads the Active field on every access, so each call asks JNI for a fresh local
				// reference, which GetObject then wraps.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.LivenessCheck> (_members.StaticFields.GetObjectValue ("Active.Lcom/kyc/valdalor/enums/LivenessCheck;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Passive
		/// </java-name>
		[global::Android.Runtime.Register ("Passive")]
		public static global::Com.Kyc.Valdalor.Enums.LivenessCheck Passive {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.LivenessCheck> (_members.StaticFields.GetObjectValue ("Passive.Lcom/kyc/valdalor/enums/LivenessCheck;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the same static _members table the class uses itself, so calls made by the
			// base class resolve against LivenessCheck.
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
		/// The constructor is internal, so managed code cannot create new constants; it only wraps
		/// Java objects that the runtime passes in.
		/// </summary>
		internal LivenessCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/kyc/valdalor/enums/LivenessCheck;", "")]
		public static unsafe global::Com.Kyc.Valdalor.Enums.LivenessCheck ValueOf (string? p0)
		{
			// native_p0 is a local reference owned here, and deleting it in finally keeps it from
			// leaking whether valueOf returns or throws, for example on "Active " with a trailing
			// space, which matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/kyc/valdalor/enums/LivenessCheck;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.LivenessCheck> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/kyc/valdalor/enums/LivenessCheck;", "")]
		public static unsafe global::Com.Kyc.Valdalor.Enums.LivenessCheck[] Values ()
		{
			// Builds a managed array with one wrapper per element of the Java array that values()
			// returns, taking over that array's local reference.
			return (global::Com.Kyc.Valdalor.Enums.LivenessCheck[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/kyc/valdalor/enums/LivenessCheck;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Kyc.Valdalor.Enums.LivenessCheck));
		}

		/// <summary>
		/// Shared by every member above and created once during type initialization for the Java
		/// class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/kyc/valdalor/enums/LivenessCheck", typeof (LivenessCheck));
	}
}
