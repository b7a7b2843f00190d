/*
 * Wraps an existing Java product-config controller object so .NET code can call its methods
 * through JNI, and lets Java call back into managed overrides of those methods. Each public member
 * builds a "name.signature" key, packs its arguments into JniArgumentValue slots, and calls
 * through the shared static _members table, which looks up and caches the Java method. Each Java
 * method also has three helpers: a static cb_ field, a Get…Handler that fills that field on first
 * use, and an n_ method that Java reaches through the cached delegate. The n_ method finds the
 * managed wrapper for the Java receiver and calls the virtual member, so a managed override runs.
 * Local references made for arguments are deleted in finally blocks, and returned references go to
 * wrappers or strings that take them over.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Product_config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']"
	[global::System.Obsolete (@"This class is obsoleted in this android platform")]
	[Register ("com/evvador/android/sdk/product_config/CTProductConfigController", DoNotGenerateAcw=true)]
	public class CTProductConfigController : global::Java.Lang.Object {
		/// <summary>
		/// One lookup table for the whole type, keyed by the JNI class name and this managed type.
		/// Every instance member below resolves its Java method through it. The class name must
		/// match the Java class exactly, or each call fails the first time it tries to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/product_config/CTProductConfigController", typeof (CTProductConfigController));

		/// <summary>
		/// Gives code in the same assembly the raw JNI class handle already held by _members, for
		/// uses that need the class rather than an instance. It reads the same peer type that
		/// ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object plumbing the shared table above, so inherited members
		/// resolve against this Java class. The attributes hide it from debugger views and editor
		/// completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this binding declares. The runtime uses them to tell a call on this exact type from a
		/// call on a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is always CTProductConfigController itself,
		/// even when the instance is a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, so an instance always wraps a Java object that already exists.
		/// transfer says whether the wrapper takes over javaReference (for example,
		/// TransferLocalRef frees the local reference after adopting it) or leaves it with the
		/// caller (DoNotTransfer).
		/// </summary>
		protected CTProductConfigController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Callback delegate cache for isInitialized. It stays null until the runtime first asks
		/// GetIsInitializedHandler, and the same delegate is reused after that.
		/// </summary>
		static Delegate cb_isInitialized;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on IsInitialized. The runtime calls it when a
		/// managed subclass overrides the property, so a Java call to isInitialized lands in
		/// n_IsInitialized. JNINativeWrapper wraps the delegate so a managed exception is passed to
		/// Java instead of unwinding across the JNI boundary.
		/// </summary>
		[Obsolete]
		static Delegate GetIsInitializedHandler ()
		{
			if (cb_isInitialized == null)
				cb_isInitialized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInitialized);
			return cb_isInitialized;
		}

		/// <summary>
		/// Java-to-managed entry point: jnienv is the JNI environment and native__this is the Java
		/// receiver. DoNotTransfer finds or creates the managed wrapper without taking ownership of
		/// a reference owned by the JVM call frame. Reading the virtual property means any managed
		/// override supplies the value Java receives.
		/// </summary>
		[Obsolete]
		static bool n_IsInitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitialized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java boolean as a .NET bool. Nothing is boxed, so there is no reference to
		/// release.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				// The key is the Java method name, a dot, then the JNI signature: ()Z means no
				// parameters and a boolean result. _members uses this string to find and cache the
				// method ID, so it must match the Java declaration exactly.
				const string __id = "isInitialized.()Z";
				try {
					// The argument pointer is null because the Java method takes no parameters.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getLastFetchTimeStampInMillis, filled on the first handler
		/// request.
		/// </summary>
		static Delegate cb_getLastFetchTimeStampInMillis;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetLastFetchTimeStampInMillisHandler ()
		{
			// Creates the wrapped delegate once and returns the same instance on every later
			// request.
			if (cb_getLastFetchTimeStampInMillis == null)
				cb_getLastFetchTimeStampInMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastFetchTimeStampInMillis);
			return cb_getLastFetchTimeStampInMillis;
		}

		[Obsolete]
		static long n_GetLastFetchTimeStampInMillis (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the managed wrapper for the Java receiver without owning its reference, then
			// reads the virtual property so an override can answer.
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastFetchTimeStampInMillis;
		}
#pragma warning restore 0169

		[Obsolete ("deprecated")]
		public virtual unsafe long LastFetchTimeStampInMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='getLastFetchTimeStampInMillis' and count(parameter)=0]"
			[Register ("getLastFetchTimeStampInMillis", "()J", "GetGetLastFetchTimeStampInMillisHandler")]
			get {
				// ()J means no parameters and a Java long result, which maps to a 64-bit .NET
				// long. The value is passed back unchanged, with no unit conversion here.
				const string __id = "getLastFetchTimeStampInMillis.()J";
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getSettings.
		/// </summary>
		static Delegate cb_getSettings;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetSettingsHandler ()
		{
			// Built on the first request, then reused.
			if (cb_getSettings == null)
				cb_getSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSettings);
			return cb_getSettings;
		}

		[Obsolete]
		static IntPtr n_GetSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java needs a JNI reference back, not a managed object. ToLocalJniHandle makes a new
			// local reference to the wrapper's Java object, and a null Settings becomes a zero
			// handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.Settings);
		}
#pragma warning restore 0169

		[Obsolete ("deprecated")]
		public virtual unsafe global::Com.Evvador.Android.Sdk.Product_config.ProductConfigSettings Settings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='getSettings' and count(parameter)=0]"
			[Register ("getSettings", "()Lcom/evvador/android/sdk/product_config/ProductConfigSettings;", "GetGetSettingsHandler")]
			get {
				// The signature's return part names the Java settings class, so the lookup is tied
				// to that exact class name.
				const string __id = "getSettings.()Lcom/evvador/android/sdk/product_config/ProductConfigSettings;";
				try {
					// The object result comes back as a local reference held in __rm.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over and free that local reference,
					// so no local reference builds up across calls. A Java null gives a null
					// result, and a Java object that already has a wrapper may come back as that
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ProductConfigSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for activate.
		/// </summary>
		static Delegate cb_activate;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetActivateHandler ()
		{
			// Lazy creation: the first request builds the delegate, and later requests return it.
			if (cb_activate == null)
				cb_activate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Activate);
			return cb_activate;
		}

		[Obsolete]
		static void n_Activate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual Activate on the wrapper, so a managed override handles a call
			// coming from Java.
			__this.Activate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='activate' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("activate", "()V", "GetActivateHandler")]
		public virtual unsafe void Activate ()
		{
			// ()V: no parameters and no result, so the call just passes this and a null argument
			// pointer.
			const string __id = "activate.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for the no-argument fetch overload. The long overload has its
		/// own field, cb_fetch_J, because the two are different Java methods.
		/// </summary>
		static Delegate cb_fetch;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetFetchHandler ()
		{
			// Built once on first request. Only used when the no-argument overload is overridden
			// in managed code.
			if (cb_fetch == null)
				cb_fetch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Fetch);
			return cb_fetch;
		}

		[Obsolete]
		static void n_Fetch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the parameterless Fetch, matching the ()V Java overload this callback is
			// registered for.
			__this.Fetch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='fetch' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("fetch", "()V", "GetFetchHandler")]
		public virtual unsafe void Fetch ()
		{
			// The ()V signature tells this overload apart from fetch(J)V below. Both share the
			// name fetch, so the signature is what selects the Java method.
			const string __id = "fetch.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for fetch(J)V. The _J suffix marks the long parameter, keeping
		/// it apart from cb_fetch.
		/// </summary>
		static Delegate cb_fetch_J;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetFetch_JHandler ()
		{
			// Builds a three-argument delegate, since Java also passes the long parameter to
			// n_Fetch_J.
			if (cb_fetch_J == null)
				cb_fetch_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Fetch_J);
			return cb_fetch_J;
		}

		[Obsolete]
		static void n_Fetch_J (IntPtr jnienv, IntPtr native__this, long minimumFetchIntervalInSeconds)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long arrives as a plain JNI value and is passed straight to the managed
			// overload, with no conversion.
			__this.Fetch (minimumFetchIntervalInSeconds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='fetch' and count(parameter)=1 and parameter[1][@type='long']]"
		[Obsolete ("deprecated")]
		[Register ("fetch", "(J)V", "GetFetch_JHandler")]
		public virtual unsafe void Fetch (long minimumFetchIntervalInSeconds)
		{
			const string __id = "fetch.(J)V";
			try {
				// One slot on the stack holds the single argument. No heap allocation is made and
				// nothing needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Wraps the long as a JNI jlong. For example, Fetch(3600) sends 3600 as the only
				// argument of fetch(J)V.
				__args [0] = new JniArgumentValue (minimumFetchIntervalInSeconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for fetchAndActivate.
		/// </summary>
		static Delegate cb_fetchAndActivate;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetFetchAndActivateHandler ()
		{
			// Created on first request and reused.
			if (cb_fetchAndActivate == null)
				cb_fetchAndActivate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FetchAndActivate);
			return cb_fetchAndActivate;
		}

		[Obsolete]
		static void n_FetchAndActivate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual FetchAndActivate so a managed override handles Java's call.
			__this.FetchAndActivate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='fetchAndActivate' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("fetchAndActivate", "()V", "GetFetchAndActivateHandler")]
		public virtual unsafe void FetchAndActivate ()
		{
			// A separate Java method from fetch and activate. Calling this binding does not call
			// the two other bindings in this class.
			const string __id = "fetchAndActivate.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for fetchProductConfig.
		/// </summary>
		static Delegate cb_fetchProductConfig;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetFetchProductConfigHandler ()
		{
			// Created on first request and reused.
			if (cb_fetchProductConfig == null)
				cb_fetchProductConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FetchProductConfig);
			return cb_fetchProductConfig;
		}

		[Obsolete]
		static void n_FetchProductConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual FetchProductConfig on the wrapper found for the Java receiver.
			__this.FetchProductConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='fetchProductConfig' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("fetchProductConfig", "()V", "GetFetchProductConfigHandler")]
		public virtual unsafe void FetchProductConfig ()
		{
			// No parameters and no result, so no marshalling or cleanup is needed.
			const string __id = "fetchProductConfig.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for getBoolean(String). Its delegate takes and returns raw
		/// handles because both the key and the result are Java objects.
		/// </summary>
		static Delegate cb_getBoolean_Ljava_lang_String_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetBoolean_Ljava_lang_String_Handler ()
		{
			// The Func shape is env, receiver, key handle, and result handle.
			if (cb_getBoolean_Ljava_lang_String_ == null)
				cb_getBoolean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoolean_Ljava_lang_String_);
			return cb_getBoolean_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_GetBoolean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Key)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java key into a .NET string without taking the reference, which Java
			// still owns. A null Java key gives a null string.
			string Key = JNIEnv.GetString (native_Key, JniHandleOwnership.DoNotTransfer);
			// The managed result is a Java.Lang.Boolean wrapper. ToLocalJniHandle gives Java a new
			// local reference to it, or a zero handle for null.
			return JNIEnv.ToLocalJniHandle (__this.GetBoolean (Key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='getBoolean' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("getBoolean", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetGetBoolean_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Boolean GetBoolean (string? Key)
		{
			// The result type is the boxed java.lang.Boolean, not the primitive, so a key with no
			// value can come back as null instead of false.
			const string __id = "getBoolean.(Ljava/lang/String;)Ljava/lang/Boolean;";
			// Creates a Java string as a local reference. A null Key gives a zero handle, which
			// Java receives as null.
			IntPtr native_Key = JNIEnv.NewString (Key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Key);
				// Passes the key handle as the one object argument. The boxed result comes back as
				// a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes over the returned local reference. A Java null returns null,
				// so callers must check before unboxing.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the key's local reference is always freed.
				JNIEnv.DeleteLocalRef (native_Key);
			}
		}

		/// <summary>
		/// Callback delegate cache for getDouble(String).
		/// </summary>
		static Delegate cb_getDouble_Ljava_lang_String_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetDouble_Ljava_lang_String_Handler ()
		{
			// Created on first request and reused.
			if (cb_getDouble_Ljava_lang_String_ == null)
				cb_getDouble_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDouble_Ljava_lang_String_);
			return cb_getDouble_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_GetDouble_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Key)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java key into a .NET string. Java keeps ownership of its reference.
			string Key = JNIEnv.GetString (native_Key, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed override's Double result, or a zero
			// handle for null.
			return JNIEnv.ToLocalJniHandle (__this.GetDouble (Key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='getDouble' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("getDouble", "(Ljava/lang/String;)Ljava/lang/Double;", "GetGetDouble_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Double GetDouble (string? Key)
		{
			// Returns the boxed java.lang.Double, so a missing value can come back as null rather
			// than 0.0.
			const string __id = "getDouble.(Ljava/lang/String;)Ljava/lang/Double;";
			// The key becomes a local Java string reference, or a zero handle when Key is null.
			IntPtr native_Key = JNIEnv.NewString (Key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Double wrapper takes over the returned local reference. A Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the key reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_Key);
			}
		}

		/// <summary>
		/// Callback delegate cache for getLong(String).
		/// </summary>
		static Delegate cb_getLong_Ljava_lang_String_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetLong_Ljava_lang_String_Handler ()
		{
			// Created on first request and reused.
			if (cb_getLong_Ljava_lang_String_ == null)
				cb_getLong_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLong_Ljava_lang_String_);
			return cb_getLong_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_GetLong_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Key)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java key into a .NET string. Java keeps ownership of its reference.
			string Key = JNIEnv.GetString (native_Key, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed override's Long result, or a zero
			// handle for null.
			return JNIEnv.ToLocalJniHandle (__this.GetLong (Key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='getLong' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("getLong", "(Ljava/lang/String;)Ljava/lang/Long;", "GetGetLong_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Long GetLong (string? Key)
		{
			// Returns the boxed java.lang.Long, so a missing value can come back as null rather
			// than 0.
			const string __id = "getLong.(Ljava/lang/String;)Ljava/lang/Long;";
			// The key becomes a local Java string reference, or a zero handle when Key is null.
			IntPtr native_Key = JNIEnv.NewString (Key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Long wrapper takes over the returned local reference. A Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the key reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_Key);
			}
		}

		/// <summary>
		/// Callback delegate cache for getString(String).
		/// </summary>
		static Delegate cb_getString_Ljava_lang_String_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetGetString_Ljava_lang_String_Handler ()
		{
			// Created on first request and reused.
			if (cb_getString_Ljava_lang_String_ == null)
				cb_getString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetString_Ljava_lang_String_);
			return cb_getString_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_GetString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Key)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java key into a .NET string. Java keeps ownership of its reference.
			string Key = JNIEnv.GetString (native_Key, JniHandleOwnership.DoNotTransfer);
			// Unlike the boxed getters, the result is a .NET string, so NewString makes a fresh
			// Java string as a local reference for Java to receive. A null result becomes a zero
			// handle.
			return JNIEnv.NewString (__this.GetString (Key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='getString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetString (string? Key)
		{
			// Both the parameter and the result are java.lang.String, so strings are converted in
			// both directions.
			const string __id = "getString.(Ljava/lang/String;)Ljava/lang/String;";
			// The key becomes a local Java string reference, or a zero handle when Key is null.
			IntPtr native_Key = JNIEnv.NewString (Key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_Key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java string into a .NET string and, because of
				// TransferLocalRef, deletes its local reference. A Java null gives a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the key reference even if the call or the string copy throws.
				JNIEnv.DeleteLocalRef (native_Key);
			}
		}

		/// <summary>
		/// Callback delegate cache for onFetchFailed.
		/// </summary>
		static Delegate cb_onFetchFailed;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnFetchFailedHandler ()
		{
			// Created on first request and reused.
			if (cb_onFetchFailed == null)
				cb_onFetchFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFetchFailed);
			return cb_onFetchFailed;
		}

		[Obsolete]
		static void n_OnFetchFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual OnFetchFailed, so a managed subclass can react when Java reports
			// the failure.
			__this.OnFetchFailed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='onFetchFailed' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("onFetchFailed", "()V", "GetOnFetchFailedHandler")]
		public virtual unsafe void OnFetchFailed ()
		{
			// Calling this from .NET invokes the Java method directly. It does not run any managed
			// override of the callback.
			const string __id = "onFetchFailed.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for onFetchSuccess(JSONObject).
		/// </summary>
		static Delegate cb_onFetchSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnFetchSuccess_Lorg_json_JSONObject_Handler ()
		{
			// The Action shape is env, receiver, and the response object handle.
			if (cb_onFetchSuccess_Lorg_json_JSONObject_ == null)
				cb_onFetchSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFetchSuccess_Lorg_json_JSONObject_);
			return cb_onFetchSuccess_Lorg_json_JSONObject_;
		}

		[Obsolete]
		static void n_OnFetchSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_kvResponse)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java JSONObject without taking its reference. If Java passes null,
			// kvResponse is null despite the null-forgiving operator, and OnFetchSuccess then
			// passes a zero handle back to Java.
			global::Org.Json.JSONObject kvResponse = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_kvResponse, JniHandleOwnership.DoNotTransfer)!;
			// Hands the response to the virtual member so an override can read it.
			__this.OnFetchSuccess (kvResponse);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='onFetchSuccess' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Obsolete ("deprecated")]
		[Register ("onFetchSuccess", "(Lorg/json/JSONObject;)V", "GetOnFetchSuccess_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void OnFetchSuccess (global::Org.Json.JSONObject? kvResponse)
		{
			// The signature names org.json.JSONObject, so the argument must be a Java JSONObject
			// wrapper.
			const string __id = "onFetchSuccess.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response becomes a zero handle. Otherwise the wrapper's existing handle
				// is used directly, so no new reference is created or freed.
				__args [0] = new JniArgumentValue ((kvResponse == null) ? IntPtr.Zero : ((global::Java.Lang.Object) kvResponse).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper alive until the Java call returns. Without it, the
				// wrapper could be collected while its raw handle is still in use.
				GC.KeepAlive (kvResponse);
			}
		}

		/// <summary>
		/// Callback delegate cache for reset.
		/// </summary>
		static Delegate cb_reset;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetResetHandler ()
		{
			// Created on first request and reused.
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		[Obsolete]
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual Reset on the wrapper found for the Java receiver.
			__this.Reset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='reset' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// Passes no arguments and gets no result back.
			const string __id = "reset.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for resetSettings, a separate Java method from reset.
		/// </summary>
		static Delegate cb_resetSettings;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetResetSettingsHandler ()
		{
			// Created on first request and reused.
			if (cb_resetSettings == null)
				cb_resetSettings = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetSettings);
			return cb_resetSettings;
		}

		[Obsolete]
		static void n_ResetSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual ResetSettings so a managed override handles Java's call.
			__this.ResetSettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='resetSettings' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("resetSettings", "()V", "GetResetSettingsHandler")]
		public virtual unsafe void ResetSettings ()
		{
			// Passes no arguments and gets no result back.
			const string __id = "resetSettings.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for setArpValue(JSONObject).
		/// </summary>
		static Delegate cb_setArpValue_Lorg_json_JSONObject_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetArpValue_Lorg_json_JSONObject_Handler ()
		{
			// Created on first request and reused.
			if (cb_setArpValue_Lorg_json_JSONObject_ == null)
				cb_setArpValue_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetArpValue_Lorg_json_JSONObject_);
			return cb_setArpValue_Lorg_json_JSONObject_;
		}

		[Obsolete]
		static void n_SetArpValue_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arp)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java object without owning it. A null from Java becomes a null wrapper,
			// which SetArpValue turns back into a zero handle.
			global::Org.Json.JSONObject arp = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_arp, JniHandleOwnership.DoNotTransfer)!;
			__this.SetArpValue (arp);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='setArpValue' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Obsolete ("deprecated")]
		[Register ("setArpValue", "(Lorg/json/JSONObject;)V", "GetSetArpValue_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SetArpValue (global::Org.Json.JSONObject? arp)
		{
			// Takes a Java JSONObject, so callers must build an Org.Json wrapper, not a .NET JSON
			// value.
			const string __id = "setArpValue.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the wrapper's own handle, so there is no local reference to delete. Null is
				// sent as a zero handle.
				__args [0] = new JniArgumentValue ((arp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the wrapper until the Java call has returned, so its handle stays valid
				// during the call.
				GC.KeepAlive (arp);
			}
		}

		/// <summary>
		/// Callback delegate cache for setDefaults(int). The _I suffix keeps it apart from the
		/// HashMap overload's field.
		/// </summary>
		static Delegate cb_setDefaults_I;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetDefaults_IHandler ()
		{
			// The delegate takes the int as a plain JNI value.
			if (cb_setDefaults_I == null)
				cb_setDefaults_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaults_I);
			return cb_setDefaults_I;
		}

		[Obsolete]
		static void n_SetDefaults_I (IntPtr jnienv, IntPtr native__this, int resourceID)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the int overload, matching the (I)V Java method this callback serves.
			__this.SetDefaults (resourceID);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='setDefaults' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("setDefaults", "(I)V", "GetSetDefaults_IHandler")]
		public virtual unsafe void SetDefaults (int resourceID)
		{
			// (I)V chooses the Java overload that takes an int, as distinct from the
			// (Ljava/util/HashMap;)V overload below.
			const string __id = "setDefaults.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed as a 32-bit jint with no conversion. For example, SetDefaults(42) sends
				// 42 as the only argument.
				__args [0] = new JniArgumentValue (resourceID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for setDefaults(HashMap).
		/// </summary>
		static Delegate cb_setDefaults_Ljava_util_HashMap_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetDefaults_Ljava_util_HashMap_Handler ()
		{
			// Created on first request and reused.
			if (cb_setDefaults_Ljava_util_HashMap_ == null)
				cb_setDefaults_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaults_Ljava_util_HashMap_);
			return cb_setDefaults_Ljava_util_HashMap_;
		}

		[Obsolete]
		static void n_SetDefaults_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the incoming Java map as a .NET dictionary without owning its reference. A
			// null map from Java gives a null dictionary.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? map = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_map, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDefaults (map);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='setDefaults' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[Obsolete ("deprecated")]
		[Register ("setDefaults", "(Ljava/util/HashMap;)V", "GetSetDefaults_Ljava_util_HashMap_Handler")]
		public virtual unsafe void SetDefaults (System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? map)
		{
			// The Java method takes a HashMap specifically, so the map handed over must be one.
			const string __id = "setDefaults.(Ljava/util/HashMap;)V";
			// Converts the .NET dictionary into a Java map held as a local reference. A null map
			// gives a zero handle.
			IntPtr native_map = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_map);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees that local reference even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_map);
				// Keeps the managed dictionary alive until after the call, in case it is itself a
				// wrapper whose handle was passed.
				GC.KeepAlive (map);
			}
		}

		/// <summary>
		/// Callback delegate cache for setGuidAndInit(String).
		/// </summary>
		static Delegate cb_setGuidAndInit_Ljava_lang_String_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetGuidAndInit_Ljava_lang_String_Handler ()
		{
			// Created on first request and reused.
			if (cb_setGuidAndInit_Ljava_lang_String_ == null)
				cb_setGuidAndInit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGuidAndInit_Ljava_lang_String_);
			return cb_setGuidAndInit_Ljava_lang_String_;
		}

		[Obsolete]
		static void n_SetGuidAndInit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_evvaDorID)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java ID string into a .NET string. Java keeps ownership of its reference.
			string evvaDorID = JNIEnv.GetString (native_evvaDorID, JniHandleOwnership.DoNotTransfer);
			// Passes the ID to the virtual member so a managed override receives it.
			__this.SetGuidAndInit (evvaDorID);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='setGuidAndInit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("setGuidAndInit", "(Ljava/lang/String;)V", "GetSetGuidAndInit_Ljava_lang_String_Handler")]
		public virtual unsafe void SetGuidAndInit (string? evvaDorID)
		{
			// Takes one string and returns nothing.
			const string __id = "setGuidAndInit.(Ljava/lang/String;)V";
			// The ID becomes a local Java string reference, or a zero handle when evvaDorID is
			// null.
			IntPtr native_evvaDorID = JNIEnv.NewString (evvaDorID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_evvaDorID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the ID string reference in every case, including when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_evvaDorID);
			}
		}

		/// <summary>
		/// Callback delegate cache for setMinimumFetchIntervalInSeconds(long).
		/// </summary>
		static Delegate cb_setMinimumFetchIntervalInSeconds_J;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetMinimumFetchIntervalInSeconds_JHandler ()
		{
			// The delegate takes the long as a plain JNI value.
			if (cb_setMinimumFetchIntervalInSeconds_J == null)
				cb_setMinimumFetchIntervalInSeconds_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMinimumFetchIntervalInSeconds_J);
			return cb_setMinimumFetchIntervalInSeconds_J;
		}

		[Obsolete]
		static void n_SetMinimumFetchIntervalInSeconds_J (IntPtr jnienv, IntPtr native__this, long fetchIntervalInSeconds)
		{
			global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.CTProductConfigController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the interval to the virtual member unchanged.
			__this.SetMinimumFetchIntervalInSeconds (fetchIntervalInSeconds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/class[@name='CTProductConfigController']/method[@name='setMinimumFetchIntervalInSeconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[Obsolete ("deprecated")]
		[Register ("setMinimumFetchIntervalInSeconds", "(J)V", "GetSetMinimumFetchIntervalInSeconds_JHandler")]
		public virtual unsafe void SetMinimumFetchIntervalInSeconds (long fetchIntervalInSeconds)
		{
			// (J)V takes one Java long and returns nothing. The seconds value is not converted
			// here.
			const string __id = "setMinimumFetchIntervalInSeconds.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Packs the interval as a jlong. For example, 900 arrives in Java as 900.
				__args [0] = new JniArgumentValue (fetchIntervalInSeconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
