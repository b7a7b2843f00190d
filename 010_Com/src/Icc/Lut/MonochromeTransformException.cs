/*
 * Wraps a Java exception class as a C# type derived from Java.Lang.Exception, which lets it be
 * thrown and caught on both sides. The static peer table and overridden properties bind it to its
 * Java class. The public constructor makes a new Java object with no arguments, and the protected
 * constructor wraps one that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Icc.Lut {
	// Metadata.xml XPath class reference: path="/api/package[@name='icc.lut']/class[@name='MonochromeTransformException']"
	[global::Android.Runtime.Register ("icc/lut/MonochromeTransformException", DoNotGenerateAcw=true)]
	public class MonochromeTransformException : global::Java.Lang.Exception {
		/// <summary>
		/// Table that holds this class's JNI name and managed type; the class handle and
		/// constructor calls come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("icc/lut/MonochromeTransformException", typeof (MonochromeTransformException));

		/// <summary>
		/// Hides the base exception's class_ref so this type reports its own Java class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so that inherited member lookups resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle and type that let the base runtime tell this exact binding apart from a managed
		/// subclass.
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected MonochromeTransformException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc.lut']/class[@name='MonochromeTransformException']/constructor[@name='MonochromeTransformException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MonochromeTransformException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle was already attached during base construction, nothing more is created.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Creates the Java object with signature ()V; the runtime type lets a subclass map to
			// its own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Invokes the Java constructor on the object now attached to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
