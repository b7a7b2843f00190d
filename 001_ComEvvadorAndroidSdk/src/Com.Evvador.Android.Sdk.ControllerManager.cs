/*
 * Exposes a Java class to managed code as a wrapper whose properties and methods each forward to
 * one Java method over JNI. Each Java method is identified by a "name.signature" string and
 * dispatched through the shared static _members table. Every overridable member also has a lazily
 * built static delegate and an n_ callback, so that Java can call into a managed subclass's
 * override. Java object arguments and results cross the boundary as raw handles. The GetObject
 * ownership flag decides whether the wrapper takes over a handle, and GC.KeepAlive keeps each
 * argument's wrapper alive until the Java call returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {
	/// <java-name>
	/// com/evvador/android/sdk/ControllerManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/ControllerManager", DoNotGenerateAcw=true)]
	public class ControllerManager : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI-callable delegate that wraps n_GetCTDisplayUnitController; it stays
		/// null until the handler below first runs, and is then reused for the life of the process.
		/// </summary>
		static Delegate cb_getCTDisplayUnitController;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the getter's Register attribute. The runtime calls it
		/// when it registers native methods for a managed subclass that overrides
		/// CTDisplayUnitController, and binds the returned delegate to the Java getter.
		/// </summary>
		static Delegate GetGetCTDisplayUnitControllerHandler ()
		{
			// Lazy creation: the first call builds the delegate and later calls return the cached
			// one. JNINativeWrapper.CreateDelegate wraps the target so that a managed exception is
			// handled at the JNI boundary rather than unwinding through native frames. The cast to
			// _JniMarshal_PP_L fixes the native shape: JNI env pointer and receiver pointer in, an
			// object handle out.
			if (cb_getCTDisplayUnitController == null)
				cb_getCTDisplayUnitController = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCTDisplayUnitController);
			return cb_getCTDisplayUnitController;
		}

		/// <summary>
		/// Entry point Java uses when the Java getter is overridden on the managed side. It
		/// resolves the managed peer for native__this and reads the virtual property, so the
		/// most-derived override supplies the value.
		/// </summary>
		static IntPtr n_GetCTDisplayUnitController (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the receiver handle owned by the JNI caller. ToLocalJniHandle
			// hands Java a fresh local reference to the returned wrapper's object, or IntPtr.Zero
			// when the property returns null.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CTDisplayUnitController);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setter callback delegate, filled on first use by the handler below.
		/// </summary>
		static Delegate cb_setCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute. It supplies the delegate Java invokes when a
		/// managed override of the CTDisplayUnitController setter exists.
		/// </summary>
		static Delegate GetSetCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_Handler ()
		{
			// _JniMarshal_PPL_V describes env, receiver and one object handle in, and nothing out.
			// This matches the Java signature taking one CTDisplayUnitController and returning
			// void.
			if (cb_setCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_ == null)
				cb_setCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_);
			return cb_setCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_;
		}

		/// <summary>
		/// Java-to-managed bridge for the setter. It turns both raw handles into managed wrappers
		/// and then assigns through the virtual property, so an override in a subclass sees the
		/// call.
		/// </summary>
		static void n_SetCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_CTDisplayUnitController)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle belongs to the JNI frame, so DoNotTransfer makes the wrapper
			// reference it without taking ownership. A Java null arrives as IntPtr.Zero and comes
			// out here as a null value.
			global::Com.Evvador.Android.Sdk.Displayunits.CTDisplayUnitController value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Displayunits.CTDisplayUnitController> (native_CTDisplayUnitController, JniHandleOwnership.DoNotTransfer);
			// Goes through the property setter rather than a field, so a subclass override runs. A
			// base call from that override forwards back to Java through the setter body below.
			__this.CTDisplayUnitController = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getCTDisplayUnitController' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.Displayunits.CTDisplayUnitController CTDisplayUnitController {
			// The Register attribute ties this getter to the Java name and JNI signature. Its
			// third argument names the handler that supplies the callback for managed overrides.
			[Register ("getCTDisplayUnitController", "()Lcom/evvador/android/sdk/displayunits/CTDisplayUnitController;", "GetGetCTDisplayUnitControllerHandler")]
			get {
				// _members uses this "name.signature" key to look up and cache the Java method ID.
				// The text after the dot must match the Java method's JNI descriptor exactly, or
				// the lookup fails at run time.
				const string __id = "getCTDisplayUnitController.()Lcom/evvador/android/sdk/displayunits/CTDisplayUnitController;";
				try {
					// Passes null for the argument pointer because the Java getter takes no
					// parameters. When this instance is a managed subclass, the call is made
					// non-virtually on the Java side, so a base call from an override does not
					// loop back into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference returned by JNI to GetObject,
					// which either adopts it into a wrapper or releases it. The caller therefore
					// never frees it. A Java null result yields null.
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Displayunits.CTDisplayUnitController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setCTDisplayUnitController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.displayunits.CTDisplayUnitController']]"
			[Register ("setCTDisplayUnitController", "(Lcom/evvador/android/sdk/displayunits/CTDisplayUnitController;)V", "GetSetCTDisplayUnitController_Lcom_evvador_android_sdk_displayunits_CTDisplayUnitController_Handler")]
			set {
				// JNI descriptor for one CTDisplayUnitController parameter and a void return; it
				// must agree with the Register attribute above.
				const string __id = "setCTDisplayUnitController.(Lcom/evvador/android/sdk/displayunits/CTDisplayUnitController;)V";
				try {
					// Stack space for exactly one JNI argument. It is freed on return, so nothing
					// has to be disposed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A managed null is sent as IntPtr.Zero, which Java receives as null.
					// Otherwise the wrapper's current JNI handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// A void call: any Java exception surfaces from this call, and the finally
					// block still runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value's wrapper reachable until the Java call has returned.
					// Without it, the wrapper could be collected and its handle released while
					// Java is still using the raw handle taken above.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for the CTFeatureFlagsController getter. It follows the same lazy pattern
		/// as the display-unit getter.
		/// </summary>
		static Delegate cb_getCTFeatureFlagsController;
#pragma warning disable 0169
		/// <summary>
		/// The obsolete marking on these helpers matches the obsolete public property below, so
		/// referencing any of them produces an obsolete warning.
		/// </summary>
		[Obsolete]
		static Delegate GetGetCTFeatureFlagsControllerHandler ()
		{
			if (cb_getCTFeatureFlagsController == null)
				cb_getCTFeatureFlagsController = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCTFeatureFlagsController);
			return cb_getCTFeatureFlagsController;
		}

		[Obsolete]
		static IntPtr n_GetCTFeatureFlagsController (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CTFeatureFlagsController);
		}
#pragma warning restore 0169

		static Delegate cb_setCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_Handler ()
		{
			if (cb_setCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_ == null)
				cb_setCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_);
			return cb_setCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_;
		}

		/// <summary>
		/// Wraps the incoming handle without taking ownership and forwards it to the virtual
		/// setter.
		/// </summary>
		[Obsolete]
		static void n_SetCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_CTFeatureFlagsController)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagsController value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagsController> (native_CTFeatureFlagsController, JniHandleOwnership.DoNotTransfer);
			__this.CTFeatureFlagsController = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getCTFeatureFlagsController' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		public virtual unsafe global::Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagsController CTFeatureFlagsController {
			[Register ("getCTFeatureFlagsController", "()Lcom/evvador/android/sdk/featureFlags/CTFeatureFlagsController;", "GetGetCTFeatureFlagsControllerHandler")]
			get {
				// The descriptor path here contains "featureFlags"; the string must match the Java
				// package spelling character for character for the method ID lookup to succeed.
				const string __id = "getCTFeatureFlagsController.()Lcom/evvador/android/sdk/featureFlags/CTFeatureFlagsController;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result's local reference is adopted by the wrapper, or released if it is
					// null.
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.FeatureFlags.CTFeatureFlagsController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setCTFeatureFlagsController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.featureFlags.CTFeatureFlagsController']]"
			[Register ("setCTFeatureFlagsController", "(Lcom/evvador/android/sdk/featureFlags/CTFeatureFlagsController;)V", "GetSetCTFeatureFlagsController_Lcom_evvador_android_sdk_featureFlags_CTFeatureFlagsController_Handler")]
			set {
				const string __id = "setCTFeatureFlagsController.(Lcom/evvador/android/sdk/featureFlags/CTFeatureFlagsController;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a JNI null; any other value is passed as the handle of its Java
					// peer.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the argument's peer alive across the native call, for the same reason
					// as in the display-unit setter.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily filled delegate for the Java-to-managed CTInboxController getter callback.
		/// </summary>
		static Delegate cb_getCTInboxController;
#pragma warning disable 0169
		static Delegate GetGetCTInboxControllerHandler ()
		{
			if (cb_getCTInboxController == null)
				cb_getCTInboxController = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCTInboxController);
			return cb_getCTInboxController;
		}

		/// <summary>
		/// Resolves the managed peer for the receiver and returns a fresh local handle to its
		/// CTInboxController value.
		/// </summary>
		static IntPtr n_GetCTInboxController (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CTInboxController);
		}
#pragma warning restore 0169

		static Delegate cb_setCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_;
#pragma warning disable 0169
		static Delegate GetSetCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_Handler ()
		{
			if (cb_setCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_ == null)
				cb_setCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_);
			return cb_setCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_;
		}

		/// <summary>
		/// Bridge from the Java setter into the managed property setter. A null Java argument
		/// becomes a null managed value.
		/// </summary>
		static void n_SetCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_CTInboxController)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.Inbox.CTInboxController value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTInboxController> (native_CTInboxController, JniHandleOwnership.DoNotTransfer);
			__this.CTInboxController = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getCTInboxController' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.Inbox.CTInboxController CTInboxController {
			[Register ("getCTInboxController", "()Lcom/evvador/android/sdk/inbox/CTInboxController;", "GetGetCTInboxControllerHandler")]
			get {
				const string __id = "getCTInboxController.()Lcom/evvador/android/sdk/inbox/CTInboxController;";
				try {
					// No arguments are passed; virtual or non-virtual dispatch is chosen by the
					// member table, based on this instance's runtime type.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inbox.CTInboxController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setCTInboxController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inbox.CTInboxController']]"
			[Register ("setCTInboxController", "(Lcom/evvador/android/sdk/inbox/CTInboxController;)V", "GetSetCTInboxController_Lcom_evvador_android_sdk_inbox_CTInboxController_Handler")]
			set {
				const string __id = "setCTInboxController.(Lcom/evvador/android/sdk/inbox/CTInboxController;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The single object argument is marshalled as a raw handle, with IntPtr.Zero
					// for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Prevents the wrapper from being finalized mid-call while Java holds only its
					// raw handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for the obsolete CTProductConfigController getter; it is built on first
		/// request.
		/// </summary>
		static Delegate cb_getCTProductConfigController;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetCTProductConfigControllerHandler ()
		{
			if (cb_getCTProductConfigController == null)
				cb_getCTProductConfigController = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCTProductConfigController);
			return cb_getCTProductConfigController;
		}

		[Obsolete]
		static IntPtr n_GetCTProductConfigController (IntPtr jnienv, IntPtr native__this)
		{
			// The value is read through the virtual property, so a managed override supplies what
			// Java receives.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CTProductConfigController);
		}
#pragma warning restore 0169

		static Delegate cb_setCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_Handler ()
		{
			if (cb_setCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_ == null)
				cb_setCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_);
			return cb_setCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_;
		}

		[Obsolete]
		static void n_SetCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_CTProductConfigController)
		{
			// Obtains the receiver's managed peer without taking ownership of the caller's handle.
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (native_CTProductConfigController, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so an override in a managed subclass runs.
			__this.CTProductConfigController = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getCTProductConfigController' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		public virtual unsafe global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController CTProductConfigController {
			[Register ("getCTProductConfigController", "()Lcom/evvador/android/sdk/product_config/CTProductConfigController;", "GetGetCTProductConfigControllerHandler")]
			get {
				// "product_config" in the descriptor must match the Java package path used for the
				// method ID lookup.
				const string __id = "getCTProductConfigController.()Lcom/evvador/android/sdk/product_config/CTProductConfigController;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setCTProductConfigController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.product_config.CTProductConfigController']]"
			[Register ("setCTProductConfigController", "(Lcom/evvador/android/sdk/product_config/CTProductConfigController;)V", "GetSetCTProductConfigController_Lcom_evvador_android_sdk_product_config_CTProductConfigController_Handler")]
			set {
				const string __id = "setCTProductConfigController.(Lcom/evvador/android/sdk/product_config/CTProductConfigController;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The one argument slot holds the value's handle, or a JNI null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for Config. Unlike the other properties, Config has only a getter, so
		/// there is no setter delegate or setter bridge.
		/// </summary>
		static Delegate cb_getConfig;
#pragma warning disable 0169
		static Delegate GetGetConfigHandler ()
		{
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfig);
			return cb_getConfig;
		}

		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			// Returns a fresh local reference to the Config value for the Java caller, or
			// IntPtr.Zero if it is null.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Config);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getConfig' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig Config {
			// Because only the getter is registered, a managed subclass can override reading
			// Config but cannot supply a setter to Java.
			[Register ("getConfig", "()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", "GetGetConfigHandler")]
			get {
				const string __id = "getConfig.()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Adopts the returned local reference into an EvvaDorInstanceConfig wrapper; a
					// Java null gives null.
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the CtVariables getter callback. It is keyed to the Java method
		/// getCtVariables, whose casing differs from the CTVariables type name.
		/// </summary>
		static Delegate cb_getCtVariables;
#pragma warning disable 0169
		static Delegate GetGetCtVariablesHandler ()
		{
			if (cb_getCtVariables == null)
				cb_getCtVariables = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCtVariables);
			return cb_getCtVariables;
		}

		static IntPtr n_GetCtVariables (IntPtr jnienv, IntPtr native__this)
		{
			// Java receives a new local reference to whatever the virtual CtVariables getter
			// returns.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CtVariables);
		}
#pragma warning restore 0169

		static Delegate cb_setCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_;
#pragma warning disable 0169
		static Delegate GetSetCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_Handler ()
		{
			if (cb_setCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_ == null)
				cb_setCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_);
			return cb_setCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_;
		}

		/// <summary>
		/// The parameter is named native_ctVariables after the Java parameter; the handle is
		/// wrapped without ownership and passed to the setter.
		/// </summary>
		static void n_SetCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ctVariables)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.Variables.CTVariables value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Variables.CTVariables> (native_ctVariables, JniHandleOwnership.DoNotTransfer);
			__this.CtVariables = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getCtVariables' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.Variables.CTVariables CtVariables {
			[Register ("getCtVariables", "()Lcom/evvador/android/sdk/variables/CTVariables;", "GetGetCtVariablesHandler")]
			get {
				// The method name uses "Ct", but the return type in the descriptor is CTVariables;
				// both parts must match the Java declaration.
				const string __id = "getCtVariables.()Lcom/evvador/android/sdk/variables/CTVariables;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Variables.CTVariables> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setCtVariables' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.variables.CTVariables']]"
			[Register ("setCtVariables", "(Lcom/evvador/android/sdk/variables/CTVariables;)V", "GetSetCtVariables_Lcom_evvador_android_sdk_variables_CTVariables_Handler")]
			set {
				const string __id = "setCtVariables.(Lcom/evvador/android/sdk/variables/CTVariables;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Invokes setCtVariables with the single prepared argument.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the CTVariables wrapper alive until Java has finished with its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily built delegate through which Java reaches a managed override of the
		/// InAppController getter.
		/// </summary>
		static Delegate cb_getInAppController;
#pragma warning disable 0169
		static Delegate GetGetInAppControllerHandler ()
		{
			if (cb_getInAppController == null)
				cb_getInAppController = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAppController);
			return cb_getInAppController;
		}

		static IntPtr n_GetInAppController (IntPtr jnienv, IntPtr native__this)
		{
			// Reads InAppController from the resolved managed peer and converts it to a local JNI
			// handle for the return.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InAppController);
		}
#pragma warning restore 0169

		static Delegate cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_;
#pragma warning disable 0169
		static Delegate GetSetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_Handler ()
		{
			if (cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_ == null)
				cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_);
			return cb_setInAppController_Lcom_evvador_android_sdk_inapp_InAppController_;
		}

		/// <summary>
		/// Java-to-managed setter bridge for InAppController; both handles stay owned by the JNI
		/// caller.
		/// </summary>
		static void n_SetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppController)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.Inapp.InAppController value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.InAppController> (native_inAppController, JniHandleOwnership.DoNotTransfer);
			__this.InAppController = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getInAppController' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.Inapp.InAppController InAppController {
			[Register ("getInAppController", "()Lcom/evvador/android/sdk/inapp/InAppController;", "GetGetInAppControllerHandler")]
			get {
				const string __id = "getInAppController.()Lcom/evvador/android/sdk/inapp/InAppController;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes ownership of the local reference returned by
					// getInAppController.
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Inapp.InAppController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setInAppController' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.inapp.InAppController']]"
			[Register ("setInAppController", "(Lcom/evvador/android/sdk/inapp/InAppController;)V", "GetSetInAppController_Lcom_evvador_android_sdk_inapp_InAppController_Handler")]
			set {
				const string __id = "setInAppController.(Lcom/evvador/android/sdk/inapp/InAppController;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the controller's handle, or IntPtr.Zero when the value is null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for the InAppFCManager getter. Its Java type sits directly in the sdk
		/// package rather than in a subpackage.
		/// </summary>
		static Delegate cb_getInAppFCManager;
#pragma warning disable 0169
		static Delegate GetGetInAppFCManagerHandler ()
		{
			if (cb_getInAppFCManager == null)
				cb_getInAppFCManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAppFCManager);
			return cb_getInAppFCManager;
		}

		static IntPtr n_GetInAppFCManager (IntPtr jnienv, IntPtr native__this)
		{
			// Returns a new local reference to the peer's InAppFCManager value, or IntPtr.Zero for
			// null.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InAppFCManager);
		}
#pragma warning restore 0169

		static Delegate cb_setInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_;
#pragma warning disable 0169
		static Delegate GetSetInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_Handler ()
		{
			if (cb_setInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_ == null)
				cb_setInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_);
			return cb_setInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_;
		}

		/// <summary>
		/// Wraps the incoming InAppFCManager handle without ownership and forwards it to the
		/// virtual setter.
		/// </summary>
		static void n_SetInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppFCManager)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.InAppFCManager value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.InAppFCManager> (native_inAppFCManager, JniHandleOwnership.DoNotTransfer);
			__this.InAppFCManager = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getInAppFCManager' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.InAppFCManager InAppFCManager {
			[Register ("getInAppFCManager", "()Lcom/evvador/android/sdk/InAppFCManager;", "GetGetInAppFCManagerHandler")]
			get {
				const string __id = "getInAppFCManager.()Lcom/evvador/android/sdk/InAppFCManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Adopts the returned local reference; a Java null yields a null
					// InAppFCManager.
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.InAppFCManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setInAppFCManager' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.InAppFCManager']]"
			[Register ("setInAppFCManager", "(Lcom/evvador/android/sdk/InAppFCManager;)V", "GetSetInAppFCManager_Lcom_evvador_android_sdk_InAppFCManager_Handler")]
			set {
				const string __id = "setInAppFCManager.(Lcom/evvador/android/sdk/InAppFCManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the argument's wrapper until the void call completes.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the PushProviders getter callback.
		/// </summary>
		static Delegate cb_getPushProviders;
#pragma warning disable 0169
		static Delegate GetGetPushProvidersHandler ()
		{
			if (cb_getPushProviders == null)
				cb_getPushProviders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushProviders);
			return cb_getPushProviders;
		}

		static IntPtr n_GetPushProviders (IntPtr jnienv, IntPtr native__this)
		{
			// Returns a local handle to the value obtained through the virtual PushProviders
			// getter.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PushProviders);
		}
#pragma warning restore 0169

		static Delegate cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_;
#pragma warning disable 0169
		static Delegate GetSetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_Handler ()
		{
			if (cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_ == null)
				cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_);
			return cb_setPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_;
		}

		/// <summary>
		/// Bridge for Java calls to setPushProviders on an instance whose class is a managed
		/// subclass.
		/// </summary>
		static void n_SetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushProviders)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders value = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (native_pushProviders, JniHandleOwnership.DoNotTransfer);
			__this.PushProviders = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='getPushProviders' and count(parameter)=0]"
		public virtual unsafe global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders PushProviders {
			[Register ("getPushProviders", "()Lcom/evvador/android/sdk/pushnotification/PushProviders;", "GetGetPushProvidersHandler")]
			get {
				const string __id = "getPushProviders.()Lcom/evvador/android/sdk/pushnotification/PushProviders;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned PushProviders reference and takes ownership of the local
					// handle.
					return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Pushnotification.PushProviders> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='setPushProviders' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.pushnotification.PushProviders']]"
			[Register ("setPushProviders", "(Lcom/evvador/android/sdk/pushnotification/PushProviders;)V", "GetSetPushProviders_Lcom_evvador_android_sdk_pushnotification_PushProviders_Handler")]
			set {
				const string __id = "setPushProviders.(Lcom/evvador/android/sdk/pushnotification/PushProviders;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Marshals the PushProviders argument as its handle, or as a JNI null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the argument reachable until the native call returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for initializeInbox, an action method rather than a property.
		/// </summary>
		static Delegate cb_initializeInbox;
#pragma warning disable 0169
		static Delegate GetInitializeInboxHandler ()
		{
			// _JniMarshal_PP_V matches a Java method with no parameters and no return value: only
			// the env and receiver pointers are passed.
			if (cb_initializeInbox == null)
				cb_initializeInbox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitializeInbox);
			return cb_initializeInbox;
		}

		/// <summary>
		/// Lets Java dispatch initializeInbox to a managed override by calling the virtual
		/// InitializeInbox on the resolved peer.
		/// </summary>
		static void n_InitializeInbox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitializeInbox ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='initializeInbox' and count(parameter)=0]"
		[Register ("initializeInbox", "()V", "GetInitializeInboxHandler")]
		public virtual unsafe void InitializeInbox ()
		{
			const string __id = "initializeInbox.()V";
			try {
				// No arguments, so the argument pointer is null. Any effect of the call happens
				// entirely on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for invokeBatchListener; the name suffix encodes the JSONArray and
		/// boolean parameters.
		/// </summary>
		static Delegate cb_invokeBatchListener_Lorg_json_JSONArray_Z;
#pragma warning disable 0169
		static Delegate GetInvokeBatchListener_Lorg_json_JSONArray_ZHandler ()
		{
			// _JniMarshal_PPLZ_V adds an object handle and a boolean after the env and receiver
			// pointers, and returns nothing.
			if (cb_invokeBatchListener_Lorg_json_JSONArray_Z == null)
				cb_invokeBatchListener_Lorg_json_JSONArray_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_InvokeBatchListener_Lorg_json_JSONArray_Z);
			return cb_invokeBatchListener_Lorg_json_JSONArray_Z;
		}

		/// <summary>
		/// The boolean arrives already marshalled as a bool, so only the JSONArray handle needs
		/// wrapping.
		/// </summary>
		static void n_InvokeBatchListener_Lorg_json_JSONArray_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_requestQueue, bool success)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the request queue handle without taking ownership. A Java null gives a null
			// JSONArray, which is passed on unchanged.
			global::Org.Json.JSONArray requestQueue = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_requestQueue, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override receives both the queue and the
			// success flag.
			__this.InvokeBatchListener (requestQueue, success);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='invokeBatchListener' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='boolean']]"
		[Register ("invokeBatchListener", "(Lorg/json/JSONArray;Z)V", "GetInvokeBatchListener_Lorg_json_JSONArray_ZHandler")]
		public virtual unsafe void InvokeBatchListener (global::Org.Json.JSONArray requestQueue, bool success)
		{
			const string __id = "invokeBatchListener.(Lorg/json/JSONArray;Z)V";
			try {
				// Two argument slots, in the same order as the Java parameters: the JSONArray
				// first, then the boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((requestQueue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestQueue).Handle);
				// The boolean is copied by value into the slot, so it needs no lifetime handling.
				__args [1] = new JniArgumentValue (success);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the JSONArray has a Java peer whose handle must stay valid during the call,
				// so it is the only argument kept alive.
				GC.KeepAlive (requestQueue);
			}
		}

		/// <summary>
		/// Callback cache for invokeCallbacksForNetworkError.
		/// </summary>
		static Delegate cb_invokeCallbacksForNetworkError;
#pragma warning disable 0169
		static Delegate GetInvokeCallbacksForNetworkErrorHandler ()
		{
			if (cb_invokeCallbacksForNetworkError == null)
				cb_invokeCallbacksForNetworkError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InvokeCallbacksForNetworkError);
			return cb_invokeCallbacksForNetworkError;
		}

		/// <summary>
		/// Java-to-managed bridge: resolves the peer and calls the virtual method, which a managed
		/// override may replace.
		/// </summary>
		static void n_InvokeCallbacksForNetworkError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.ControllerManager __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.ControllerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvokeCallbacksForNetworkError ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='ControllerManager']/method[@name='invokeCallbacksForNetworkError' and count(parameter)=0]"
		[Register ("invokeCallbacksForNetworkError", "()V", "GetInvokeCallbacksForNetworkErrorHandler")]
		public virtual unsafe void InvokeCallbacksForNetworkError ()
		{
			const string __id = "invokeCallbacksForNetworkError.()V";
			try {
				// Forwards the call to Java with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Member table shared by every instance. It is bound to the Java class name and to this
		/// managed type, and it resolves and caches method IDs by their "name.signature" keys. All
		/// member bodies above dispatch through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/ControllerManager", typeof (ControllerManager));

		/// <summary>
		/// Overriding JniPeerMembers makes the base type use this class's member table for dispatch
		/// rather than the one for java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class handle for this Java class. The base type compares an instance against it
		/// to decide between virtual and non-virtual calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type matching ThresholdClass. An instance whose runtime type differs from it
		/// is treated as a subclass for dispatch purposes.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. The transfer argument says
		/// whether the new wrapper takes over javaReference or only refers to it. This is the only
		/// constructor, and it is protected.
		/// </summary>
		protected ControllerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI handle of the Java class, read from the member table each time rather than stored
		/// separately.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
