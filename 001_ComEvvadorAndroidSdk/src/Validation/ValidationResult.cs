/*
 * Wraps a Java validation result object for managed code. Each constructor creates the Java
 * instance and binds it to this wrapper. Each property reads or writes one value on that Java
 * object through JNI: an integer error code, a description string or an arbitrary Java object. No
 * value is cached on the managed side, so every property access crosses to Java. All calls go
 * through the shared _members table, which resolves the Java method for a key string such as
 * "getErrorCode.()I".
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Validation {
	/// <summary>
	///  This is the product of the validation policy, and contains the error code(s) definition and the object
	///  that's validated(and could be changed). Use the <code>ValidationResultFactory</code> to create
	///  instances.
	///  
	/// </summary>
	/// <remarks>
	///  This is the product of the validation policy, and contains the error code(s) definition and the object
	///  that's validated(and could be changed). Use the <code>ValidationResultFactory</code> to create
	///  instances.
	///  
	/// </remarks>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/validation/ValidationResult", DoNotGenerateAcw=true)]
	public sealed class ValidationResult : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type. The constructors and properties below
		/// look up their Java methods through this table, so the class path must name the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/validation/ValidationResult", typeof (ValidationResult));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///  Constructor.
		///  
		/// </summary>
		internal ValidationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResult']/constructor[@name='ValidationResult' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ValidationResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this wrapper, so
			// returning here avoids creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Start allocates the Java object, SetHandle attaches it to this wrapper and takes
			// over the local reference, and Finish completes construction. SetHandle sits between
			// the two so the wrapper is bound before construction ends.
			Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResult']/constructor[@name='ValidationResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe ValidationResult (int errorCode, string errorDesc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed string is copied into a new Java string. Its local reference is released
			// in finally once the constructor call is done, even if that call throws.
			IntPtr native_errorDesc = JNIEnv.NewString (errorDesc);
			try {
				// Arguments go in signature order, the int error code first and then the Java
				// string, matching "(ILjava/lang/String;)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (errorCode);
				__args [1] = new JniArgumentValue (native_errorDesc);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorDesc);
			}
		}

		public unsafe int ErrorCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResult']/method[@name='getErrorCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrorCode", "()I", "")]
			get {
				// The key joins the Java method name and its JNI signature; "()I" means no
				// arguments and an int result.
				const string __id = "getErrorCode.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setErrorCode", "(I)V", "")]
			set {
				const string __id = "setErrorCode.(I)V";
				// The new code is passed as the single argument in a one-slot array on the stack.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		public unsafe string ErrorDesc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResult']/method[@name='getErrorDesc' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrorDesc", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrorDesc.()Ljava/lang/String;";
					// TransferLocalRef lets GetString release the returned local reference once
					// the Java string is copied into a managed string.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setErrorDesc", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setErrorDesc.(Ljava/lang/String;)V";
				// A fresh Java string is built on every set and freed in finally after the setter
				// call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe global::Java.Lang.Object Object {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResult']/method[@name='getObject' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getObject", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getObject.()Ljava/lang/Object;";
					// GetObject reuses or creates a managed wrapper for the returned Java object
					// and takes ownership of the local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setObject", "(Ljava/lang/Object;)V", "")]
			set {
				const string __id = "setObject.(Ljava/lang/Object;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so its handle stays
					// valid while Java uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
