/*
 * Wraps a Java stack of validation results. Code can push single results onto it, pop them off,
 * and read the pending results as a list. Calls flow both ways: managed callers reach Java through
 * the virtual members, and Java reaches a managed subclass override through the n_ callbacks. Java
 * finds each callback via the handler name given in the member's Register attribute. Each handler
 * getter builds its delegate once and caches it in a static field. Each callback finds the managed
 * wrapper for the Java object before calling the virtual member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Validation {

	/// <summary>
	/// <para> This class is a holding place for a stack of valid results. When the process of validation takes place in a synchronous manner ( push all ) v/s pop all later on</para>
	/// </summary>
	/// <remarks>
	/// <para> This class is a holding place for a stack of valid results. When the process of validation takes place in a synchronous manner ( push all ) v/s pop all later on</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/validation/ValidationResultStack", DoNotGenerateAcw=true)]
	public class ValidationResultStack : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java stack class; the three members below look up their Java methods
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/validation/ValidationResultStack", typeof (ValidationResultStack));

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
		protected ValidationResultStack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultStack']/constructor[@name='ValidationResultStack' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ValidationResultStack () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a Java object is already attached, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// SetHandle must attach the new Java object between the start and finish steps so the
			// wrapper is bound before construction ends.
			Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getPendingValidationResults; it is null
		/// until the handler getter first runs.
		/// </summary>
		static Delegate cb_getPendingValidationResults;
#pragma warning disable 0169
		static Delegate GetGetPendingValidationResultsHandler ()
		{
			// The delegate is created on the first request only; later requests return the same
			// one.
			if (cb_getPendingValidationResults == null)
				cb_getPendingValidationResults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetPendingValidationResults);
			return cb_getPendingValidationResults;
		}

		static IntPtr n_GetPendingValidationResults (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI reference to the Java object belongs to the caller;
			// this only looks up the managed wrapper.
			global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed property, which a subclass may override, and converts the list
			// into a local JNI handle returned to Java.
			return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Validation.ValidationResult>.ToLocalJniHandle (__this.PendingValidationResults);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Validation.ValidationResult>? PendingValidationResults {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultStack']/method[@name='getPendingValidationResults' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPendingValidationResults", "()Ljava/util/ArrayList;", "GetGetPendingValidationResultsHandler")]
			get {
				const string __id = "getPendingValidationResults.()Ljava/util/ArrayList;";
					// The virtual form calls the Java method virtually when this is exactly
					// ValidationResultStack and non-virtually for a managed subclass. This way an
					// override that calls base reaches the Java code instead of looping back
					// through n_GetPendingValidationResults.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java list as an IList of ValidationResult and takes over
					// its local reference; reads and writes on the list go to the Java list.
					return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Validation.ValidationResult>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_popValidationResult;
#pragma warning disable 0169
		static Delegate GetPopValidationResultHandler ()
		{
			if (cb_popValidationResult == null)
				cb_popValidationResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_PopValidationResult);
			return cb_popValidationResult;
		}

		static IntPtr n_PopValidationResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new local reference for Java; a null result
			// becomes a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PopValidationResult ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultStack']/method[@name='popValidationResult' and count(parameter)=0]"
		[global::Android.Runtime.Register ("popValidationResult", "()Lcom/evvador/android/sdk/validation/ValidationResult;", "GetPopValidationResultHandler")]
		public virtual unsafe global::Com.Evvador.Android.Sdk.Validation.ValidationResult? PopValidationResult ()
		{
			const string __id = "popValidationResult.()Lcom/evvador/android/sdk/validation/ValidationResult;";
				// Same virtual rule as PendingValidationResults: a subclass calling base lands on
				// the Java pop.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// If Java returns null, the zero handle comes back as null here.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_pushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_;
#pragma warning disable 0169
		static Delegate GetPushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_Handler ()
		{
			// Lazily builds and caches the delegate that Java uses to call pushValidationResult on
			// a managed subclass.
			if (cb_pushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_ == null)
				cb_pushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_PushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_);
			return cb_pushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_;
		}

		static void n_PushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_vr)
		{
			global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument's JNI reference also belongs to the caller, so the wrapper is looked up
			// without taking ownership.
			var vr = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Validation.ValidationResult> (native_vr, JniHandleOwnership.DoNotTransfer)!;
			__this.PushValidationResult (vr);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.validation']/class[@name='ValidationResultStack']/method[@name='pushValidationResult' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.validation.ValidationResult']]"
		[global::Android.Runtime.Register ("pushValidationResult", "(Lcom/evvador/android/sdk/validation/ValidationResult;)V", "GetPushValidationResult_Lcom_evvador_android_sdk_validation_ValidationResult_Handler")]
		public virtual unsafe void PushValidationResult (global::Com.Evvador.Android.Sdk.Validation.ValidationResult? vr)
		{
			const string __id = "pushValidationResult.(Lcom/evvador/android/sdk/validation/ValidationResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null result is passed to Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((vr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) vr).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps vr reachable until the Java call returns, so its handle stays valid for
				// the whole call.
				global::System.GC.KeepAlive (vr);
			}
		}
	}
}
