// Stand-in for the binding of com.facebook.appevents.AppEventsLogger (Facebook's app events SDK), in the
// generated style of this part: only the members the app calls. The Java SDK is not here, so each JNI
// call returns the type's default (NewLogger gives no logger) and nothing is sent.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Appevents
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents']/class[@name='AppEventsLogger']"
	[global::Android.Runtime.Register ("com/facebook/appevents/AppEventsLogger", DoNotGenerateAcw=true)]
	public sealed partial class AppEventsLogger : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, resolved through _members; new hides the base-class member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every JNI lookup for this type, static or instance, goes through this one descriptor of
		/// the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/appevents/AppEventsLogger", typeof (AppEventsLogger));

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
		/// Wraps an existing Java logger; GetObject in NewLogger reaches it when it turns a
		/// returned handle into an AppEventsLogger.
		/// </summary>
		internal AppEventsLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents']/class[@name='AppEventsLogger']/method[@name='activateApp' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("activateApp", "(Landroid/app/Application;)V", "")]
		public static unsafe void ActivateApp (global::Android.App.Application application)
		{
			// Java method name plus JNI signature; the static-method table finds the Java method
			// by this key.
			const string __id = "activateApp.(Landroid/app/Application;)V";
			try {
				// One argument slot on the stack, released when the method returns, so no managed
				// allocation is made.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null application reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the managed Application wrapper alive until the Java call has finished
				// with its raw handle, even if the call throws.
				global::System.GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents']/class[@name='AppEventsLogger']/method[@name='newLogger' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("newLogger", "(Landroid/content/Context;)Lcom/facebook/appevents/AppEventsLogger;", "")]
		public static unsafe global::Com.Facebook.Appevents.AppEventsLogger NewLogger (global::Android.Content.Context context)
		{
			const string __id = "newLogger.(Landroid/content/Context;)Lcom/facebook/appevents/AppEventsLogger;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// __rm holds a local JNI reference to the object Java returned.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands that local reference to the managed wrapper, which then
				// owns it; a null handle gives null rather than a wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.AppEventsLogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents']/class[@name='AppEventsLogger']/method[@name='logEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("logEvent", "(Ljava/lang/String;Landroid/os/Bundle;)V", "")]
		public unsafe void LogEvent (string eventName, global::Android.OS.Bundle parameters)
		{
			const string __id = "logEvent.(Ljava/lang/String;Landroid/os/Bundle;)V";
			// Converts eventName to a Java string held as a local reference, which the finally
			// block deletes.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				// Calls AppEventsLogger's own logEvent on this object without virtual dispatch,
				// with this instance as the receiver.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally keeps it from leaking if the call
				// throws; parameters is kept alive for the same reason as application above.
				JNIEnv.DeleteLocalRef (native_eventName);
				global::System.GC.KeepAlive (parameters);
			}
		}
	}
}
