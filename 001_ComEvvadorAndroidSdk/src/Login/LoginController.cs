/*
 * Wraps a Java login class so managed code can build it and call three of its void methods through
 * JNI, and so Java can call back into managed overrides of those methods. A managed call turns its
 * arguments into JNI local references, invokes the Java method virtually through the shared
 * _members lookup, then frees those references. A call from Java starts at the static handler
 * getter named in each Register attribute. That getter builds and caches a delegate to a static n_
 * method, which finds the managed wrapper for the Java object, converts the arguments and calls
 * the virtual managed method. Both constructors leave the wrapper holding the Java handle that
 * every instance call passes as this.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginController']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/login/LoginController", DoNotGenerateAcw=true)]
	public class LoginController : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to the Java class com/evvador/android/sdk/login/LoginController. Every
		/// method and constructor lookup below goes through these members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/login/LoginController", typeof (LoginController));

		/// <summary>
		/// The new modifier hides the base member of the same name, so code reading class_ref on
		/// this type gets this binding's Java class from _members rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members lets the base Java.Lang.Object machinery resolve methods against
			// this type's Java class instead of its own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the same Java class handle as class_ref, taken from the one shared _members
			// instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type that _members was created with, which is LoginController
			// itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells the base class
		/// whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected LoginController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI signature lists the fourteen parameter types in argument order; it must match
		/// both __id and the Java constructor exactly, or the constructor lookup fails. dbManager
		/// is typed as plain Object on both sides.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/validation/ValidationResultStack;Lcom/evvador/android/sdk/events/BaseEventQueueManager;Lcom/evvador/android/sdk/AnalyticsManager;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/SessionManager;Lcom/evvador/android/sdk/LocalDataStore;Lcom/evvador/android/sdk/BaseCallbackManager;Ljava/lang/Object;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/cryption/CryptHandler;)V", "")]
		public unsafe LoginController (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, global::Com.Evvador.Android.Sdk.DeviceInfo? deviceInfo, global::Com.Evvador.Android.Sdk.Validation.ValidationResultStack? validationResultStack, global::Com.Evvador.Android.Sdk.Events.BaseEventQueueManager? eventQueueManager, global::Com.Evvador.Android.Sdk.AnalyticsManager? analyticsManager, global::Com.Evvador.Android.Sdk.CoreMetaData? coreMetaData, global::Com.Evvador.Android.Sdk.ControllerManager? controllerManager, global::Com.Evvador.Android.Sdk.SessionManager? sessionManager, global::Com.Evvador.Android.Sdk.LocalDataStore? localDataStore, global::Com.Evvador.Android.Sdk.BaseCallbackManager? callbackManager, global::Java.Lang.Object? dbManager, global::Com.Evvador.Android.Sdk.CTLockManager? ctLockManager, global::Com.Evvador.Android.Sdk.Cryption.CryptHandler? cryptHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The same descriptor is passed to StartCreateInstance and FinishCreateInstance so
			// that both resolve the same Java constructor.
			const string __id = "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/validation/ValidationResultStack;Lcom/evvador/android/sdk/events/BaseEventQueueManager;Lcom/evvador/android/sdk/AnalyticsManager;Lcom/evvador/android/sdk/CoreMetaData;Lcom/evvador/android/sdk/ControllerManager;Lcom/evvador/android/sdk/SessionManager;Lcom/evvador/android/sdk/LocalDataStore;Lcom/evvador/android/sdk/BaseCallbackManager;Ljava/lang/Object;Lcom/evvador/android/sdk/CTLockManager;Lcom/evvador/android/sdk/cryption/CryptHandler;)V";

			// If a Java peer is already attached to this wrapper, no second Java object is created
			// and every argument is ignored.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Fourteen stack slots, one per parameter in signature order. A null argument is
				// passed as IntPtr.Zero, so the Java constructor receives null instead of the call
				// failing on the managed side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [14];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
				__args [3] = new JniArgumentValue ((validationResultStack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) validationResultStack).Handle);
				__args [4] = new JniArgumentValue ((eventQueueManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventQueueManager).Handle);
				__args [5] = new JniArgumentValue ((analyticsManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsManager).Handle);
				__args [6] = new JniArgumentValue ((coreMetaData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coreMetaData).Handle);
				__args [7] = new JniArgumentValue ((controllerManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controllerManager).Handle);
				__args [8] = new JniArgumentValue ((sessionManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sessionManager).Handle);
				__args [9] = new JniArgumentValue ((localDataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localDataStore).Handle);
				__args [10] = new JniArgumentValue ((callbackManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbackManager).Handle);
				// dbManager is already declared as Java.Lang.Object, so it needs no cast to reach
				// its Handle.
				__args [11] = new JniArgumentValue ((dbManager == null) ? IntPtr.Zero : dbManager.Handle);
				__args [12] = new JniArgumentValue ((ctLockManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctLockManager).Handle);
				__args [13] = new JniArgumentValue ((cryptHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cryptHandler).Handle);
				// StartCreateInstance is given this wrapper's runtime type, so a managed subclass
				// is created through the same path. The handle must be attached by SetHandle
				// before FinishCreateInstance runs, so that the second step acts on this wrapper's
				// Java object. TransferLocalRef hands ownership of the returned local reference to
				// the wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Each managed argument is kept reachable until the JNI calls have returned, so
				// its Java handle is not released while Java may still be using it. Placing this
				// in finally covers the path where the constructor throws.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (deviceInfo);
				global::System.GC.KeepAlive (validationResultStack);
				global::System.GC.KeepAlive (eventQueueManager);
				global::System.GC.KeepAlive (analyticsManager);
				global::System.GC.KeepAlive (coreMetaData);
				global::System.GC.KeepAlive (controllerManager);
				global::System.GC.KeepAlive (sessionManager);
				global::System.GC.KeepAlive (localDataStore);
				global::System.GC.KeepAlive (callbackManager);
				global::System.GC.KeepAlive (dbManager);
				global::System.GC.KeepAlive (ctLockManager);
				global::System.GC.KeepAlive (cryptHandler);
			}
		}

		/// <summary>
		/// Caches the delegate for the asyncProfileSwitchUser callback, so the marshalling wrapper
		/// is created once and then reused.
		/// </summary>
		static Delegate? cb_asyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AsyncProfileSwitchUser names this getter. It returns the
		/// delegate that lets Java invoke n_AsyncProfileSwitchUser, and it creates that delegate on
		/// first use.
		/// </summary>
		static Delegate GetAsyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_asyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_asyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AsyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_);
			return cb_asyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer is used on every handle because the references
		/// belong to the Java caller and must not be freed here. The null-forgiving operators only
		/// silence warnings and add no null checks.
		/// </summary>
		static void n_AsyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_profile, IntPtr native_cacheGuid, IntPtr native_evvaDorID)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (native_profile, JniHandleOwnership.DoNotTransfer)!;
			string? cacheGuid = JNIEnv.GetString (native_cacheGuid, JniHandleOwnership.DoNotTransfer)!;
			string? evvaDorID = JNIEnv.GetString (native_evvaDorID, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a managed subclass's override receives the converted map and
			// both strings.
			__this.AsyncProfileSwitchUser (profile!, cacheGuid!, evvaDorID!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginController']/method[@name='asyncProfileSwitchUser' and count(parameter)=3 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("asyncProfileSwitchUser", "(Ljava/util/Map;Ljava/lang/String;Ljava/lang/String;)V", "GetAsyncProfileSwitchUser_Ljava_util_Map_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AsyncProfileSwitchUser (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? profile, string? cacheGuid, string? evvaDorID)
		{
			// These three local references are created before the try block and freed in finally,
			// whether or not the Java call throws. Without the deletes, repeated calls would build
			// up local references in the current JNI frame.
			IntPtr native_profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (profile);
			IntPtr native_cacheGuid = JNIEnv.NewString (cacheGuid);
			IntPtr native_evvaDorID = JNIEnv.NewString (evvaDorID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_profile);
				__args [1] = new JniArgumentValue (native_cacheGuid);
				__args [2] = new JniArgumentValue (native_evvaDorID);
				// The key has the form name.signature. Virtual dispatch means a Java-side override
				// of asyncProfileSwitchUser runs rather than the base implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("asyncProfileSwitchUser.(Ljava/util/Map;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_profile);
				JNIEnv.DeleteLocalRef (native_cacheGuid);
				JNIEnv.DeleteLocalRef (native_evvaDorID);
				// Keeps the managed dictionary reachable until the Java call and the reference
				// cleanup have finished.
				GC.KeepAlive (profile);
			}
		}

		/// <summary>
		/// Cached delegate for the onUserLogin callback, built lazily by the getter below.
		/// </summary>
		static Delegate? cb_onUserLogin_Ljava_util_Map_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnUserLogin. It creates the delegate to n_OnUserLogin
		/// on the first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetOnUserLogin_Ljava_util_Map_Ljava_lang_String_Handler ()
		{
			if (cb_onUserLogin_Ljava_util_Map_Ljava_lang_String_ == null)
				cb_onUserLogin_Ljava_util_Map_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUserLogin_Ljava_util_Map_Ljava_lang_String_);
			return cb_onUserLogin_Ljava_util_Map_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the asyncProfileSwitchUser entry point but has no cacheGuid argument. It borrows
		/// the caller's references through DoNotTransfer and forwards the converted map and string
		/// to the virtual OnUserLogin.
		/// </summary>
		static void n_OnUserLogin_Ljava_util_Map_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_profile, IntPtr native_evvaDorID)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (native_profile, JniHandleOwnership.DoNotTransfer)!;
			string? evvaDorID = JNIEnv.GetString (native_evvaDorID, JniHandleOwnership.DoNotTransfer)!;
			__this.OnUserLogin (profile!, evvaDorID!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginController']/method[@name='onUserLogin' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("onUserLogin", "(Ljava/util/Map;Ljava/lang/String;)V", "GetOnUserLogin_Ljava_util_Map_Ljava_lang_String_Handler")]
		public virtual unsafe void OnUserLogin (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? profile, string? evvaDorID)
		{
			// A null profile or evvaDorID produces a null handle, which Java receives as null. The
			// finally block deletes both local references after the call.
			IntPtr native_profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (profile);
			IntPtr native_evvaDorID = JNIEnv.NewString (evvaDorID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_profile);
				__args [1] = new JniArgumentValue (native_evvaDorID);
				// The descriptor must match the two-argument signature in the Register attribute,
				// or the method lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUserLogin.(Ljava/util/Map;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_profile);
				JNIEnv.DeleteLocalRef (native_evvaDorID);
				// Keeps the managed dictionary reachable until the Java call returns.
				GC.KeepAlive (profile);
			}
		}

		/// <summary>
		/// Cached delegate for the argument-free recordDeviceIDErrors callback.
		/// </summary>
		static Delegate? cb_recordDeviceIDErrors;
#pragma warning disable 0169
		/// <summary>
		/// Named in RecordDeviceIDErrors' Register attribute; creates the n_RecordDeviceIDErrors
		/// delegate on first use and reuses it after that.
		/// </summary>
		static Delegate GetRecordDeviceIDErrorsHandler ()
		{
			if (cb_recordDeviceIDErrors == null)
				cb_recordDeviceIDErrors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RecordDeviceIDErrors);
			return cb_recordDeviceIDErrors;
		}

		/// <summary>
		/// Needs only the wrapper lookup, because the Java method takes no arguments.
		/// </summary>
		static void n_RecordDeviceIDErrors (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordDeviceIDErrors ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginController']/method[@name='recordDeviceIDErrors' and count(parameter)=0]"
		[Register ("recordDeviceIDErrors", "()V", "GetRecordDeviceIDErrorsHandler")]
		public virtual unsafe void RecordDeviceIDErrors ()
		{
			// A null argument pointer is passed because the ()V signature takes no parameters. No
			// local references are created, so this method needs no cleanup block.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("recordDeviceIDErrors.()V", this, null);
		}

	}
}
