/*
 * Exposes a Java exception class to C# as a wrapper that derives from Java.Lang.Exception and is
 * the base of the invalid-profile and profile-not-found wrappers, so catching this type also
 * catches those two. A static peer-member table binds the wrapper to its Java class. The
 * properties hand that table, class handle and managed type to the base runtime. Each public
 * constructor creates a fresh Java object, attaches its handle to this wrapper, then runs the
 * matching Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Icc {
	// Metadata.xml XPath class reference: path="/api/package[@name='icc']/class[@name='ICCProfileException']"
	[global::Android.Runtime.Register ("icc/ICCProfileException", DoNotGenerateAcw=true)]
	public class ICCProfileException : global::Java.Lang.Exception {
		/// <summary>
		/// Peer table shared by every instance; all class lookups and constructor calls below go
		/// through it, so the JNI class name here must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("icc/ICCProfileException", typeof (ICCProfileException));

		/// <summary>
		/// Hides the inherited class_ref so code in this type gets the handle of this Java class
		/// rather than the handle of the parent exception class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table instead of the parent's makes inherited member lookups
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle here and the managed type below tell the base runtime which Java class
		/// and .NET type this binding stands for, so it can tell this exact type apart from a
		/// managed subclass.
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
		/// Wraps a Java object that already exists, such as one thrown from Java code; transfer
		/// says whether this wrapper takes over the passed reference or leaves it to the caller.
		/// </summary>
		protected ICCProfileException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc']/class[@name='ICCProfileException']/constructor[@name='ICCProfileException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ICCProfileException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call was given a zero handle, so a non-zero handle here means a peer was
			// already attached during base construction; returning early avoids creating a second
			// Java object.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passing the runtime type instead of this class lets a managed subclass get an
			// instance of its own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The wrapper takes ownership of the local reference, so nothing here deletes it.
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc']/class[@name='ICCProfileException']/constructor[@name='ICCProfileException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ICCProfileException (string? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Converts the message into a Java string local reference that this constructor owns
			// until the finally block frees it.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One argument slot on the stack, matching the single String parameter in the
				// signature (Ljava/lang/String;)V.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when creation throws, so the string reference is released on every
				// path; the Java exception holds its own reference to the message, so deleting
				// this one does not clear it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
