/*
 * Managed wrapper for the Java class com/facebook/appevents/codeless/internal/EventBinding, with
 * peer plumbing only and no callable members. DoNotGenerateAcw means no Java wrapper class is
 * produced for it, so the Java class itself must be present at run time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Appevents.Codeless.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='EventBinding']"
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/internal/EventBinding", DoNotGenerateAcw=true)]
	public sealed partial class EventBinding : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Single descriptor through which class_ref, JniPeerMembers and the threshold members
		/// reach the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/appevents/codeless/internal/EventBinding", typeof (EventBinding));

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
		/// Runs when a Java EventBinding is handed to managed code. transfer decides who owns the
		/// JNI reference. Because the constructor is internal, code outside this assembly cannot
		/// call it.
		/// </summary>
		internal EventBinding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
