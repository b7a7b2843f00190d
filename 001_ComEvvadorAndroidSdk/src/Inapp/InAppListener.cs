/*
 * Lets managed code call a Java object that implements the InAppListener interface, and lets Java
 * call into managed implementations of it. Outgoing calls go through the three public methods.
 * Each looks up its method ID once on the object's runtime class, packs the arguments and calls
 * the method with JNI virtual dispatch. Incoming calls arrive at the static n_ methods, which turn
 * raw JNI handles back into managed objects and forward to the IInAppListener found for the Java
 * this. The class reference used for lookups is a global reference, taken in the constructor and
 * released in Dispose.
 */
using Android.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Evvador.Android.Sdk.Inapp
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/interface[@name='InAppListener']"
	[Register ("com/evvador/android/sdk/inapp/InAppListener", DoNotGenerateAcw=true)]
	internal class IInAppListenerInvoker : global::Java.Lang.Object, IInAppListener {
		/// <summary>
		/// Describes the InAppListener interface class itself. The java_class_ref derived from it
		/// is used only for the instance check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inapp/InAppListener", typeof (IInAppListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base the interface's member cache.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped object, not the interface. It becomes zero
			// after Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance. All
		/// method ID lookups below are made against it.
		/// </summary>
		IntPtr class_ref;

		public static new IInAppListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the managed IInAppListener for the handle. The new keyword hides the base
			// GetObject so callers get the interface type.
			return global::Java.Lang.Object.GetObject<IInAppListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle whose object does not implement
			// InAppListener never becomes a wrapper. The message names the actual Java class and
			// the expected interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.inapp.InAppListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is freed before base disposal. Zeroing the field afterwards
			// makes a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInAppListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the object's actual class. It is
			// promoted to a global reference so it can stay in class_ref after this call returns,
			// and the local reference is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the delegate for the click callback. It is shared by all instances because it is
		/// static.
		/// </summary>
		static Delegate? cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the same object afterwards.
		/// JNINativeWrapper.CreateDelegate wraps the static callback, and the static field keeps
		/// the delegate reachable while native code may still hold it.
		/// </summary>
		static Delegate GetInAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_Handler ()
		{
			if (cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ == null)
				cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_);
			return cb_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_;
		}

		static void n_InAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// All incoming handles are JNI local references owned by the caller's frame, so each
			// one is wrapped with DoNotTransfer and none is deleted here.
			IInAppListener? __this = global::Java.Lang.Object.GetObject<IInAppListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The Java HashMap argument is exposed as IDictionary<string, string> through
			// JavaDictionary, without taking over its reference.
			global::System.Collections.Generic.IDictionary<string, string>? p2 = (global::System.Collections.Generic.IDictionary<string, string>?) global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.InAppNotificationDidClick (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for inAppNotificationDidClick, cached per instance on first use. It is looked
		/// up on class_ref, the object's runtime class.
		/// </summary>
		IntPtr id_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_;
		public unsafe void InAppNotificationDidClick (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p0, global::Android.OS.Bundle? p1, global::System.Collections.Generic.IDictionary<string, string>? p2)
		{
			if (id_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ == IntPtr.Zero)
				id_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "inAppNotificationDidClick", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;Ljava/util/HashMap;)V");
			// The dictionary is turned into a new local Java map reference. That reference is
			// deleted after the call, while p0 and p1 are passed as their existing handles.
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// CallVoidMethod dispatches virtually, so the Java object's own implementation of
			// inAppNotificationDidClick runs.
			JNIEnv.CallVoidMethod  (Handle, id_inAppNotificationDidClick_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Ljava_util_HashMap_, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Caches the delegate for the dismiss callback, which takes three object arguments like
		/// the click callback.
		/// </summary>
		static Delegate? cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetInAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ == null)
				cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_);
			return cb_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Entry point for the Java inAppNotificationDidDismiss. The Context, notification and
		/// Bundle are wrapped with DoNotTransfer and passed through in order.
		/// </summary>
		static void n_InAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IInAppListener? __this = global::Java.Lang.Object.GetObject<IInAppListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p1 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppNotificationDidDismiss (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for inAppNotificationDidDismiss, resolved on first call against class_ref.
		/// </summary>
		IntPtr id_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
		public unsafe void InAppNotificationDidDismiss (global::Android.Content.Context? p0, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p1, global::Android.OS.Bundle? p2)
		{
			if (id_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ == IntPtr.Zero)
				id_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "inAppNotificationDidDismiss", "(Landroid/content/Context;Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V");
			// None of the three arguments needs conversion, so no local reference is created or
			// freed here.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_inAppNotificationDidDismiss_Landroid_content_Context_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_, __args);
		}

		/// <summary>
		/// Caches the delegate for the show callback. It uses the two-argument marshaling shape
		/// _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate? cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetInAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ == null)
				cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_);
			return cb_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Entry point for the Java inAppNotificationDidShow. It wraps the notification and Bundle
		/// handles without taking ownership and forwards them.
		/// </summary>
		static void n_InAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IInAppListener? __this = global::Java.Lang.Object.GetObject<IInAppListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p0 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.InAppNotificationDidShow (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for inAppNotificationDidShow, resolved on first call against class_ref.
		/// </summary>
		IntPtr id_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
		public unsafe void InAppNotificationDidShow (global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p0, global::Android.OS.Bundle? p1)
		{
			if (id_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ == IntPtr.Zero)
				id_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "inAppNotificationDidShow", "(Lcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_inAppNotificationDidShow_Lcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_, __args);
		}

	}
}
