/*
 * Lets managed code subclass a Java Runnable callback that signals a change with no arguments. A
 * managed subclass implements VariablesChanged, and Java reaches it through n_VariablesChanged,
 * which resolves the managed peer by handle. The public constructor creates the Java object unless
 * one is already bound, and Run forwards to Java's run(). VariablesChangedCallbackInvoker wraps
 * Java instances that have no managed subclass and sends VariablesChanged back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Variables.Callbacks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariablesChangedCallback']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/variables/callbacks/VariablesChangedCallback", DoNotGenerateAcw=true)]
	public abstract class VariablesChangedCallback : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Shared metadata for the Java class with this class as managed peer; ThresholdClass,
		/// class_ref and the Invoke calls read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/variables/callbacks/VariablesChangedCallback", typeof (VariablesChangedCallback));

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

		protected VariablesChangedCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariablesChangedCallback']/constructor[@name='VariablesChangedCallback' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VariablesChangedCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer, for example one
			// built from the Java side.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);

			// Attaching the handle before the Java constructor runs means callbacks from that
			// constructor can find this peer.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run is null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller.
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariablesChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariablesChangedCallback']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Dispatches virtually only when the object is exactly this type; a managed subclass
			// gets this class's Java run(), so calling base.Run from an override does not recurse.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
		}

		static Delegate? cb_variablesChanged;
#pragma warning disable 0169
		static Delegate GetVariablesChangedHandler ()
		{
			if (cb_variablesChanged is null)
				cb_variablesChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_VariablesChanged);
			return cb_variablesChanged;
		}

		/// <summary>
		/// Entry point Java calls for variablesChanged(); the handler above gives it to the
		/// runtime, and it forwards to the managed override.
		/// </summary>
		static void n_VariablesChanged (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.Callbacks.VariablesChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.VariablesChanged ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariablesChangedCallback']/method[@name='variablesChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("variablesChanged", "()V", "GetVariablesChangedHandler")]
		public abstract void VariablesChanged ();
	}

	/// <summary>
	/// Wraps Java instances without a managed subclass so VariablesChanged can be called from
	/// managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/variables/callbacks/VariablesChangedCallback", DoNotGenerateAcw=true)]
	internal class VariablesChangedCallbackInvoker : VariablesChangedCallback {
		public VariablesChangedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.callbacks']/class[@name='VariablesChangedCallback']/method[@name='variablesChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("variablesChanged", "()V", "GetVariablesChangedHandler")]
		public override unsafe void VariablesChanged ()
		{
			// Takes no arguments, so null is passed for the argument buffer; dispatch is always
			// virtual to the Java object's own implementation.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("variablesChanged.()V", this, null);
		}

		/// <summary>
		/// Same Java class name as the base class, with the invoker as the recorded managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/variables/callbacks/VariablesChangedCallback", typeof (VariablesChangedCallbackInvoker));
	}
}
