/*
 * Exposes two static Java factory methods that build ValidationResult objects. One takes an error
 * code alone; the other takes an error code, a message code and a list of string values. Each call
 * converts its arguments to JNI values, invokes the static Java method and wraps the returned Java
 * object as a managed ValidationResult. The string list is copied into a Java array for the call
 * and copied back afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Validation {
	/// <summary>
	///  Factory class for creating the ValidationResult of apps.
	///  
	/// </summary>
	/// <remarks>
	///  Factory class for creating the ValidationResult of apps.
	///  
/// </remarks>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/validation/ValidationResultFactory", DoNotGenerateAcw=true)]
	public class ValidationResultFactory : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java factory class name to this type; both Create overloads resolve their
		/// static Java methods through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/validation/ValidationResultFactory", typeof (ValidationResultFactory));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		protected ValidationResultFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultFactory']/constructor[@name='ValidationResultFactory' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ValidationResultFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early when a handle is already attached keeps a second Java object from
			// being created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Allocate, bind, finish, in that order; the bind step takes ownership of the new
			// local reference.
			Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultFactory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("create", "(I)Lcom/evvador/android/sdk/validation/ValidationResult;", "")]
		public static unsafe global::Com.Evvador.Android.Sdk.Validation.ValidationResult? Create (int errorCode)
		{
			// The signature part of this key selects the single-int overload, so it must differ
			// from the three-argument key below.
			const string __id = "create.(I)Lcom/evvador/android/sdk/validation/ValidationResult;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (errorCode);
				// Static call: no instance is passed, only the argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A zero handle from Java comes back as null, which is why the return type is
				// nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultFactory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String...']]"
		[global::Android.Runtime.Register ("create", "(II[Ljava/lang/String;)Lcom/evvador/android/sdk/validation/ValidationResult;", "")]
		public static unsafe global::Com.Evvador.Android.Sdk.Validation.ValidationResult? Create (int errorCode, int messageCode, params string[]? values)
		{
			const string __id = "create.(II[Ljava/lang/String;)Lcom/evvador/android/sdk/validation/ValidationResult;";
			// Builds a Java String array from the managed one. For example, Create(3, 7, "a", "b")
			// sends a Java array of two strings as the third argument.
			IntPtr native_values = global::Android.Runtime.JNIEnv.NewArray (values);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (errorCode);
				__args [1] = new JniArgumentValue (messageCode);
				__args [2] = new JniArgumentValue (native_values);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call the Java array's elements are copied back into values, so any
				// change the Java method makes to the array shows up in the caller's array. Only
				// then is the local reference freed. When values is null no Java array was built,
				// so both steps are skipped.
				if (values != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_values, values);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_values);
				}
				// Keeps the managed array reachable until the finally block ends.
				global::System.GC.KeepAlive (values);
			}
		}
	}
}
