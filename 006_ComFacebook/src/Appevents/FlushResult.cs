/*
 * Binds a Java enum with four constants for use from C#. Each constant property reads its static
 * field through JNI and wraps the returned local reference. ValueOf and Values call the enum's
 * static lookup methods. All members go through one shared peer-members table built from the Java
 * class name, which also supplies the class handle and managed type the runtime uses.
 */
using System;
using Android.Runtime;
using Com.Facebook.Appevents.Codeless;
using Java.Interop;
using Java.IO;
using Java.Lang;

namespace Com.Facebook.Appevents
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents']/class[@name='FlushResult']"
	[global::Android.Runtime.Register ("com/facebook/appevents/FlushResult", DoNotGenerateAcw=true)]
	public sealed class FlushResult : global::Java.Lang.Enum {

		[Register ("NO_CONNECTIVITY")]
		public static global::Com.Facebook.Appevents.FlushResult NoConnectivity {
			get {
				// The static field is read on every call. The key pairs the constant name with its
				// JNI type descriptor, and TransferLocalRef gives the wrapper ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.FlushResult> (_members.StaticFields.GetObjectValue ("NO_CONNECTIVITY.Lcom/facebook/appevents/FlushResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SERVER_ERROR")]
		public static global::Com.Facebook.Appevents.FlushResult ServerError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.FlushResult> (_members.StaticFields.GetObjectValue ("SERVER_ERROR.Lcom/facebook/appevents/FlushResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SUCCESS")]
		public static global::Com.Facebook.Appevents.FlushResult Success {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.FlushResult> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/facebook/appevents/FlushResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNKNOWN_ERROR")]
		public static global::Com.Facebook.Appevents.FlushResult UnknownError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.FlushResult> (_members.StaticFields.GetObjectValue ("UNKNOWN_ERROR.Lcom/facebook/appevents/FlushResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// This string must name the Java class exactly, since every field and method lookup in
		/// this type resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/FlushResult", typeof (FlushResult));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal FlushResult (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{ }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents']/class[@name='FlushResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/appevents/FlushResult;", "")]
		public static unsafe global::Com.Facebook.Appevents.FlushResult ValueOf (string? value)
		{
			// The managed string becomes a Java string local reference, which this method owns and
			// must release itself.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// A one-slot argument buffer on the stack matches the single String parameter in
				// the method descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The Java enum's valueOf matches constant names exactly, so "SUCCESS" yields
				// Success. An unknown name raises a Java exception instead of returning a value.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/facebook/appevents/FlushResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.FlushResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even when the call throws, so the string reference is released on
				// every path.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents']/class[@name='FlushResult']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/facebook/appevents/FlushResult;", "")]
		public static unsafe global::Com.Facebook.Appevents.FlushResult[] Values ()
		{
			// The Java array returned by values is converted into a managed FlushResult array.
			// Java builds a fresh array on each call, so every call pays the JNI round trip and
			// the conversion.
			return (global::Com.Facebook.Appevents.FlushResult[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/facebook/appevents/FlushResult;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Appevents.FlushResult));
		}

	}
}
