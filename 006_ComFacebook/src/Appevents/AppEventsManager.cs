/*
 * Exposes a Java class to C# through JNI. A static property reads the Java singleton field, and a
 * static method calls the Java start routine. Both are resolved through one shared peer-members
 * table keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Com.Facebook.Appevents.Codeless;
using Java.Interop;
using Java.IO;
using Java.Lang;

namespace Com.Facebook.Appevents
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents']/class[@name='AppEventsManager']"
	[global::Android.Runtime.Register ("com/facebook/appevents/AppEventsManager", DoNotGenerateAcw=true)]
	public sealed class AppEventsManager : global::Java.Lang.Object {

		[Register ("INSTANCE")]
		public static global::Com.Facebook.Appevents.AppEventsManager Instance {
			get {
				// Each read fetches the static field again through JNI and wraps its local
				// reference. TransferLocalRef hands that reference to the wrapper so it is not
				// leaked. The lookup key joins the field name and its JNI type descriptor with a
				// dot.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Appevents.AppEventsManager> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/facebook/appevents/AppEventsManager;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every member here shares this table, and class_ref, ThresholdClass and ThresholdType all
		/// come from it. The class name string must therefore match the Java class exactly, or no
		/// lookup resolves.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/appevents/AppEventsManager", typeof (AppEventsManager));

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

		internal AppEventsManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{ }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents']/class[@name='AppEventsManager']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public static unsafe void Start ()
		{
			// The key "start.()V" names a static method that takes no parameters and returns void,
			// so null is passed instead of an argument buffer.
			_members.StaticMethods.InvokeVoidMethod ("start.()V", null);
		}

	}
}
