/*
 * Lets managed code hold and call Java objects that implement three Java callback interfaces by
 * wrapping each one in an invoker class that implements the matching C# interface. Each invoker
 * checks at construction that the handle is an instance of its Java interface. It then keeps a
 * global reference to the object's runtime class, which it uses to look up method IDs, and
 * releases that reference in Dispose. Calls flow both ways: the public methods pack managed
 * arguments into JValue arrays and call the Java method through JNI, while the static n_ methods
 * receive Java calls, turn handles back into managed objects and forward them to the managed
 * implementation. The Get...Handler methods expose each n_ method as a delegate that is created
 * once and cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Interfaces {
	/// <summary>
	/// Binds this invoker to the Java interface name; DoNotGenerateAcw means no Java callable
	/// wrapper is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/ActionButtonClickHandler", DoNotGenerateAcw=true)]
	internal class IActionButtonClickHandlerInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler {
		/// <summary>
		/// Peer member table keyed by the Java interface name; it supplies the Java class handle
		/// behind java_class_ref and the managed type reported by ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/interfaces/ActionButtonClickHandler", typeof (IActionButtonClickHandlerInvoker));

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, not to the
		/// interface; set once in the constructor, used by every GetMethodID lookup and deleted in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Java interface class itself, read only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Hands class_ref to the base Java.Lang.Object as this peer's class, so after Dispose it
		/// reports IntPtr.Zero.
		/// </summary>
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
	
		/// <summary>
		/// Returns the managed wrapper for a raw handle; transfer decides whether the wrapper takes
		/// over the JNI reference or leaves it with the caller.
		/// </summary>
		public static global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the Java interface throws InvalidCastException before any peer state exists.
		/// The message names the object's actual Java class and the expected interface. On success
		/// the handle passes through unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (
						global::System.String.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.evvador.android.sdk.interfaces.ActionButtonClickHandler"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once: the zero check plus the reset make a
		/// repeated Dispose skip DeleteGlobalRef, and base.Dispose then releases the object peer,
		/// in reverse order of construction.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference, valid only in the current JNI frame, so it is
		/// promoted to a global reference for the invoker's lifetime and the local one is freed at
		/// once so it does not occupy the local reference table.
		/// </summary>
		public IActionButtonClickHandlerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry point; it stays null until the first call
		/// to the handler getter below.
		/// </summary>
		static Delegate cb_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I;
#pragma warning disable 0169
		/// <summary>
		/// On first use, wraps n_OnActionButtonClick in a delegate through
		/// JNINativeWrapper.CreateDelegate and then returns that same instance on every later call;
		/// the static field also keeps the delegate reachable.
		/// </summary>
		static Delegate GetOnActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_IHandler ()
		{
			if (cb_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I == null)
				cb_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_Z) n_OnActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I);
			return cb_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I;
		}

		/// <summary>
		/// Entry point for a call from Java: finds the managed object for native__this and converts
		/// the Context and Bundle handles with DoNotTransfer, so the JNI references remain owned by
		/// the caller; the int arrives by value. The ! marks do no run-time check, so they do not
		/// stop a null result of the conversions from being passed on to OnActionButtonClick.
		/// </summary>
		static bool n_OnActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnActionButtonClick (p0!, p1!, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, resolved lazily against class_ref; IntPtr.Zero means not
		/// yet looked up.
		/// </summary>
		IntPtr id_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I;
		/// <summary>
		/// Calls Java onActionButtonClick on the wrapped object. The JNI signature
		/// (Landroid/content/Context;Landroid/os/Bundle;I)Z reads as Context, Bundle and int in,
		/// boolean out, and must match the Java method exactly for GetMethodID to find it.
		/// </summary>
		public unsafe bool OnActionButtonClick (global::Android.Content.Context? p0, global::Android.OS.Bundle? p1, int p2)
		{
			if (id_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I == IntPtr.Zero)
				id_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I = JNIEnv.GetMethodID (class_ref, "onActionButtonClick", "(Landroid/content/Context;Landroid/os/Bundle;I)Z");
			// Arguments go in a stack-allocated JValue array whose length, 3, and order follow the
			// signature; the two objects are passed as handles and the int by value.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Invoked on this object's handle, so the Java implementation's own
			// onActionButtonClick runs and its boolean comes straight back.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onActionButtonClick_Landroid_content_Context_Landroid_os_Bundle_I, __args);
			return __ret;
		}

		/// <summary>
		/// Besides onActionButtonClick, this invoker also carries onMessageReceived and onNewToken
		/// entry points and callers for the same wrapped object, with the same shapes as in the
		/// notification handler invoker further down.
		/// </summary>
		static Delegate cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_Handler ()
		{
			if (cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ == null)
				cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_OnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_);
			return cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_;
		}

		/// <summary>
		/// The String argument is read into a managed string with JNIEnv.GetString and
		/// DoNotTransfer, leaving its Java reference with the caller, before the three converted
		/// values are forwarded.
		/// </summary>
		static bool n_OnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnMessageReceived (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_;
		/// <summary>
		/// The managed string is turned into a new local Java string and passed by handle; the
		/// Context and Bundle are passed by their wrappers' handles and need no release here.
		/// </summary>
		public unsafe bool OnMessageReceived (global::Android.Content.Context? p0, global::Android.OS.Bundle? p1, string? p2)
		{
			if (id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ == IntPtr.Zero)
				id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onMessageReceived", "(Landroid/content/Context;Landroid/os/Bundle;Ljava/lang/String;)Z");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_, __args);
			// Drops only this frame's handle to the Java string; if the Java method kept the
			// string, the string itself is unaffected.
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static Delegate cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_OnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both String handles are converted independently with GetString, and neither conversion
		/// takes ownership of its JNI reference.
		/// </summary>
		static bool n_OnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IActionButtonClickHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnNewToken (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Creates two local Java strings, native_p1 and native_p2, calls onNewToken with the
		/// signature (Context, String, String) returning boolean, then deletes both locals once the
		/// boolean has been read.
		/// </summary>
		public unsafe bool OnNewToken (global::Android.Content.Context? p0, string? p1, string? p2)
		{
			if (id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewToken", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

	}
}

namespace Com.Evvador.Android.Sdk.Interfaces {
	/// <summary>
	/// Same invoker pattern for the AudibleNotification interface, which has one method, setSound,
	/// returning an object rather than a boolean.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/AudibleNotification", DoNotGenerateAcw=true)]
	internal class IAudibleNotificationInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Interfaces.IAudibleNotification {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/interfaces/AudibleNotification", typeof (IAudibleNotificationInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class; zero only before construction
		/// finishes or after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Wraps a raw handle as IAudibleNotification, with transfer deciding who owns the
		/// reference.
		/// </summary>
		public static global::Com.Evvador.Android.Sdk.Interfaces.IAudibleNotification? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IAudibleNotification> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object is not an AudibleNotification before the base peer is
		/// created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (
						global::System.String.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.evvador.android.sdk.interfaces.AudibleNotification"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference first and then the object peer through base.Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validation happens before the base constructor runs; the class reference is then taken
		/// from the object, so later lookups resolve setSound against the implementing class.
		/// </summary>
		public IAudibleNotificationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached entry-point delegate for setSound, built on the first request by the getter
		/// below.
		/// </summary>
		static Delegate cb_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_;
#pragma warning disable 0169
		static Delegate GetSetSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_Handler ()
		{
			if (cb_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ == null)
				cb_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_SetSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_);
			return cb_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_;
		}

		/// <summary>
		/// Converts all four handles with DoNotTransfer, calls SetSound, and turns the returned
		/// Builder into a new local JNI handle with ToLocalJniHandle, since a value returned to
		/// Java from a native call is handed over as a local reference.
		/// </summary>
		static IntPtr n_SetSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Evvador.Android.Sdk.Interfaces.IAudibleNotification __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.IAudibleNotification> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Core.App.NotificationCompat.Builder? p2 = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? p3 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Core.App.NotificationCompat.Builder? __ret = __this.SetSound (p0!, p1!, p2!, p3!);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_;
		/// <summary>
		/// Calls Java setSound; in the signature, the $ in NotificationCompat$Builder is JNI
		/// notation for the nested Builder class, used both for the third argument and for the
		/// return type.
		/// </summary>
		public unsafe global::AndroidX.Core.App.NotificationCompat.Builder? SetSound (global::Android.Content.Context? p0, global::Android.OS.Bundle? p1, global::AndroidX.Core.App.NotificationCompat.Builder? p2, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? p3)
		{
			if (id_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ == IntPtr.Zero)
				id_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_ = JNIEnv.GetMethodID (class_ref, "setSound", "(Landroid/content/Context;Landroid/os/Bundle;Landroidx/core/app/NotificationCompat$Builder;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)Landroidx/core/app/NotificationCompat$Builder;");
			// Four JValue slots in the order Context, Bundle, Builder, config, as the signature
			// lists them.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// The local reference returned by CallObjectMethod is wrapped with TransferLocalRef,
			// so the managed Builder takes ownership and no separate DeleteLocalRef follows; the !
			// performs no check, so it does not guarantee a non-null value.
			global::AndroidX.Core.App.NotificationCompat.Builder __ret = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSound_Landroid_content_Context_Landroid_os_Bundle_Landroidx_core_app_NotificationCompat_Builder_Lcom_evvador_android_sdk_EvvaDorInstanceConfig_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

	}
}

namespace Com.Evvador.Android.Sdk.Interfaces {
	/// <summary>
	/// Invoker for the NotificationHandler interface, carrying the onMessageReceived and onNewToken
	/// callbacks in both directions.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/interfaces/NotificationHandler", DoNotGenerateAcw=true)]
	internal class INotificationHandlerInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/interfaces/NotificationHandler", typeof (INotificationHandlerInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Same handle-to-wrapper helper, typed to INotificationHandler.
		/// </summary>
		public static global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the object's actual class when the handle is not a
		/// NotificationHandler instance.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (
						global::System.String.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
							"com.evvador.android.sdk.interfaces.NotificationHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference only if it is still set, then clears it so later calls
			// skip the delete.
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INotificationHandlerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Takes the runtime class of the wrapped object; the temporary local reference is
			// freed as soon as the global one exists.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so each invoker class keeps its own cached delegate; this one is separate from
		/// the same-named field in the action button invoker.
		/// </summary>
		static Delegate cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_Handler ()
		{
			if (cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ == null)
				cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_OnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_);
			return cb_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls land here with the Java object's handle; the managed peer is looked up as
		/// INotificationHandler and receives the converted Context, Bundle and message string.
		/// </summary>
		static bool n_OnMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnMessageReceived (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_;
		/// <summary>
		/// The method ID is cached per instance, so two invokers wrapping objects of different
		/// classes each resolve it against their own class_ref.
		/// </summary>
		public unsafe bool OnMessageReceived (global::Android.Content.Context? p0, global::Android.OS.Bundle? p1, string? p2)
		{
			if (id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ == IntPtr.Zero)
				id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onMessageReceived", "(Landroid/content/Context;Landroid/os/Bundle;Ljava/lang/String;)Z");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMessageReceived_Landroid_content_Context_Landroid_os_Bundle_Ljava_lang_String_, __args);
			// Deletes only the string reference created in this method; the Context and Bundle
			// handles belong to their managed wrappers.
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static Delegate cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_OnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Context with GetObject and the two String handles with GetString, all
		/// without taking ownership, then forwards them in the same order to OnNewToken.
		/// </summary>
		static bool n_OnNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Interfaces.INotificationHandler> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnNewToken (p0!, p1!, p2!);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Sends a Context and two strings to Java onNewToken; each string becomes its own local
		/// Java reference for the length of the call.
		/// </summary>
		public unsafe bool OnNewToken (global::Android.Content.Context? p0, string? p1, string? p2)
		{
			if (id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewToken", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onNewToken_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			// The boolean has already been read from CallBooleanMethod, so deleting the two string
			// locals afterwards cannot change the returned result.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

	}
}
