/*
 * Managed wrapper for the Java class io/intercom/android/sdk/helpcenter/sections/Author, limited
 * to peer plumbing. _members names the Java class, and the class handle and threshold members are
 * read from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Sections {

	/// <summary>
	/// An author of a help center collection, as listed in HelpCenterCollectionContent; only its peer plumbing is bound.
	/// </summary>
	[Register ("io/intercom/android/sdk/helpcenter/sections/Author", DoNotGenerateAcw=true)]
	public sealed class Author : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/Author", typeof (Author));

		/// <summary>
		/// nint holds the same native-sized handle as the IntPtr returned by ThresholdClass.
		/// </summary>
		internal static new nint class_ref {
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
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Internal, so only the runtime and this assembly wrap a Java Author; transfer tells
		/// whether the wrapper owns, copies or leaves the JNI reference.
		/// </summary>
		internal Author (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
