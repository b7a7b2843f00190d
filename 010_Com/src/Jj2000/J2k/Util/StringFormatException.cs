/*
 * Wraps a Java exception class as a C# type derived from Java.Lang.IllegalArgumentException, so
 * handlers for that type also catch it. A static peer table and the overridden properties bind the
 * wrapper to its own Java class. Both public constructors create a new Java object, attach its
 * handle here and then run the Java constructor, with or without a message. The protected
 * constructor instead wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Jj2000.J2k.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='jj2000.j2k.util']/class[@name='StringFormatException']"
	[global::Android.Runtime.Register ("jj2000/j2k/util/StringFormatException", DoNotGenerateAcw=true)]
	public class StringFormatException : global::Java.Lang.IllegalArgumentException {
		/// <summary>
		/// Peer table keyed by this class's JNI name; the class handle and constructor calls all go
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jj2000/j2k/util/StringFormatException", typeof (StringFormatException));

		/// <summary>
		/// Hides the parent's class_ref so this type returns its own Java class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this class's table so inherited code looks up Java members here rather than on
		/// the parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and, below, managed type that the base runtime uses to recognise this exact
		/// binding apart from a subclass.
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
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes
		/// ownership of the reference.
		/// </summary>
		protected StringFormatException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='jj2000.j2k.util']/class[@name='StringFormatException']/constructor[@name='StringFormatException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StringFormatException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves early if base construction already attached a peer, so there is never a
			// second Java object.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Starts creation with ()V; the runtime type lets a managed subclass map to its own
			// Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The wrapper takes over the local reference and is responsible for it afterwards.
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes creation by running the Java constructor on the attached object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jj2000.j2k.util']/class[@name='StringFormatException']/constructor[@name='StringFormatException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe StringFormatException (string? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Local Java copy of the message, freed in the finally block.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One stack slot for the one String argument named in (Ljava/lang/String;)V.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when creation throws, so the temporary string reference is always
				// freed; the exception object holds its own reference to the message.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
