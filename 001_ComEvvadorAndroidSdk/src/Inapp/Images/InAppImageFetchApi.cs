/*
 * Managed peer of a concrete Java class that implements the image fetch contract. The
 * parameterless constructor creates the backing Java object, and MakeApiCallForInAppBitmap passes
 * a URL string to Java's makeApiCallForInAppBitmap and wraps the DownloadedBitmap it returns; both
 * resolve through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp.Images {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/class[@name='InAppImageFetchApi']"
	[Register ("com/evvador/android/sdk/inapp/images/InAppImageFetchApi", DoNotGenerateAcw=true)]
	public sealed partial class InAppImageFetchApi : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContract {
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
		/// Wraps a Java object that already exists instead of creating a new one.
		/// </summary>
		internal InAppImageFetchApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/class[@name='InAppImageFetchApi']/constructor[@name='InAppImageFetchApi' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InAppImageFetchApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle, so Handle is nonzero here only when a Java
			// instance is already bound to this object, and then no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Start creates the Java object, SetHandle binds it and takes over the local
			// reference, and Finish completes the link; the three steps run in this order.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/class[@name='InAppImageFetchApi']/method[@name='makeApiCallForInAppBitmap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("makeApiCallForInAppBitmap", "(Ljava/lang/String;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap? MakeApiCallForInAppBitmap (string? url)
		{
			// The Java string made here is a local reference, freed in the finally block even if
			// the call throws.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// Dispatched as a virtual call on this object, so the Java class's own
				// implementation runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("makeApiCallForInAppBitmap.(Ljava/lang/String;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", this, __args);
				// The wrapper takes ownership of the returned local reference, and a null result
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		private static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/inapp/images/InAppImageFetchApi", typeof (InAppImageFetchApi));
	}
}
