/*
 * Wraps a Java downloader that is set up once, at construction, with connection parameters, an
 * input-stream reader and a size-constraint pair. After that, DownloadBitmap passes a source URL
 * string to the Java downloadBitmap method and returns the DownloadedBitmap it yields. The
 * constructor follows the usual order of creating the Java object, binding this wrapper to it and
 * finishing creation, while keeping every object argument alive until the call returns. An
 * instance of this class is what BitmapDownloadRequestHandler's constructor takes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Bitmap {
	[global::Android.Runtime.Register ("com/evvador/android/sdk/bitmap/BitmapDownloader", DoNotGenerateAcw=true)]
	public sealed class BitmapDownloader : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloader']/constructor[@name='BitmapDownloader' and count(parameter)=3 and parameter[1][@type='com.evvador.android.sdk.bitmap.HttpUrlConnectionParams'] and parameter[2][@type='com.evvador.android.sdk.bitmap.IBitmapInputStreamReader'] and parameter[3][@type='kotlin.Pair']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/bitmap/HttpUrlConnectionParams;Lcom/evvador/android/sdk/bitmap/IBitmapInputStreamReader;Lkotlin/Pair;)V", "")]
		public unsafe BitmapDownloader (global::Com.Evvador.Android.Sdk.Bitmap.HttpUrlConnectionParams? httpUrlConnectionParams, global::Com.Evvador.Android.Sdk.Bitmap.IBitmapInputStreamReader? bitmapInputStreamReader, global::Kotlin.Pair? sizeConstrainedPair)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lcom/evvador/android/sdk/bitmap/HttpUrlConnectionParams;Lcom/evvador/android/sdk/bitmap/IBitmapInputStreamReader;Lkotlin/Pair;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each object argument goes to Java as a null reference when null, or else as the
				// live handle of its wrapper.
				__args [0] = new JniArgumentValue ((httpUrlConnectionParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpUrlConnectionParams).Handle);
				__args [1] = new JniArgumentValue ((bitmapInputStreamReader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapInputStreamReader).Handle);
				// The Pair is passed as a plain Java object, and this signature doesn't fix the
				// types of its two elements.
				__args [2] = new JniArgumentValue ((sizeConstrainedPair == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sizeConstrainedPair).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// All three wrappers are kept alive until creation has finished, so their raw
				// handles stay valid throughout.
				global::System.GC.KeepAlive (httpUrlConnectionParams);
				global::System.GC.KeepAlive (bitmapInputStreamReader);
				global::System.GC.KeepAlive (sizeConstrainedPair);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloader']/method[@name='downloadBitmap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadBitmap", "(Ljava/lang/String;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap? DownloadBitmap (string? srcUrl)
		{
			// The URL becomes a Java string local reference, which is deleted in finally once the
			// call returns or throws.
			IntPtr native_srcUrl = JNIEnv.NewString (srcUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_srcUrl);
				// Nonvirtual call to exactly this Java class's downloadBitmap; the class is
				// sealed, so there is no managed override to dispatch to.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("downloadBitmap.(Ljava/lang/String;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", this, __args);
				// The returned reference is wrapped as a DownloadedBitmap, and its local reference
				// is handed to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_srcUrl);
			}
		}

		/// <summary>
		/// Static binding between the Java class path and this type, which the constructor and
		/// DownloadBitmap use to look up their Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/bitmap/BitmapDownloader", typeof (BitmapDownloader));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps a Java downloader reference that already exists, with transfer deciding ownership;
		/// this is the shape used when such an object comes back from Java.
		/// </summary>
		internal BitmapDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
