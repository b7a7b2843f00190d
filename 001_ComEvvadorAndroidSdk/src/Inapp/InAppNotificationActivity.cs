/*
 * Managed peer for a Java Activity subclass, bound over Android's Activity. Because no Java
 * callable wrapper is generated and the only constructor takes a raw reference, .NET code can wrap
 * existing instances but cannot start new ones this way. Three nested listener interfaces are
 * declared inside it without members. Each registers its Java nested type by the name after "$"
 * and names an invoker type, written with "/" for nesting. The runtime uses that invoker to wrap
 * Java objects that implement the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp {

	/// <summary>
	/// The SDK's activity showing in-app notifications; CoreListeners.cs adds a listener grouping to it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='InAppNotificationActivity']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppNotificationActivity", DoNotGenerateAcw=true)]
	public partial class InAppNotificationActivity : global::Android.App.Activity {
		/// <summary>
		/// The JNI name places the Java class directly in the com/evvador/android/sdk package, not
		/// in the inapp package that the managed namespace mirrors. This string and the Register
		/// attribute must name the same class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/InAppNotificationActivity", typeof (InAppNotificationActivity));

		internal static IntPtr class_ref {
			// Returns the class handle from the shared peer members, the same value ThresholdClass
			// reports.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The attributes keep this override out of IntelliSense and debugger views.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Tells the binding runtime which Java class corresponds to this managed level of the
			// Activity hierarchy.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type recorded in _members, which is InAppNotificationActivity
			// even for subclasses.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called when the runtime surfaces a Java instance. The transfer argument decides whether
		/// the JNI reference is taken over or left with the caller.
		/// </summary>
		protected InAppNotificationActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Told of the outcome of a push permission request.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/interface[@name='InAppNotificationActivity$PushPermissionResultCallback']"
		[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppNotificationActivity$PushPermissionResultCallback", "", "Com.Evvador.Android.Sdk.Inapp.InAppNotificationActivity/IPushPermissionResultCallbackInvoker")]
		public partial interface IPushPermissionResultCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		}

		// Metadata.xml XPath interface reference: path="/api/interface[@name='InAppNotificationActivity$CloseListener']"
		[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppNotificationActivity$CloseListener", "", "Com.Evvador.Android.Sdk.Inapp.InAppNotificationActivity/ICloseListenerInvoker")]
		public partial interface ICloseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		}

		// Metadata.xml XPath interface reference: path="/api/interface[@name='InAppNotificationActivity$FailureListener']"
		[global::Android.Runtime.Register ("com/evvador/android/sdk/InAppNotificationActivity$FailureListener", "", "Com.Evvador.Android.Sdk.Inapp.InAppNotificationActivity/IFailureListenerInvoker")]
		public partial interface IFailureListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		}
	}
}
