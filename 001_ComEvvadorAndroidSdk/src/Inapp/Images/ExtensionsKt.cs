/*
 * Lets managed code call one static Java method, hasValidBitmap, which takes a java.io.File and
 * returns a boolean. The call goes through the static peer-members table _members, which ties the
 * Java class name to this managed type and finds the method by its name-plus-signature key.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp.Images {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/class[@name='ExtensionsKt']"
	[Register ("com/evvador/android/sdk/inapp/images/ExtensionsKt", DoNotGenerateAcw=true)]
	public sealed partial class ExtensionsKt : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member with new and returns the JNI class handle that _members resolves
		/// for this Java class, not a reference to any instance.
		/// </summary>
		internal static new IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the given reference or only borrows it.
		/// </summary>
		internal ExtensionsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/class[@name='ExtensionsKt']/method[@name='hasValidBitmap' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("hasValidBitmap", "(Ljava/io/File;)Z", "")]
		public static unsafe bool HasValidBitmap (global::Java.IO.File obj)
		{
			const string __id = "hasValidBitmap.(Ljava/io/File;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null file is sent as a zero handle, which Java receives as null; otherwise the
				// file's existing JNI handle is passed as the single argument.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Keeps obj reachable until the Java call has returned, so its handle is not
				// released while Java is still using it, and this holds even when the call throws.
				global::System.GC.KeepAlive (obj);
			}
		}

		private static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/inapp/images/ExtensionsKt", typeof (ExtensionsKt));
	}
}
