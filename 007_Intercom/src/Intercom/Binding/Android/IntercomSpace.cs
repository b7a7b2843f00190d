/*
 * Managed wrapper for the Java class io/intercom/android/sdk/IntercomSpace, reduced to the peer
 * plumbing shared by every Java.Lang.Object binding.
 */
using System;
using Android.Runtime;

namespace Intercom.Binding.Android
{
	/// <summary>
	/// Managed view of the Java IntercomSpace that Intercom.Present opens; only its peer plumbing is bound.
	/// </summary>
	[Register("io/intercom/android/sdk/IntercomSpace", DoNotGenerateAcw = true)]
	public class IntercomSpace : global::Java.Lang.Object
	{
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this type's own table makes base-class JNI calls resolve against IntercomSpace
		/// rather than Java.Lang.Object.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether the wrapper takes over, copies or
		/// leaves the reference.
		/// </summary>
		protected IntercomSpace(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>
		/// Pairs the JNI class name with the managed type. With DoNotGenerateAcw, the Java class
		/// must come from the Java library at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/IntercomSpace", typeof(IntercomSpace));
	}
}
