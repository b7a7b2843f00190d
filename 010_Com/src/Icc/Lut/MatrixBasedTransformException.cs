/*
 * Wraps a Java exception class as a C# type derived from Java.Lang.Exception, which lets it be
 * thrown and caught on both sides. A static peer table and the overridden properties bind the
 * wrapper to its Java class. The public no-argument constructor creates and attaches a new Java
 * object, and the protected constructor wraps one that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='icc.lut']/class[@name='MatrixBasedTransformException']"
	[global::Android.Runtime.Register ("icc/lut/MatrixBasedTransformException", DoNotGenerateAcw=true)]
	public class MatrixBasedTransformException : global::Java.Lang.Exception {
		/// <summary>
		/// Peer table for this class; the JNI name must match the Java class, or lookups and
		/// construction will fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("icc/lut/MatrixBasedTransformException", typeof (MatrixBasedTransformException));

		/// <summary>
		/// The `new` modifier hides the base exception's class_ref and returns this class's handle
		/// instead.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes member lookups from base-class code use this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and managed type through which the base runtime recognises this exact
		/// binding as opposed to a subclass.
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper now owns the
		/// reference.
		/// </summary>
		protected MatrixBasedTransformException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc.lut']/class[@name='MatrixBasedTransformException']/constructor[@name='MatrixBasedTransformException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MatrixBasedTransformException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Exits if a peer was already attached during base construction, so only one Java
			// object ever backs this wrapper.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// The runtime type is passed so that a managed subclass gets its own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor once the new object's handle is attached here.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
