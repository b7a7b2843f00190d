/*
 * Wraps the Java enum com/kyc/valdalor/enums/DocumentType so managed code can read its three
 * constants, its Id string, and its static valueOf and values methods. Every member forwards over
 * JNI through the shared _members table, which resolves the Java class once and caches field and
 * method lookups keyed by name plus signature. Returned Java objects arrive as local references
 * and are handed to managed wrappers with TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Enums {

	/// <java-name>
	/// com/kyc/valdalor/enums/DocumentType
	/// </java-name>
	[global::Android.Runtime.Register ("com/kyc/valdalor/enums/DocumentType", DoNotGenerateAcw=true)]
	public sealed class DocumentType : global::Java.Lang.Enum {


		/// <java-name>
		/// ID_CARD
		/// </java-name>
		[global::Android.Runtime.Register ("ID_CARD")]
		public static global::Com.Kyc.Valdalor.Enums.DocumentType IdCard {
			get {
				// The key is the field name followed by its JNI type signature, so "ID_CARD" plus
				// "Lcom/kyc/valdalor/enums/DocumentType;"; if either part stops matching the Java
				// class, the lookup fails at runtime rather than at compile time.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.DocumentType> (_members.StaticFields.GetObjectValue ("ID_CARD.Lcom/kyc/valdalor/enums/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// OTHER
		/// </java-name>
		[global::Android.Runtime.Register ("OTHER")]
		public static global::Com.Kyc.Valdalor.Enums.DocumentType Other {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.DocumentType> (_members.StaticFields.GetObjectValue ("OTHER.Lcom/kyc/valdalor/enums/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PASSPORT
		/// </java-name>
		[global::Android.Runtime.Register ("PASSPORT")]
		public static global::Com.Kyc.Valdalor.Enums.DocumentType Passport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.DocumentType> (_members.StaticFields.GetObjectValue ("PASSPORT.Lcom/kyc/valdalor/enums/DocumentType;").Handle, JniHandleOwnership.TransferLocalRef);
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
		/// The runtime uses this to wrap an existing Java object; transfer says whether the new
		/// wrapper takes over the given reference or must leave it with the caller.
		/// </summary>
		internal DocumentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// <para>Returns the ID of the document type. </para>
		/// </summary>
		/// <java-name>
		/// getId
		/// </java-name>
		public unsafe string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				// Calls getId nonvirtually on this object, then converts the returned Java string
				// to a managed one and releases its local reference; the ! only quiets nullable
				// analysis and checks nothing at runtime.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/kyc/valdalor/enums/DocumentType;", "")]
		public static unsafe global::Com.Kyc.Valdalor.Enums.DocumentType ValueOf (string? p0)
		{
			// The name is copied into a new Java string that this method owns, so the finally
			// block must delete that local reference even when valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java matches the exact constant name: "PASSPORT" resolves, while "passport" or
				// an unknown name makes Java throw IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/kyc/valdalor/enums/DocumentType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.DocumentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/kyc/valdalor/enums/DocumentType;", "")]
		public static unsafe global::Com.Kyc.Valdalor.Enums.DocumentType[] Values ()
		{
			return (global::Com.Kyc.Valdalor.Enums.DocumentType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/kyc/valdalor/enums/DocumentType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Kyc.Valdalor.Enums.DocumentType));
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/kyc/valdalor/enums/DocumentType", typeof (DocumentType));
	}
}
