/*
 * Wraps a Java exception class as a C# type that derives from the profile exception wrapper. Its
 * static peer table and overridden properties bind it to its own Java class. The only public
 * constructor builds a new Java object with no arguments, and the protected constructor wraps an
 * object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Icc {
	// Metadata.xml XPath class reference: path="/api/package[@name='icc']/class[@name='ICCProfileNotFoundException']"
	[global::Android.Runtime.Register ("icc/ICCProfileNotFoundException", DoNotGenerateAcw=true)]
	public class ICCProfileNotFoundException : global::Icc.ICCProfileException {
		/// <summary>
		/// Peer table for this Java class, shared by all instances and used by the constructor
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("icc/ICCProfileNotFoundException", typeof (ICCProfileNotFoundException));

		/// <summary>
		/// Hides the parent's class_ref so the handle returned is this Java class's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this class's own table to the base, so inherited member lookups resolve here
		/// instead of on the parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type below let the base runtime recognise this exact
		/// binding as distinct from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111", Justification="TODO")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111", Justification="TODO")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether the wrapper takes ownership of
		/// the reference.
		/// </summary>
		protected ICCProfileNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc']/class[@name='ICCProfileNotFoundException']/constructor[@name='ICCProfileNotFoundException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ICCProfileNotFoundException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means base construction already attached a peer, so no new Java
			// object is made.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Uses the runtime type so a managed subclass gets an instance of its own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor after the handle is attached to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
