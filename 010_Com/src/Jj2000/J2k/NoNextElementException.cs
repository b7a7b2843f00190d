/*
 * Wraps a Java exception class as a C# type derived from Java.Lang.RuntimeException. A static peer
 * table and the overridden properties bind the wrapper to its Java class. Each public constructor
 * creates a new Java object, with no arguments or with a message, attaches its handle to this
 * wrapper, and then runs the matching Java constructor. The protected constructor instead wraps a
 * Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Jj2000.J2k {
	// Metadata.xml XPath class reference: path="/api/package[@name='jj2000.j2k']/class[@name='NoNextElementException']"
	[global::Android.Runtime.Register ("jj2000/j2k/NoNextElementException", DoNotGenerateAcw=true)]
	public class NoNextElementException : global::Java.Lang.RuntimeException {
		/// <summary>
		/// Per-class peer table, shared by every instance; the constructors start and finish Java
		/// object creation through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jj2000/j2k/NoNextElementException", typeof (NoNextElementException));

		/// <summary>
		/// Hides the base class_ref so callers in this type get the handle of this Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so that lookups of inherited members resolve against this Java class and not
		/// against the runtime exception class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with the managed type below, lets the base runtime tell this exact binding apart
		/// from a managed subclass whose GetType differs.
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
		/// Used to wrap an existing Java object; transfer says whether the passed reference now
		/// belongs to this wrapper.
		/// </summary>
		protected NoNextElementException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='jj2000.j2k']/class[@name='NoNextElementException']/constructor[@name='NoNextElementException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NoNextElementException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set during base construction means a peer already exists, so no further
			// Java object is created.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passing the runtime type means a managed subclass is created as its own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper responsible for the reference from here on.
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor on the object now attached to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jj2000.j2k']/class[@name='NoNextElementException']/constructor[@name='NoNextElementException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NoNextElementException (string? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Temporary Java string for the message; this constructor owns it until the finally
			// block.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Holds the single argument on the stack; the count and type must match the String
				// in the signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The same signature is passed to both creation calls, so they bind to the same
				// Java constructor.
				global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs on every path, including failures, so the temporary string is always freed;
				// the Java exception keeps its own reference to the message.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
