/*
 * Wraps a Java handler that is built around a BitmapDownloader and, through HandleRequest, turns a
 * BitmapDownloadRequest into a DownloadedBitmap. Unlike the request and downloader wrappers, this
 * class isn't sealed and HandleRequest is virtual. Managed code calls into Java through
 * HandleRequest, while the registered connector and the n_ method let Java call back into a
 * managed override. The static delegate field caches that callback, so after the first lookup the
 * same delegate is reused.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Bitmap {
	[global::Android.Runtime.Register ("com/evvador/android/sdk/bitmap/BitmapDownloadRequestHandler", DoNotGenerateAcw=true)]
	public class BitmapDownloadRequestHandler : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Bitmap.IBitmapDownloadRequestHandler {

		/// <summary>
		/// Static binding between the Java class path and this type, shared by every member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/bitmap/BitmapDownloadRequestHandler", typeof (BitmapDownloadRequestHandler));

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
		/// Protected, so subclasses and the runtime can wrap a Java reference that already exists,
		/// with transfer saying who owns it.
		/// </summary>
		protected BitmapDownloadRequestHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays null until the connector below first runs.
		/// </summary>
		static Delegate? cb_handleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in HandleRequest's Register attribute; it builds the callback
		/// delegate on first use and returns the cached one after that.
		/// </summary>
		static Delegate GetHandleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_Handler ()
		{
			if (cb_handleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_ is null) {
				// The cast picks the delegate type whose shape matches n_HandleRequest: three
				// pointers in, one pointer out.
				cb_handleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HandleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_);
			}
			return cb_handleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_;
		}

		/// <summary>
		/// Java's entry into managed code: it finds the managed wrappers for the Java object and
		/// its argument, calls the virtual HandleRequest so a managed override runs, and returns
		/// the result as a new local reference for Java to receive.
		/// </summary>
		static IntPtr n_HandleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmapDownloadRequest)
		{
			// DoNotTransfer because Java still owns the references it passed in; the wrapper must
			// not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloadRequestHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bitmapDownloadRequest = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloadRequest> (native_bitmapDownloadRequest, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HandleRequest (bitmapDownloadRequest));
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequestHandler']/constructor[@name='BitmapDownloadRequestHandler' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.bitmap.BitmapDownloader']]"
		[Register (".ctor", "(Lcom/evvador/android/sdk/bitmap/BitmapDownloader;)V", "")]
		public unsafe BitmapDownloadRequestHandler (global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloader? bitmapDownloader)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, as in the other wrappers'
			// constructors.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lcom/evvador/android/sdk/bitmap/BitmapDownloader;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null downloader goes to Java as a null reference; otherwise the wrapper's live
				// handle is passed and kept alive in the finally block.
				__args [0] = new JniArgumentValue ((bitmapDownloader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapDownloader).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (bitmapDownloader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequestHandler']/method[@name='handleRequest' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.bitmap.BitmapDownloadRequest']]"
		[Register ("handleRequest", "(Lcom/evvador/android/sdk/bitmap/BitmapDownloadRequest;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", "GetHandleRequest_Lcom_evvador_android_sdk_bitmap_BitmapDownloadRequest_Handler")]
		public virtual unsafe global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap? HandleRequest (global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloadRequest? bitmapDownloadRequest)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bitmapDownloadRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapDownloadRequest).Handle);
				// Virtual dispatch on the Java side, so an override of handleRequest in a Java
				// subclass is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("handleRequest.(Lcom/evvador/android/sdk/bitmap/BitmapDownloadRequest;)Lcom/evvador/android/sdk/network/DownloadedBitmap;", this, __args);
				// The DownloadedBitmap reference is wrapped and its local reference handed over to
				// the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the request wrapper alive until the Java call has finished with its raw
				// handle.
				global::System.GC.KeepAlive (bitmapDownloadRequest);
			}
		}
	}
}
