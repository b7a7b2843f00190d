/*
 * Exposes a Java push-provider class to .NET as a managed peer, so C# can call its Java methods
 * and Java can call back into C# overrides. Each Java method has three parts: a cached static
 * delegate field, a lazy getter that builds that delegate on first use, and a static n_ callback.
 * The n_ callback turns raw JNI handles into managed objects and calls the virtual member on the
 * peer. The public virtual members go the other way: they pack arguments into a stack-allocated
 * JniArgumentValue array and invoke the Java method by its name-and-signature id through the
 * shared _members table. The DevicePushTokenRefresh event is built on the
 * DevicePushTokenRefreshListener property and attaches one implementor object, held through a weak
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/PushProviders", DoNotGenerateAcw=true)]
	public class PushProviders : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderListener {
		/// <summary>
		/// Member table keyed by the Java class name. Every instance call below looks up and caches
		/// Java method ids through it. The overrides that follow return it so the runtime resolves
		/// methods against this class rather than the base Java.Lang.Object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/pushnotification/PushProviders", typeof (PushProviders));

		/// <summary>
		/// Raw handle of the Java class object, read from the peer table on every access rather
		/// than stored separately.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the class-specific table is what makes the base class's member lookups resolve
		/// against the Java PushProviders class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same Java class handle as class_ref. It pairs with ThresholdType below,
		/// which names the managed type bound to that class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, so this is typeof(PushProviders).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. transfer tells the base class whether to take
		/// over, copy or leave the JNI reference it is given.
		/// </summary>
		protected PushProviders (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each cb_ field caches the marshalling delegate for one Java method. The field is null
		/// until its Get...Handler runs, and that delegate is then reused. The fields are static,
		/// so all instances share them.
		/// </summary>
		static Delegate? cb_getAvailablePushTypes;
		static Delegate? cb_getDevicePushTokenRefreshListener;
		static Delegate? cb_setDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_;
		static Delegate? cb_isNotificationSupported;
		static Delegate? cb_getPushNotificationRenderer;
		static Delegate? cb_setPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_;
		static Delegate? cb_getPushRenderingLock;
		static Delegate? cb__createNotification_Landroid_content_Context_Landroid_os_Bundle_I;
		static Delegate? cb_cacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		static Delegate? cb_doTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		static Delegate? cb_forcePushDeviceToken_Z;
		static Delegate? cb_getCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		static Delegate? cb_handleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Z;
		static Delegate? cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		static Delegate? cb_onTokenRefresh;
		static Delegate? cb_processCustomPushNotification_Landroid_os_Bundle_;
		static Delegate? cb_runPushAmpWork_Landroid_content_Context_;
		static Delegate? cb_unregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		static Delegate? cb_updatePingFrequencyIfNeeded_Landroid_content_Context_I;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute. The runtime looks it up by that name
		/// when binding Java's getAvailablePushTypes to managed code.
		/// </summary>
		static Delegate? GetGetAvailablePushTypesHandler ()
		{
			// Created only on the first request; later requests return the cached delegate.
			if (cb_getAvailablePushTypes is null)
				cb_getAvailablePushTypes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAvailablePushTypes);
			return cb_getAvailablePushTypes;
		}

		/// <summary>
		/// Runs when Java calls getAvailablePushTypes on an object backed by a managed peer. It
		/// reads the virtual property, so a managed override supplies the list.
		/// </summary>
		static IntPtr n_GetAvailablePushTypes (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns the this reference for the duration of the
			// call. The null-forgiving operator assumes a peer can always be found.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list into a Java list and returns it as a local reference for
			// Java to use as the method result.
			var __ret = JavaList<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType>.ToLocalJniHandle (__this.AvailablePushTypes);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='getAvailablePushTypes' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType>? AvailablePushTypes {
			// Java method name, its JNI signature (no parameters, returns java.util.ArrayList) and
			// the connector used for Java-to-managed calls.
			[Register ("getAvailablePushTypes", "()Ljava/util/ArrayList;", "GetGetAvailablePushTypesHandler")]
			get {
				// The name-dot-signature string is the key _members uses to find the Java method
				// id; it must match the Register signature exactly.
				const string __id = "getAvailablePushTypes.()Ljava/util/ArrayList;";
		
			try {
				// No parameters, so the argument pointer is null. The result is a local reference
				// to the Java list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the wrapper, which releases it, so
				// no explicit DeleteLocalRef is needed here.
				return JavaList<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the listener getter, built lazily like the others.
		/// </summary>
		static Delegate? GetGetDevicePushTokenRefreshListenerHandler ()
		{
			if (cb_getDevicePushTokenRefreshListener is null)
				cb_getDevicePushTokenRefreshListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDevicePushTokenRefreshListener);
			return cb_getDevicePushTokenRefreshListener;
		}

		/// <summary>
		/// Called from Java for getDevicePushTokenRefreshListener. It reads the managed property
		/// and turns the listener back into a local reference for Java.
		/// </summary>
		static IntPtr n_GetDevicePushTokenRefreshListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.DevicePushTokenRefreshListener);
			return __ret;
		}

		/// <summary>
		/// Connector for the listener setter. It uses the PPL_V shape: env, this and one reference
		/// in, void out.
		/// </summary>
		static Delegate? GetSetDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_Handler ()
		{
			if (cb_setDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_ is null)
				cb_setDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_);
			return cb_setDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_;
		}

		/// <summary>
		/// Called from Java for setDevicePushTokenRefreshListener. It assigns through the managed
		/// property, so any override of the setter runs.
		/// </summary>
		static void n_SetDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tokenRefreshListener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no null-forgiving operator here, so a null listener from Java reaches the
			// property as null. DoNotTransfer leaves the argument reference owned by Java.
			var __value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListener> (native_tokenRefreshListener, JniHandleOwnership.DoNotTransfer);
			__this.DevicePushTokenRefreshListener = __value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='getDevicePushTokenRefreshListener' and count(parameter)=0]"
		public unsafe virtual global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListener? DevicePushTokenRefreshListener {
			// Getter bound to getDevicePushTokenRefreshListener, which returns the nested
			// EvvaDorAPI$DevicePushTokenRefreshListener interface type.
			[Register ("getDevicePushTokenRefreshListener", "()Lcom/evvador/android/sdk/EvvaDorAPI$DevicePushTokenRefreshListener;", "GetGetDevicePushTokenRefreshListenerHandler")]
			get {
				const string __id = "getDevicePushTokenRefreshListener.()Lcom/evvador/android/sdk/EvvaDorAPI$DevicePushTokenRefreshListener;";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned local reference as the listener interface and takes ownership
				// of that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}

			// Setter bound to setDevicePushTokenRefreshListener. Both this property and the
			// DevicePushTokenRefresh event write the listener through it.
			[Register ("setDevicePushTokenRefreshListener", "(Lcom/evvador/android/sdk/EvvaDorAPI$DevicePushTokenRefreshListener;)V", "GetSetDevicePushTokenRefreshListener_Lcom_evvador_android_sdk_EvvaDorAPI_DevicePushTokenRefreshListener_Handler")]
			set {
				const string __id = "setDevicePushTokenRefreshListener.(Lcom/evvador/android/sdk/EvvaDorAPI$DevicePushTokenRefreshListener;)V";
				try {
					// One argument slot on the stack. It lives only until the method returns, so
					// nothing needs freeing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a zero handle, which Java sees as null. The cast requires a
					// non-null listener to be a Java.Lang.Object subclass; any other
					// implementation throws InvalidCastException here.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed listener reachable until the Java call has returned, so
					// its handle stays valid while Java reads it.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isNotificationSupported, with the PP_Z shape returning a boolean.
		/// </summary>
		static Delegate? GetIsNotificationSupportedHandler ()
		{
			if (cb_isNotificationSupported is null)
				cb_isNotificationSupported = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNotificationSupported);
			return cb_isNotificationSupported;
		}

		/// <summary>
		/// Java-to-managed path for the flag. The bool goes straight back with no handle
		/// conversion.
		/// </summary>
		static bool n_IsNotificationSupported (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsNotificationSupported;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='isNotificationSupported' and count(parameter)=0]"
		public unsafe virtual bool IsNotificationSupported {
			// "()Z": no parameters, returns a Java boolean.
			[Register ("isNotificationSupported", "()Z", "GetIsNotificationSupportedHandler")]
			get {
				const string __id = "isNotificationSupported.()Z";
		
			try {
				// A primitive result needs no reference cleanup, which is why the finally block is
				// empty.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the renderer getter.
		/// </summary>
		static Delegate? GetGetPushNotificationRendererHandler ()
		{
			if (cb_getPushNotificationRenderer is null)
				cb_getPushNotificationRenderer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushNotificationRenderer);
			return cb_getPushNotificationRenderer;
		}

		/// <summary>
		/// Returns the managed renderer to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetPushNotificationRenderer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.PushNotificationRenderer);
			return __ret;
		}

		/// <summary>
		/// Connector for the renderer setter.
		/// </summary>
		static Delegate? GetSetPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_Handler ()
		{
			if (cb_setPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_ is null)
				cb_setPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_);
			return cb_setPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_;
		}

		/// <summary>
		/// Java-to-managed path for setPushNotificationRenderer. It goes through the property so a
		/// managed override sees the new renderer.
		/// </summary>
		static void n_SetPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iNotificationRenderer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Not null-forgiven, so Java may clear the renderer by passing null.
			var __value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (native_iNotificationRenderer, JniHandleOwnership.DoNotTransfer);
			__this.PushNotificationRenderer = __value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='getPushNotificationRenderer' and count(parameter)=0]"
		public unsafe virtual global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer? PushNotificationRenderer {
			// Getter bound to getPushNotificationRenderer, returning INotificationRenderer.
			[Register ("getPushNotificationRenderer", "()Lcom/evvador/android/sdk/pushnotification/INotificationRenderer;", "GetGetPushNotificationRendererHandler")]
			get {
				const string __id = "getPushNotificationRenderer.()Lcom/evvador/android/sdk/pushnotification/INotificationRenderer;";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference while wrapping it as the renderer
				// interface.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.INotificationRenderer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}

			// Setter bound to setPushNotificationRenderer.
			[Register ("setPushNotificationRenderer", "(Lcom/evvador/android/sdk/pushnotification/INotificationRenderer;)V", "GetSetPushNotificationRenderer_Lcom_evvador_android_sdk_pushnotification_INotificationRenderer_Handler")]
			set {
				const string __id = "setPushNotificationRenderer.(Lcom/evvador/android/sdk/pushnotification/INotificationRenderer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with the listener setter, a non-null renderer must be a Java.Lang.Object
					// for this cast to succeed; null is sent as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the renderer alive through the Java call.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the lock getter. The lock is read-only, so there is no setter connector.
		/// </summary>
		static Delegate? GetGetPushRenderingLockHandler ()
		{
			if (cb_getPushRenderingLock is null)
				cb_getPushRenderingLock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushRenderingLock);
			return cb_getPushRenderingLock;
		}

		/// <summary>
		/// Returns the Java object backing PushRenderingLock to Java as a local reference.
		/// </summary>
		static IntPtr n_GetPushRenderingLock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.PushRenderingLock);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='getPushRenderingLock' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Object? PushRenderingLock {
			// Typed as plain java.lang.Object. Managed callers get back a wrapper around whatever
			// object the Java side returns.
			[Register ("getPushRenderingLock", "()Ljava/lang/Object;", "GetGetPushRenderingLockHandler")]
			get {
				const string __id = "getPushRenderingLock.()Ljava/lang/Object;";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the local reference returned by the call.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for _createNotification. PPLLI_V means two references and an int in, void out.
		/// </summary>
		static Delegate? Get_createNotification_Landroid_content_Context_Landroid_os_Bundle_IHandler ()
		{
			if (cb__createNotification_Landroid_content_Context_Landroid_os_Bundle_I is null)
				cb__createNotification_Landroid_content_Context_Landroid_os_Bundle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n__createNotification_Landroid_content_Context_Landroid_os_Bundle_I);
			return cb__createNotification_Landroid_content_Context_Landroid_os_Bundle_I;
		}

		/// <summary>
		/// Java-to-managed path. Context and extras are wrapped without taking their references,
		/// then passed with the id to the virtual method.
		/// </summary>
		static void n__createNotification_Landroid_content_Context_Landroid_os_Bundle_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_extras, int notificationId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var __extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches virtually so a managed subclass can replace notification creation.
			__this._createNotification (__context, __extras, notificationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='_createNotification' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='int']]"
		[Register ("_createNotification", "(Landroid/content/Context;Landroid/os/Bundle;I)V", "Get_createNotification_Landroid_content_Context_Landroid_os_Bundle_IHandler")]
		public unsafe virtual void _createNotification (global::Android.Content.Context? context, global::Android.OS.Bundle? extras, int notificationId)
		{
			const string __id = "_createNotification.(Landroid/content/Context;Landroid/os/Bundle;I)V";
			try {
				// Three slots, in the order of the JNI signature: Context, Bundle, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				// The int goes in as a primitive, so it needs no reference or cleanup.
				__args [2] = new JniArgumentValue (notificationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both reference arguments are kept alive until Java returns; the int needs no
				// such step.
				GC.KeepAlive (context);
				GC.KeepAlive (extras);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for cacheToken. PPLL_V carries the token string and push type as references.
		/// </summary>
		static Delegate? GetCacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler ()
		{
			if (cb_cacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ is null)
				cb_cacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_);
			return cb_cacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		}

		static void n_CacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token, IntPtr native_pushType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string. DoNotTransfer leaves Java's reference
			// in place, and the null-forgiving operator assumes Java passes a token.
			var __token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java PushConstants$PushType value as the managed IPushConstants.PushType.
			var __pushType = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType> (native_pushType, JniHandleOwnership.DoNotTransfer)!;
			__this.CacheToken (__token, __pushType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='cacheToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.evvador.android.sdk.pushnotification.PushConstants.PushType']]"
		[Register ("cacheToken", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V", "GetCacheToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler")]
		public unsafe virtual void CacheToken (string? token, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType? pushType)
		{
			const string __id = "cacheToken.(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V";
			// A new Java string is created before the try, so the finally block can always delete
			// it even if the call throws.
			var native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Unlike the pushType argument, the string is passed as a raw handle with no
				// managed wrapper behind it.
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue ((pushType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The string reference was created here and has no managed owner, so it is deleted
				// explicitly; pushType only needs to be kept alive.
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (pushType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for doTokenRefresh, with the same two-reference shape as cacheToken.
		/// </summary>
		static Delegate? GetDoTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler ()
		{
			if (cb_doTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ is null)
				cb_doTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DoTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_);
			return cb_doTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		}

		/// <summary>
		/// Copies the token and wraps the push type before calling the virtual DoTokenRefresh.
		/// </summary>
		static void n_DoTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token, IntPtr native_pushType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer)!;
			var __pushType = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType> (native_pushType, JniHandleOwnership.DoNotTransfer)!;
			__this.DoTokenRefresh (__token, __pushType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='doTokenRefresh' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.evvador.android.sdk.pushnotification.PushConstants.PushType']]"
		[Register ("doTokenRefresh", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V", "GetDoTokenRefresh_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler")]
		public unsafe virtual void DoTokenRefresh (string? token, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType? pushType)
		{
			const string __id = "doTokenRefresh.(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V";
			// A token string local reference is created here and released in the finally block
			// below.
			var native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue ((pushType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the token reference on both the normal and exception paths.
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (pushType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for forcePushDeviceToken. PPZ_V carries a single boolean.
		/// </summary>
		static Delegate? GetForcePushDeviceToken_ZHandler ()
		{
			if (cb_forcePushDeviceToken_Z is null)
				cb_forcePushDeviceToken_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ForcePushDeviceToken_Z);
			return cb_forcePushDeviceToken_Z;
		}

		/// <summary>
		/// The boolean arrives as a primitive and is passed on unchanged.
		/// </summary>
		static void n_ForcePushDeviceToken_Z (IntPtr jnienv, IntPtr native__this, bool register)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ForcePushDeviceToken (register);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='forcePushDeviceToken' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("forcePushDeviceToken", "(Z)V", "GetForcePushDeviceToken_ZHandler")]
		public unsafe virtual void ForcePushDeviceToken (bool register)
		{
			const string __id = "forcePushDeviceToken.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One boolean slot. There is nothing to release afterward, hence the empty finally
				// block.
				__args [0] = new JniArgumentValue (register);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getCachedToken. PPL_L takes the push type and returns a string reference.
		/// </summary>
		static Delegate? GetGetCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler ()
		{
			if (cb_getCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ is null)
				cb_getCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_);
			return cb_getCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		}

		/// <summary>
		/// Java-to-managed path. It calls the managed lookup and converts the managed string back
		/// to Java.
		/// </summary>
		static IntPtr n_GetCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __pushType = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType> (native_pushType, JniHandleOwnership.DoNotTransfer)!;
			// NewString makes a new Java string local reference, which becomes Java's return
			// value.
			var __ret = JNIEnv.NewString (__this.GetCachedToken (__pushType));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='getCachedToken' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.pushnotification.PushConstants.PushType']]"
		[Register ("getCachedToken", "(Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)Ljava/lang/String;", "GetGetCachedToken_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler")]
		public unsafe virtual string? GetCachedToken (global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType? pushType)
		{
			const string __id = "getCachedToken.(Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The push type is the only argument; null is sent as a zero handle.
				__args [0] = new JniArgumentValue ((pushType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java string and, with TransferLocalRef, deletes the local
				// reference the call produced.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (pushType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for handleToken. PPLLZ_V means token, push type and a boolean.
		/// </summary>
		static Delegate? GetHandleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ZHandler ()
		{
			if (cb_handleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Z is null)
				cb_handleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_HandleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Z);
			return cb_handleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Z;
		}

		/// <summary>
		/// Copies the token, wraps the push type and forwards the register flag unchanged.
		/// </summary>
		static void n_HandleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_token, IntPtr native_pushType, bool register)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer)!;
			var __pushType = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType> (native_pushType, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleToken (__token, __pushType, register);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='handleToken' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.evvador.android.sdk.pushnotification.PushConstants.PushType'] and parameter[3][@type='boolean']]"
		[Register ("handleToken", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;Z)V", "GetHandleToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ZHandler")]
		public unsafe virtual void HandleToken (string? token, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType? pushType, bool register)
		{
			const string __id = "handleToken.(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;Z)V";
			var native_token = JNIEnv.NewString (token);
			try {
				// Three slots in signature order: token, push type, register flag.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue ((pushType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushType).Handle);
				__args [2] = new JniArgumentValue (register);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the token string was allocated here, so it is the only reference deleted;
				// pushType is just kept alive.
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (pushType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onNewToken, with the same argument shape as cacheToken.
		/// </summary>
		static Delegate? GetOnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler ()
		{
			if (cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ is null)
				cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_);
			return cb_onNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		}

		/// <summary>
		/// Receives the fresh token from Java. The string is copied, so the managed value stays
		/// valid after the callback returns.
		/// </summary>
		static void n_OnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_freshToken, IntPtr native_pushType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __freshToken = JNIEnv.GetString (native_freshToken, JniHandleOwnership.DoNotTransfer)!;
			var __pushType = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType> (native_pushType, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNewToken (__freshToken, __pushType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='onNewToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.evvador.android.sdk.pushnotification.PushConstants.PushType']]"
		[Register ("onNewToken", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V", "GetOnNewToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler")]
		public unsafe virtual void OnNewToken (string? freshToken, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType? pushType)
		{
			const string __id = "onNewToken.(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V";
			// Converts the managed token to a Java string local reference owned by this method.
			var native_freshToken = JNIEnv.NewString (freshToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_freshToken);
				__args [1] = new JniArgumentValue ((pushType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the token reference created above.
				JNIEnv.DeleteLocalRef (native_freshToken);
				GC.KeepAlive (pushType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onTokenRefresh. PP_V takes no arguments and returns nothing.
		/// </summary>
		static Delegate? GetOnTokenRefreshHandler ()
		{
			if (cb_onTokenRefresh is null)
				cb_onTokenRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenRefresh);
			return cb_onTokenRefresh;
		}

		/// <summary>
		/// Java-to-managed path with no arguments beyond the peer itself.
		/// </summary>
		static void n_OnTokenRefresh (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTokenRefresh ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='onTokenRefresh' and count(parameter)=0]"
		[Register ("onTokenRefresh", "()V", "GetOnTokenRefreshHandler")]
		public unsafe virtual void OnTokenRefresh ()
		{
			const string __id = "onTokenRefresh.()V";
			try {
				// No arguments, so a null argument pointer is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for processCustomPushNotification, taking one Bundle.
		/// </summary>
		static Delegate? GetProcessCustomPushNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_processCustomPushNotification_Landroid_os_Bundle_ is null)
				cb_processCustomPushNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessCustomPushNotification_Landroid_os_Bundle_);
			return cb_processCustomPushNotification_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the incoming Bundle without taking its reference, then calls the virtual method.
		/// </summary>
		static void n_ProcessCustomPushNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extras)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessCustomPushNotification (__extras);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='processCustomPushNotification' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("processCustomPushNotification", "(Landroid/os/Bundle;)V", "GetProcessCustomPushNotification_Landroid_os_Bundle_Handler")]
		public unsafe virtual void ProcessCustomPushNotification (global::Android.OS.Bundle? extras)
		{
			const string __id = "processCustomPushNotification.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Bundle is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Bundle wrapper alive until Java has finished with the call.
				GC.KeepAlive (extras);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for runPushAmpWork, taking one Context.
		/// </summary>
		static Delegate? GetRunPushAmpWork_Landroid_content_Context_Handler ()
		{
			if (cb_runPushAmpWork_Landroid_content_Context_ is null)
				cb_runPushAmpWork_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RunPushAmpWork_Landroid_content_Context_);
			return cb_runPushAmpWork_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the Context and forwards it to the virtual RunPushAmpWork.
		/// </summary>
		static void n_RunPushAmpWork_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.RunPushAmpWork (__context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='runPushAmpWork' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("runPushAmpWork", "(Landroid/content/Context;)V", "GetRunPushAmpWork_Landroid_content_Context_Handler")]
		public unsafe virtual void RunPushAmpWork (global::Android.Content.Context? context)
		{
			const string __id = "runPushAmpWork.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a zero handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for unregisterToken, with the same shape as cacheToken.
		/// </summary>
		static Delegate? GetUnregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler ()
		{
			if (cb_unregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ is null)
				cb_unregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UnregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_);
			return cb_unregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_;
		}

		/// <summary>
		/// Copies the token and wraps the push type before calling the virtual UnregisterToken.
		/// </summary>
		static void n_UnregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token, IntPtr native_pushType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer)!;
			var __pushType = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType> (native_pushType, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterToken (__token, __pushType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='unregisterToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.evvador.android.sdk.pushnotification.PushConstants.PushType']]"
		[Register ("unregisterToken", "(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V", "GetUnregisterToken_Ljava_lang_String_Lcom_evvador_android_sdk_pushnotification_PushConstants_PushType_Handler")]
		public unsafe virtual void UnregisterToken (string? token, global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType? pushType)
		{
			const string __id = "unregisterToken.(Ljava/lang/String;Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;)V";
			// Local string reference for the token, deleted in the finally block.
			var native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue ((pushType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Token reference freed here; the push type wrapper is only held alive.
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (pushType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for updatePingFrequencyIfNeeded. PPLI_V means a Context reference and an int.
		/// </summary>
		static Delegate? GetUpdatePingFrequencyIfNeeded_Landroid_content_Context_IHandler ()
		{
			if (cb_updatePingFrequencyIfNeeded_Landroid_content_Context_I is null)
				cb_updatePingFrequencyIfNeeded_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_UpdatePingFrequencyIfNeeded_Landroid_content_Context_I);
			return cb_updatePingFrequencyIfNeeded_Landroid_content_Context_I;
		}

		/// <summary>
		/// Forwards the Context wrapper and the raw int frequency to the virtual method.
		/// </summary>
		static void n_UpdatePingFrequencyIfNeeded_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int frequency)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePingFrequencyIfNeeded (__context, frequency);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushProviders']/method[@name='updatePingFrequencyIfNeeded' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("updatePingFrequencyIfNeeded", "(Landroid/content/Context;I)V", "GetUpdatePingFrequencyIfNeeded_Landroid_content_Context_IHandler")]
		public unsafe virtual void UpdatePingFrequencyIfNeeded (global::Android.Content.Context? context, int frequency)
		{
			const string __id = "updatePingFrequencyIfNeeded.(Landroid/content/Context;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The frequency is passed as a Java int unchanged; no range check happens on this
				// side.
				__args [1] = new JniArgumentValue (frequency);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the context needs keeping alive; the int is a plain value.
				GC.KeepAlive (context);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Weak reference to the single implementor object that every DevicePushTokenRefresh
		/// handler shares. It is null until the first handler is added.
		/// </summary>
		WeakReference? weak_implementor___SetDevicePushTokenRefreshListener;

		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists. It gets this peer so the
		/// implementor has a sender for raised events.
		/// </summary>
		global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListenerImplementor __CreateIDevicePushTokenRefreshListenerImplementor ()
		{
			return new global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListenerImplementor (this);
		}

		/// <summary>
		/// Lets C# subscribe with ordinary event syntax instead of implementing the listener
		/// interface. Handlers are collected on one implementor that is installed as the Java
		/// listener.
		/// </summary>
		public event global::System.EventHandler<global::Com.Evvador.Android.Sdk.EvvaDorAPI.DevicePushTokenRefreshEventArgs> DevicePushTokenRefresh {
			add {
				// If the weak reference holds no live implementor, one is created, installed
				// through the DevicePushTokenRefreshListener setter and recorded. The handler is
				// then chained onto its Handler delegate. Setting the property directly later
				// replaces that implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListener, global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListenerImplementor>(
						ref weak_implementor___SetDevicePushTokenRefreshListener,
						__CreateIDevicePushTokenRefreshListenerImplementor,
						h => DevicePushTokenRefreshListener = h,
						h => h.Handler += value);
			}
			remove {
				// Unchains the handler. When __IsEmpty reports no handlers left, the listener
				// property is set to null, which clears the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListener, global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListenerImplementor>(
						ref weak_implementor___SetDevicePushTokenRefreshListener,
						global::Com.Evvador.Android.Sdk.EvvaDorAPI.IDevicePushTokenRefreshListenerImplementor.__IsEmpty,
						h => DevicePushTokenRefreshListener = null,
						h => h.Handler -= value);
			}
		}
#pragma warning restore 0169
	}
}
