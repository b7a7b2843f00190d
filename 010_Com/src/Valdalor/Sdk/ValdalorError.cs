/*
 * Exposes a Java error enum with five constants to C#, plus a message that can be both read and
 * written. Each constant property reads its Java static field on every access through _members and
 * wraps the result with GetObject. Message get and set call Java methods nonvirtually on the
 * instance. ValueOf and Values reach the enum's Java static methods. Instances are never created
 * from C#; they arrive as Java references through the internal constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Valdalor.Sdk
{
	[Register ("com/valdalor/sdk/ValdalorError", DoNotGenerateAcw = true)]
	public sealed class ValdalorError : Java.Lang.Enum
	{
		/// <summary>
		/// Keys used with this table have the form name, a dot, then JNI signature, and they must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valdalor/sdk/ValdalorError", typeof (ValdalorError));

		[Register ("BAD_SERVER_RESPONSE")]
		public static ValdalorError BadServerResponse {
			get {
				// The C# name differs from the Java field name: BadServerResponse reads the Java
				// field BAD_SERVER_RESPONSE, so any key or ValueOf argument must use the Java
				// spelling.
				var value = _members.StaticFields.GetObjectValue ("BAD_SERVER_RESPONSE.Lcom/valdalor/sdk/ValdalorError;");
				return Java.Lang.Object.GetObject<ValdalorError> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CANCELED")]
		public static ValdalorError Canceled {
			get {
				var value = _members.StaticFields.GetObjectValue ("CANCELED.Lcom/valdalor/sdk/ValdalorError;");
				return Java.Lang.Object.GetObject<ValdalorError> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NFC_NOT_SUPPORTED")]
		public static ValdalorError NfcNotSupported {
			get {
				var value = _members.StaticFields.GetObjectValue ("NFC_NOT_SUPPORTED.Lcom/valdalor/sdk/ValdalorError;");
				return Java.Lang.Object.GetObject<ValdalorError> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NO_AVAILABLE_DOCUMENT_TYPES")]
		public static ValdalorError NoAvailableDocumentTypes {
			get {
				var value = _members.StaticFields.GetObjectValue ("NO_AVAILABLE_DOCUMENT_TYPES.Lcom/valdalor/sdk/ValdalorError;");
				return Java.Lang.Object.GetObject<ValdalorError> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TOO_MANY_ATTEMPTS")]
		public static ValdalorError TooManyAttempts {
			get {
				var value = _members.StaticFields.GetObjectValue ("TOO_MANY_ATTEMPTS.Lcom/valdalor/sdk/ValdalorError;");
				return Java.Lang.Object.GetObject<ValdalorError> (value.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// The only constructor, used by the runtime when wrapping a Java reference.
		/// </summary>
		internal ValdalorError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Message {
			[Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				const string id = "getMessage.()Ljava/lang/String;";
				// GetString converts the returned local reference into a C# string and releases it
				// afterwards.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMessage", "(Ljava/lang/String;)V", "")]
			set {
				const string id = "setMessage.(Ljava/lang/String;)V";
				// The new value is turned into a local Java string owned by this setter. The
				// finally releases it after setMessage returns or throws.
				IntPtr nativeValue = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (nativeValue);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorError;", "")]
		public static unsafe ValdalorError ValueOf (string p0)
		{
			const string id = "valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorError;";
			// Java matches the exact constant name: ValueOf("TOO_MANY_ATTEMPTS") returns the
			// constant behind TooManyAttempts, while ValueOf("TooManyAttempts") makes the Java
			// side throw. The local string is released in both cases.
			IntPtr nativeName = JNIEnv.NewString (p0);
			try {
				// One-element stack buffer holding the string argument; it exists only during this
				// call.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeName);
				var result = _members.StaticMethods.InvokeObjectMethod (id, args);
				return Java.Lang.Object.GetObject<ValdalorError> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeName);
			}
		}

		[Register ("values", "()[Lcom/valdalor/sdk/ValdalorError;", "")]
		public static unsafe ValdalorError[] Values ()
		{
			const string id = "values.()[Lcom/valdalor/sdk/ValdalorError;";
			var result = _members.StaticMethods.InvokeObjectMethod (id, null);
			// Gives a managed array of the five constants in Java declaration order, built from
			// the returned array reference, which GetArray releases afterwards.
			return (ValdalorError[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (ValdalorError));
		}
	}
}
