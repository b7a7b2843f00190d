/*
 * Wraps a Java parse exception class as a C# type derived from Java.Lang.RuntimeException. A
 * static peer table and the overridden properties bind it to its Java class. It has no public
 * constructor, so instances come only from wrapping Java objects that already exist, through the
 * protected constructor or a subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Idpass.Smartscanner.Mrz.Parser.Innovatrics {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.idpass.smartscanner.mrz.parser.innovatrics']/class[@name='MrzParseException']"
	[global::Android.Runtime.Register ("org/idpass/smartscanner/mrz/parser/innovatrics/MrzParseException", DoNotGenerateAcw=true)]
	public class MrzParseException : global::Java.Lang.RuntimeException {
		/// <summary>
		/// Peer table that holds the JNI class name and managed type; the properties below read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/idpass/smartscanner/mrz/parser/innovatrics/MrzParseException", typeof (MrzParseException));

		/// <summary>
		/// Hides the base class_ref so this type reports its own Java class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table so inherited member lookups target this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and the managed type below let the base runtime tell this exact binding
		/// apart from a managed subclass.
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
		/// The only constructor: it wraps an existing Java object, and transfer says whether this
		/// wrapper now owns the reference.
		/// </summary>
		protected MrzParseException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
