/*
 * Exposes one static Java method, register, to managed code through a sealed wrapper that has no
 * public constructor. The shared _members table resolves the Java class and caches method lookups
 * by JNI signature. Register puts the application's handle into a one-slot argument array and
 * calls the static void method through that table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ActivityLifecycleCallback']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/ActivityLifecycleCallback", DoNotGenerateAcw=true)]
	public sealed partial class ActivityLifecycleCallback : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for this Java class. Every member lookup below goes through it, so the class
		/// name string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/ActivityLifecycleCallback", typeof (ActivityLifecycleCallback));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and from IntelliSense because it only serves the runtime.
		/// </summary>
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
		/// The only constructor wraps an existing Java object, so managed code cannot create new
		/// instances of this class.
		/// </summary>
		internal ActivityLifecycleCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ActivityLifecycleCallback']/method[@name='register' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("register", "(Landroid/app/Application;)V", "")]
		public static unsafe void Register (global::Android.App.Application? application)
		{
			const string __id = "register.(Landroid/app/Application;)V";
			try {
				// One JNI argument slot on the stack, matching the single Application parameter in
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null application is sent to Java as a null reference (IntPtr.Zero), not
				// rejected on the managed side.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the managed wrapper reachable until the JNI call has returned, so its Java
				// handle is not released during the call.
				global::System.GC.KeepAlive (application);
			}
		}
	}
}
