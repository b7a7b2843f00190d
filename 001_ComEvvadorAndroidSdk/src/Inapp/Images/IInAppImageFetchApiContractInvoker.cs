/*
 * Wraps any Java object that implements the in-app image fetch contract, so managed code can call
 * makeApiCallForInAppBitmap on it, and supplies the native callback that routes such a call from
 * Java into a managed implementation. The constructor first checks the handle against the
 * interface, then holds a global reference to the object's runtime class. That reference serves as
 * ThresholdClass and as the class for method-ID lookup until Dispose releases it, and the method
 * ID is looked up on first call and then cached per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inapp.Images {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.inapp.images']/interface[@name='InAppImageFetchApiContract']"
	[Register ("com/evvador/android/sdk/inapp/images/InAppImageFetchApiContract", DoNotGenerateAcw=true)]
	internal partial class IInAppImageFetchApiContractInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContract {
		/// <summary>
		/// Global reference to the wrapped object's actual class, owned by this instance; it is
		/// zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inapp/images/InAppImageFetchApiContract", typeof (IInAppImageFetchApiContractInvoker));

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContract? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContract> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException before the wrapper takes it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.inapp.images.InAppImageFetchApiContract"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing makes a second Dispose skip the delete instead of freeing the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInAppImageFetchApiContractInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class arrives as a local reference valid only in the current JNI frame, so it is
			// promoted to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_makeApiCallForInAppBitmap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMakeApiCallForInAppBitmap_Ljava_lang_String_Handler ()
		{
			// The marshalling delegate is built on the first request and then reused from the
			// static field.
			if (cb_makeApiCallForInAppBitmap_Ljava_lang_String_ is null)
				cb_makeApiCallForInAppBitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_MakeApiCallForInAppBitmap_Ljava_lang_String_);
			return cb_makeApiCallForInAppBitmap_Ljava_lang_String_;
		}

		/// <summary>
		/// Finds the managed object for the Java this pointer without taking ownership, converts
		/// the Java string argument, calls the managed method and returns its result as a new local
		/// reference.
		/// </summary>
		static IntPtr n_MakeApiCallForInAppBitmap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContract __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.Images.IInAppImageFetchApiContract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MakeApiCallForInAppBitmap (url));
		}
#pragma warning restore 0169

		IntPtr id_makeApiCallForInAppBitmap_Ljava_lang_String_;
		public unsafe global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap? MakeApiCallForInAppBitmap (string? url)
		{
			// Looked up against class_ref, the object's runtime class, and cached so later calls
			// skip the lookup.
			if (id_makeApiCallForInAppBitmap_Ljava_lang_String_ == IntPtr.Zero)
				id_makeApiCallForInAppBitmap_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "makeApiCallForInAppBitmap", "(Ljava/lang/String;)Lcom/evvador/android/sdk/network/DownloadedBitmap;");
			IntPtr native_url = JNIEnv.NewString (url);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_url);
			// TransferLocalRef hands the returned local reference to the wrapper, and a null Java
			// result comes back as null; the argument string is freed only after the call.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Network.DownloadedBitmap> (JNIEnv.CallObjectMethod  (Handle, id_makeApiCallForInAppBitmap_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_url);
			return __rm;
		}

	}
}
