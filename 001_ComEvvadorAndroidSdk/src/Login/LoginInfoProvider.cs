/*
 * Lets managed code use a Java login-info class and lets managed subclasses override its methods.
 * Each Java method has three pieces: a managed virtual member that calls into Java through the
 * shared `_members` table, a static `n_` callback that Java invokes on overrides, and a lazily
 * created delegate wrapping that callback. The `Register` attribute on each member names the
 * handler method, which ties the Java name and signature to its callback. String arguments become
 * JNI local references that are deleted in `finally` blocks. Object arguments are kept alive with
 * `GC.KeepAlive` until the Java call returns.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {
	/// <summary>
	/// `DoNotGenerateAcw=true` says the Java class already exists, so no Java-side callable wrapper
	/// is produced for this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/login/LoginInfoProvider", DoNotGenerateAcw=true)]
	public class LoginInfoProvider : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java class, taken from `_members` so every member resolves
		/// against the same class reference.
		/// </summary>
		internal new static nint class_ref {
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
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. `transfer` says whether this
		/// wrapper takes ownership of `javaReference` or only borrows it.
		/// </summary>
		protected LoginInfoProvider (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the marshalling delegate for `getCachedGUIDs` callbacks; it stays null until the
		/// runtime first asks for the handler.
		/// </summary>
		static Delegate cb_getCachedGUIDs;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's `Register` attribute. The runtime calls it when a managed subclass
		/// overrides `CachedGUIDs`. It builds the delegate on the first request and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetGetCachedGUIDsHandler ()
		{
			if (cb_getCachedGUIDs == null)
				cb_getCachedGUIDs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCachedGUIDs);
			return cb_getCachedGUIDs;
		}

		/// <summary>
		/// Java-to-managed entry for `getCachedGUIDs`. `DoNotTransfer` borrows the `this`
		/// reference, which belongs to the JNI call. The property result is returned as a fresh
		/// local handle for the Java caller.
		/// </summary>
		static IntPtr n_GetCachedGUIDs (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CachedGUIDs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter callback; it is filled in on first use like the getter's.
		/// </summary>
		static Delegate cb_setCachedGUIDs_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetCachedGUIDs_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setCachedGUIDs_Lorg_json_JSONObject_ == null)
				cb_setCachedGUIDs_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCachedGUIDs_Lorg_json_JSONObject_);
			return cb_setCachedGUIDs_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for `setCachedGUIDs`. Both references are borrowed from the JNI
		/// frame. Assigning the property runs the managed override, if there is one.
		/// </summary>
		static void n_SetCachedGUIDs_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cachedGUIDs)
		{
			global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? cachedGUIDs = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_cachedGUIDs, JniHandleOwnership.DoNotTransfer);
			__this.CachedGUIDs = cachedGUIDs;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='getCachedGUIDs' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject? CachedGUIDs {
			// The name and signature pair ties this getter to Java `getCachedGUIDs`. The third
			// argument names the callback factory used for overrides.
			[Register ("getCachedGUIDs", "()Lorg/json/JSONObject;", "GetGetCachedGUIDsHandler")]
			[return: global::System.Diagnostics.CodeAnalysis.MaybeNull]
			get {
				// The key is the method name, a dot, then the JNI signature. It is used to look up
				// the Java method ID, so it must match the Java declaration exactly.
				const string __id = "getCachedGUIDs.()Lorg/json/JSONObject;";
				try {
					// Returns a new local reference to the Java result. `TransferLocalRef` hands
					// it to the wrapper, which consumes it, so no local reference is left behind.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Ties the setter to Java `setCachedGUIDs`, taking a `JSONObject` and returning
			// `void`.
			[Register ("setCachedGUIDs", "(Lorg/json/JSONObject;)V", "GetSetCachedGUIDs_Lorg_json_JSONObject_Handler")]
			[param: global::System.Diagnostics.CodeAnalysis.AllowNull]
			set {
				const string __id = "setCachedGUIDs.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null `value` is passed as a zero handle, which Java receives as `null`.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call has finished.
					// Without it, the wrapper could be collected and its handle released while
					// Java is still reading the argument.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getCachedIdentityKeysForAccount;
#pragma warning disable 0169
		static Delegate GetGetCachedIdentityKeysForAccountHandler ()
		{
			if (cb_getCachedIdentityKeysForAccount == null)
				cb_getCachedIdentityKeysForAccount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCachedIdentityKeysForAccount);
			return cb_getCachedIdentityKeysForAccount;
		}

		/// <summary>
		/// Java-to-managed entry for the string getter. The managed string is converted into a new
		/// Java string reference that becomes the callback's return value.
		/// </summary>
		static IntPtr n_GetCachedIdentityKeysForAccount (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CachedIdentityKeysForAccount);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='getCachedIdentityKeysForAccount' and count(parameter)=0]"
		public virtual unsafe string? CachedIdentityKeysForAccount {
			[Register ("getCachedIdentityKeysForAccount", "()Ljava/lang/String;", "GetGetCachedIdentityKeysForAccountHandler")]
			[return: global::System.Diagnostics.CodeAnalysis.MaybeNull]
			get {
				const string __id = "getCachedIdentityKeysForAccount.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned Java string to a managed string. `TransferLocalRef`
					// frees the local reference as part of the conversion.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isAnonymousDevice;
#pragma warning disable 0169
		static Delegate GetIsAnonymousDeviceHandler ()
		{
			if (cb_isAnonymousDevice == null)
				cb_isAnonymousDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAnonymousDevice);
			return cb_isAnonymousDevice;
		}

		/// <summary>
		/// Booleans cross JNI as plain values, so this callback needs no reference handling.
		/// </summary>
		static bool n_IsAnonymousDevice (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAnonymousDevice;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='isAnonymousDevice' and count(parameter)=0]"
		public virtual unsafe bool IsAnonymousDevice {
			[Register ("isAnonymousDevice", "()Z", "GetIsAnonymousDeviceHandler")]
			get {
				const string __id = "isAnonymousDevice.()Z";
				try {
					// The primitive result comes back directly, so there is nothing to release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_isLegacyProfileLoggedIn;
#pragma warning disable 0169
		static Delegate GetIsLegacyProfileLoggedInHandler ()
		{
			if (cb_isLegacyProfileLoggedIn == null)
				cb_isLegacyProfileLoggedIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLegacyProfileLoggedIn);
			return cb_isLegacyProfileLoggedIn;
		}

		static bool n_IsLegacyProfileLoggedIn (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsLegacyProfileLoggedIn;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='isLegacyProfileLoggedIn' and count(parameter)=0]"
		public virtual unsafe bool IsLegacyProfileLoggedIn {
			[Register ("isLegacyProfileLoggedIn", "()Z", "GetIsLegacyProfileLoggedInHandler")]
			get {
				const string __id = "isLegacyProfileLoggedIn.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the three-string `cacheGUIDForIdentifier` callback.
		/// </summary>
		static Delegate cb_cacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_cacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_cacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_cacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each of the three Java strings is copied into a managed string while borrowing its
		/// reference. The arguments reach the virtual method in the same order as the Java
		/// signature: `guid`, `key`, `identifier`.
		/// </summary>
		static void n_CacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_guid, IntPtr native_key, IntPtr native_identifier)
		{
			global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? guid = JNIEnv.GetString (native_guid, JniHandleOwnership.DoNotTransfer);
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? identifier = JNIEnv.GetString (native_identifier, JniHandleOwnership.DoNotTransfer);
			__this.CacheGUIDForIdentifier (guid, key, identifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='cacheGUIDForIdentifier' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("cacheGUIDForIdentifier", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetCacheGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void CacheGUIDForIdentifier (string? guid, string? key, string? identifier)
		{
			const string __id = "cacheGUIDForIdentifier.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// Each `NewString` creates a Java local reference. Three strings give three
			// references, and the `finally` block deletes all three even when the Java call
			// throws.
			IntPtr native_guid = JNIEnv.NewString (guid);
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_identifier = JNIEnv.NewString (identifier);
			try {
				// The argument array lives on the stack and is valid only for this call. The slot
				// order must match the signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_guid);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_identifier);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local references here keeps repeated calls from piling up
				// references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_guid);
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_identifier);
			}
		}

		/// <summary>
		/// Cached delegate for `deviceIsMultiUser`, which the binding exposes as a method, not a
		/// property.
		/// </summary>
		static Delegate cb_deviceIsMultiUser;
#pragma warning disable 0169
		static Delegate GetDeviceIsMultiUserHandler ()
		{
			if (cb_deviceIsMultiUser == null)
				cb_deviceIsMultiUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeviceIsMultiUser);
			return cb_deviceIsMultiUser;
		}

		/// <summary>
		/// Java-to-managed entry that forwards to the possibly overridden `DeviceIsMultiUser`.
		/// </summary>
		static bool n_DeviceIsMultiUser (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceIsMultiUser ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='deviceIsMultiUser' and count(parameter)=0]"
		[Register ("deviceIsMultiUser", "()Z", "GetDeviceIsMultiUserHandler")]
		public virtual unsafe bool DeviceIsMultiUser ()
		{
			const string __id = "deviceIsMultiUser.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the two-string lookup callback, which returns a string.
		/// </summary>
		static Delegate cb_getGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_);
			return cb_getGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrows the key and identifier, calls the virtual lookup, and wraps the managed result
		/// as a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_identifier)
		{
			global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? identifier = JNIEnv.GetString (native_identifier, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetGUIDForIdentifier (key, identifier));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='getGUIDForIdentifier' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getGUIDForIdentifier", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Handler")]
		[return: global::System.Diagnostics.CodeAnalysis.MaybeNull]
		public virtual unsafe string GetGUIDForIdentifier (string? key, string? identifier)
		{
			const string __id = "getGUIDForIdentifier.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			// Arguments go in the order `key`, then `identifier`. Both local references are
			// deleted in `finally` whether or not the call succeeds.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_identifier = JNIEnv.NewString (identifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_identifier);
				// The Java result is a new local reference. The next line converts it and releases
				// it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_identifier);
			}
		}

		/// <summary>
		/// Cached delegate for the no-argument `removeCachedGuidFromSharedPrefs` callback.
		/// </summary>
		static Delegate cb_removeCachedGuidFromSharedPrefs;
#pragma warning disable 0169
		static Delegate GetRemoveCachedGuidFromSharedPrefsHandler ()
		{
			if (cb_removeCachedGuidFromSharedPrefs == null)
				cb_removeCachedGuidFromSharedPrefs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveCachedGuidFromSharedPrefs);
			return cb_removeCachedGuidFromSharedPrefs;
		}

		/// <summary>
		/// Nothing is returned to Java; the callback only resolves the peer and runs the virtual
		/// method.
		/// </summary>
		static void n_RemoveCachedGuidFromSharedPrefs (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveCachedGuidFromSharedPrefs ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='removeCachedGuidFromSharedPrefs' and count(parameter)=0]"
		[Register ("removeCachedGuidFromSharedPrefs", "()V", "GetRemoveCachedGuidFromSharedPrefsHandler")]
		public virtual unsafe void RemoveCachedGuidFromSharedPrefs ()
		{
			const string __id = "removeCachedGuidFromSharedPrefs.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the `(guid, key)` removal callback.
		/// </summary>
		static Delegate cb_removeValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_removeValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_removeValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_);
			return cb_removeValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrows both string references and forwards them in Java order: `guid` first, then
		/// `key`.
		/// </summary>
		static void n_RemoveValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_guid, IntPtr native_key)
		{
			global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? guid = JNIEnv.GetString (native_guid, JniHandleOwnership.DoNotTransfer);
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.RemoveValueFromCachedGUIDForIdentifier (guid, key);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='removeValueFromCachedGUIDForIdentifier' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("removeValueFromCachedGUIDForIdentifier", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRemoveValueFromCachedGUIDForIdentifier_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveValueFromCachedGUIDForIdentifier (string? guid, string? key)
		{
			const string __id = "removeValueFromCachedGUIDForIdentifier.(Ljava/lang/String;Ljava/lang/String;)V";
			// Two local references are created here and both are released in `finally`.
			IntPtr native_guid = JNIEnv.NewString (guid);
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_guid);
				__args [1] = new JniArgumentValue (native_key);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_guid);
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached delegate for the single-string save callback.
		/// </summary>
		static Delegate cb_saveIdentityKeysForAccount_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveIdentityKeysForAccount_Ljava_lang_String_Handler ()
		{
			if (cb_saveIdentityKeysForAccount_Ljava_lang_String_ == null)
				cb_saveIdentityKeysForAccount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SaveIdentityKeysForAccount_Ljava_lang_String_);
			return cb_saveIdentityKeysForAccount_Ljava_lang_String_;
		}

		/// <summary>
		/// The string reaches the managed method unchanged; nothing in this callback splits or
		/// checks its comma-separated content.
		/// </summary>
		static void n_SaveIdentityKeysForAccount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_valueCommaSeparated)
		{
			global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LoginInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? valueCommaSeparated = JNIEnv.GetString (native_valueCommaSeparated, JniHandleOwnership.DoNotTransfer);
			__this.SaveIdentityKeysForAccount (valueCommaSeparated);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.login']/class[@name='LoginInfoProvider']/method[@name='saveIdentityKeysForAccount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveIdentityKeysForAccount", "(Ljava/lang/String;)V", "GetSaveIdentityKeysForAccount_Ljava_lang_String_Handler")]
		public virtual unsafe void SaveIdentityKeysForAccount (string? valueCommaSeparated)
		{
			const string __id = "saveIdentityKeysForAccount.(Ljava/lang/String;)V";
			// One local reference for the single argument, deleted in `finally`.
			IntPtr native_valueCommaSeparated = JNIEnv.NewString (valueCommaSeparated);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_valueCommaSeparated);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_valueCommaSeparated);
			}
		}

		/// <summary>
		/// Creates a new Java object through the three-argument Java constructor. The base call
		/// starts with no handle, so this body decides whether a Java object must be made.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;)V", "")]
		public unsafe LoginInfoProvider (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, global::Com.Evvador.Android.Sdk.DeviceInfo? deviceInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer. This happens
			// when the runtime builds the managed peer for a Java-created instance, and returning
			// here prevents a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
				// `StartCreateInstance` uses `GetType()`, so a managed subclass gets its own Java
				// class. Binding the handle before `FinishCreateInstance` runs the Java
				// constructor lets callbacks made from that constructor reach this managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;)V", this, __args);
			} finally {
				// Keeps the argument wrappers alive until the Java constructor has finished using
				// their handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (deviceInfo);
			}
		}

		/// <summary>
		/// Same creation sequence as the three-argument constructor, adding `cryptHandler` as the
		/// fourth Java argument.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/cryption/CryptHandler;)V", "")]
		public unsafe LoginInfoProvider (global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? config, global::Com.Evvador.Android.Sdk.DeviceInfo? deviceInfo, global::Com.Evvador.Android.Sdk.Cryption.CryptHandler? cryptHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [2] = new JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
				__args [3] = new JniArgumentValue ((cryptHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cryptHandler).Handle);
				// The signature string must match in both the start and finish calls, or the
				// constructor lookup fails.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/cryption/CryptHandler;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/cryption/CryptHandler;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (deviceInfo);
				global::System.GC.KeepAlive (cryptHandler);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type. Every property, method, constructor and
		/// threshold above resolves through this one table, which the type initializer creates
		/// once.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/login/LoginInfoProvider", typeof (LoginInfoProvider));
	}
}
