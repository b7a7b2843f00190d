/*
 * Wraps a Java exception class as a C# type derived from Java.IO.IOException, so handlers for that
 * I/O exception also catch it. A static peer table and the overridden properties bind the wrapper
 * to its own Java class. Each public constructor follows the same order: create the Java object,
 * attach its handle here, then run the Java constructor. The message-taking variant also owns a
 * temporary Java string and always frees it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Jj2000.J2k.Codestream {
	// Metadata.xml XPath class reference: path="/api/package[@name='jj2000.j2k.codestream']/class[@name='CorruptedCodestreamException']"
	[global::Android.Runtime.Register ("jj2000/j2k/codestream/CorruptedCodestreamException", DoNotGenerateAcw=true)]
	public class CorruptedCodestreamException : global::Java.IO.IOException {
		/// <summary>
		/// Peer table shared by all instances; the class handle, managed type and constructor calls
		/// all come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jj2000/j2k/codestream/CorruptedCodestreamException", typeof (CorruptedCodestreamException));

		/// <summary>
		/// Hides the inherited class_ref, returning this Java class's handle rather than the I/O
		/// exception's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base its own table, so member lookups made by inherited code target this
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type below identify this exact binding to the base runtime,
		/// separate from any managed subclass.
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
		/// Wraps a Java object that already exists, such as one thrown while reading; transfer
		/// decides whether the wrapper owns the reference.
		/// </summary>
		protected CorruptedCodestreamException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='jj2000.j2k.codestream']/class[@name='CorruptedCodestreamException']/constructor[@name='CorruptedCodestreamException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CorruptedCodestreamException () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Since the base received a zero handle, a non-zero one here can only come from base
			// construction; returning keeps one Java object per wrapper.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// The runtime type, not this class, is passed so a managed subclass is created as its
			// own Java class.
			global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Ownership of the local reference passes to the wrapper, so this constructor does not
			// delete it.
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation by running the no-argument Java constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jj2000.j2k.codestream']/class[@name='CorruptedCodestreamException']/constructor[@name='CorruptedCodestreamException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CorruptedCodestreamException (string? p0) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Local Java string holding the message; this constructor owns it until the finally
			// block.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Stack space for exactly one argument, matching the single String in
				// (Ljava/lang/String;)V.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Both creation calls must use the same signature string so they select the same
				// Java constructor.
				global::Java.Interop.JniObjectReference __r  = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the temporary string whether or not creation succeeded; the Java exception
				// keeps its own reference to the message.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
