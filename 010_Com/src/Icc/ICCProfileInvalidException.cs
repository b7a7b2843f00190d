/*
 * Binds a Java exception class to a C# wrapper that derives from the profile exception wrapper, so
 * a handler for that base type also catches it. The static peer table ties the wrapper to its own
 * Java class, and the overridden properties pass that table, the class handle and the managed type
 * to the base runtime so member lookups use this class and not the parent. The public constructors
 * either create a new Java object, with no arguments or with a message, and attach it here, or the
 * protected one wraps an object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Icc {
	// Metadata.xml XPath class reference: path="/api/package[@name='icc']/class[@name='ICCProfileInvalidException']"
	[global::Android.Runtime.Register ("icc/ICCProfileInvalidException", DoNotGenerateAcw=true)]
	public class ICCProfileInvalidException : global::Icc.ICCProfileException {
		/// <summary>
		/// Table keyed by this class's JNI name; each constructor below starts and finishes object
		/// creation through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("icc/ICCProfileInvalidException", typeof (ICCProfileInvalidException));

		/// <summary>
		/// The `new` modifier hides the parent's class_ref, so this returns the handle of this Java
		/// class rather than the profile exception's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so base-class code looking up Java members finds them on this class instead
		/// of on the parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with the managed type below, identifies this binding to the base runtime; a
		/// subclass's GetType differs from this type, which is how the two cases are told apart.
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
		/// Used when a Java object already exists, for example one raised in Java and caught in C#;
		/// transfer decides whether the passed reference becomes owned by this wrapper.
		/// </summary>
		protected ICCProfileInvalidException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc']/class[@name='ICCProfileInvalidException']/constructor[@name='ICCProfileInvalidException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ICCProfileInvalidException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set only if base construction attached one; in that case
			// returning here keeps a second Java object from being created.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Starts creation with the no-argument signature ()V, using the runtime type so a
			// managed subclass maps to its own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef hands the reference over to the wrapper, which becomes responsible
			// for it.
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object that is now attached to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='icc']/class[@name='ICCProfileInvalidException']/constructor[@name='ICCProfileInvalidException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ICCProfileInvalidException (string? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Java copy of the message as a local reference, freed in the finally block below.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Single stack slot for the one argument; its layout must match the String in the
				// signature used on the next calls.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Always frees the temporary string, even if StartCreateInstance or
				// FinishCreateInstance throws; the exception object keeps its own reference to the
				// message.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
