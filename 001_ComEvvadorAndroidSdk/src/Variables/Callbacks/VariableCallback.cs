/*
 * Lets managed code subclass a Java callback class that is also a Runnable. A managed subclass
 * implements OnValueChanged, and Java reaches it through the static n_ methods, which look up the
 * managed peer by handle and forward the call. The public constructor creates the backing Java
 * object unless a handle is already bound. Run and SetVariable call through to the Java
 * implementations. VariableCallbackInvoker wraps Java instances that have no managed subclass and
 * sends OnValueChanged back to Java. Both types use the same Java class name but keep separate
 * _members, so each reports its own managed peer type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Variables.Callbacks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariableCallback']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/variables/callbacks/VariableCallback", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class VariableCallback : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		// Shared metadata for the Java class with this class as the managed peer; class_ref,
		// ThresholdClass and the Invoke calls all go through it.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/variables/callbacks/VariableCallback", typeof (VariableCallback));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; no new Java instance is created here.
		protected VariableCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariableCallback']/constructor[@name='VariableCallback' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VariableCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so no second
			// one is made.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			// Passing GetType() lets a managed subclass get a Java object of its own registered
			// type instead of the base class; null means there are no constructor arguments.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);

			// The handle is attached before FinishCreateInstance runs the Java constructor, so any
			// call the constructor makes back into managed code finds this peer.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_onValueChanged_Lcom_evvador_android_sdk_variables_Var_;
#pragma warning disable 0169
		static Delegate GetOnValueChanged_Lcom_evvador_android_sdk_variables_Var_Handler ()
		{
			// The delegate is created on first request and then reused for every later
			// registration lookup.
			if (cb_onValueChanged_Lcom_evvador_android_sdk_variables_Var_ is null)
				cb_onValueChanged_Lcom_evvador_android_sdk_variables_Var_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnValueChanged_Lcom_evvador_android_sdk_variables_Var_);
			return cb_onValueChanged_Lcom_evvador_android_sdk_variables_Var_;
		}

		static void n_OnValueChanged_Lcom_evvador_android_sdk_variables_Var_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java caller keeps ownership of both references, hence DoNotTransfer; a Java null
			// argument arrives in OnValueChanged as null.
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnValueChanged (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_run;
#pragma warning disable 0169
		// Handler for the Runnable entry point; it is built once like the others and routes Java's
		// run() to the managed Run.
		static Delegate GetRunHandler ()
		{
			if (cb_run is null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariableCallback']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// If this object's type is exactly VariableCallback, the call dispatches virtually.
			// For a managed subclass it calls this Java class's run() directly, so an override
			// that calls base.Run does not loop back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
		}

		static Delegate? cb_setVariable_Lcom_evvador_android_sdk_variables_Var_;
#pragma warning disable 0169
		static Delegate GetSetVariable_Lcom_evvador_android_sdk_variables_Var_Handler ()
		{
			if (cb_setVariable_Lcom_evvador_android_sdk_variables_Var_ is null)
				cb_setVariable_Lcom_evvador_android_sdk_variables_Var_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVariable_Lcom_evvador_android_sdk_variables_Var_);
			return cb_setVariable_Lcom_evvador_android_sdk_variables_Var_;
		}

		static void n_SetVariable_Lcom_evvador_android_sdk_variables_Var_ (IntPtr jnienv, IntPtr native__this, IntPtr native_variable)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariableCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Var wrapper is looked up without taking ownership of the Java reference, which
			// stays with the caller.
			var variable = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Var> (native_variable, JniHandleOwnership.DoNotTransfer)!;
			__this.SetVariable (variable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariableCallback']/method[@name='setVariable' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.variables.Var']]"
		[global::Android.Runtime.Register ("setVariable", "(Lcom/evvador/android/sdk/variables/Var;)V", "GetSetVariable_Lcom_evvador_android_sdk_variables_Var_Handler")]
		public virtual unsafe void SetVariable (global::Com.Evvador.Android.Sdk.Variables.Var? variable)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null variable is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((variable is null) ? IntPtr.Zero : ((global::Java.Lang.Object) variable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVariable.(Lcom/evvador/android/sdk/variables/Var;)V", this, __args);
			} finally {
				// Keeps the variable wrapper from being collected while Java is still using its
				// handle during the call.
				GC.KeepAlive (variable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariableCallback']/method[@name='onValueChanged' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.variables.Var']]"
		[global::Android.Runtime.Register ("onValueChanged", "(Lcom/evvador/android/sdk/variables/Var;)V", "GetOnValueChanged_Lcom_evvador_android_sdk_variables_Var_Handler")]
		public abstract void OnValueChanged (global::Com.Evvador.Android.Sdk.Variables.Var p0);
	}

	/// <summary>
	/// Concrete wrapper for Java instances of the abstract class that have no managed subclass, so
	/// OnValueChanged can still be called from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/variables/callbacks/VariableCallback", DoNotGenerateAcw=true)]
	internal class VariableCallbackInvoker : VariableCallback {
		public VariableCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns its own _members, whose managed peer type is the invoker; ThresholdClass is
		/// inherited from the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariableCallback']/method[@name='onValueChanged' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.variables.Var']]"
		[global::Android.Runtime.Register ("onValueChanged", "(Lcom/evvador/android/sdk/variables/Var;)V", "GetOnValueChanged_Lcom_evvador_android_sdk_variables_Var_Handler")]
		public override unsafe void OnValueChanged (global::Com.Evvador.Android.Sdk.Variables.Var? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeAbstractVoidMethod always dispatches virtually and reaches whatever
				// implementation the Java object's class provides.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onValueChanged.(Lcom/evvador/android/sdk/variables/Var;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same Java class as the base, but records VariableCallbackInvoker as the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/variables/callbacks/VariableCallback", typeof (VariableCallbackInvoker));
	}
}
