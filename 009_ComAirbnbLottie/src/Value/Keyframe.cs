/*
 * Wraps Java objects of Lottie's Keyframe class for use from C#. class_ref, JniPeerMembers and
 * ThresholdClass all return data from the single static _members table, so every lookup targets
 * the same Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Value {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/value/Keyframe", DoNotGenerateAcw=true)]
	public partial class Keyframe : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/value/Keyframe", typeof (Keyframe));

		/// <summary>
		/// new hides the base Java.Lang.Object class_ref, so code in this assembly gets the
		/// Keyframe class handle.
		/// </summary>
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
			// The runtime type is checked against this: exactly Keyframe gives virtual Java calls,
			// and a managed subclass gets non-virtual ones.
			get { return _members.ManagedPeerType; }
		}

		protected Keyframe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
