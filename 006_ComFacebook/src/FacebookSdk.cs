// Stand-in for the binding of com.facebook.FacebookSdk (Facebook's core SDK), in the generated style of this part:
// only the members the app calls. The Java SDK is not here, so each JNI call returns the type's default (the
// flags read false, the SDK never reports itself initialized) and nothing is sent.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']"
	[global::Android.Runtime.Register ("com/facebook/FacebookSdk", DoNotGenerateAcw=true)]
	public sealed partial class FacebookSdk : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/FacebookSdk", typeof (FacebookSdk));

		internal static new IntPtr class_ref {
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

		internal FacebookSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static unsafe bool AdvertiserIDCollectionEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='getAdvertiserIDCollectionEnabled' and count(parameter)=0]"
			[Register ("getAdvertiserIDCollectionEnabled", "()Z", "")]
			get {
				const string __id = "getAdvertiserIDCollectionEnabled.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='setAdvertiserIDCollectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAdvertiserIDCollectionEnabled", "(Z)V", "")]
			set {
				const string __id = "setAdvertiserIDCollectionEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		public static unsafe bool AutoInitEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='getAutoInitEnabled' and count(parameter)=0]"
			[Register ("getAutoInitEnabled", "()Z", "")]
			get {
				const string __id = "getAutoInitEnabled.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='setAutoInitEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoInitEnabled", "(Z)V", "")]
			set {
				const string __id = "setAutoInitEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		public static unsafe bool AutoLogAppEventsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='getAutoLogAppEventsEnabled' and count(parameter)=0]"
			[Register ("getAutoLogAppEventsEnabled", "()Z", "")]
			get {
				const string __id = "getAutoLogAppEventsEnabled.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='setAutoLogAppEventsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoLogAppEventsEnabled", "(Z)V", "")]
			set {
				const string __id = "setAutoLogAppEventsEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		public static unsafe bool IsFullyInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='isFullyInitialized' and count(parameter)=0]"
			[Register ("isFullyInitialized", "()Z", "")]
			get {
				const string __id = "isFullyInitialized.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='FacebookSdk']/method[@name='fullyInitialize' and count(parameter)=0]"
		[Register ("fullyInitialize", "()V", "")]
		public static unsafe void FullyInitialize ()
		{
			const string __id = "fullyInitialize.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}
	}
}
