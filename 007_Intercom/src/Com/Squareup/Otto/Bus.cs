/*
 * Managed wrapper for the Java class com/squareup/otto/Bus with only peer plumbing. The class
 * handle, the members table and the threshold type all come from _members, which is declared last.
 */
using System;
using Android.Runtime;

namespace Com.Squareup.Otto
{
	/// <summary>
	/// Managed view of the Java event bus that IThreadEnforcer.Enforce is handed; only its peer plumbing is bound.
	/// </summary>
	[Register("com/squareup/otto/Bus", DoNotGenerateAcw = true)]
	public class Bus : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI handle of the Java Bus class, looked up through _members on each read.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so subclasses can wrap a Java bus; transfer decides whether the wrapper owns,
		/// copies or leaves the JNI reference.
		/// </summary>
		protected Bus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// Initialized before any static or instance member above can read it, even though it is
		/// declared after them.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/squareup/otto/Bus", typeof(Bus));
	}
}
