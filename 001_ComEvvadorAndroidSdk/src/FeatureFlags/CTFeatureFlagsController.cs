/*
 * Exposes a Java feature-flag controller to managed code through JNI. It also lets Java calls
 * reach managed overrides of the same members. Each Java method has two sides. The public virtual
 * member looks the method up in _members by a "name.signature" key and invokes it on the wrapped
 * Java object. The static n_ callback, which the runtime binds through the handler named in the
 * Register attribute, turns the raw handles back into managed values and calls that same virtual
 * member. Each handler getter creates its callback delegate on first request and caches it in a
 * static field. String arguments become JNI local references, which are deleted in finally blocks
 * after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.FeatureFlags
{
	[Register ("com/evvador/android/sdk/featureFlags/CTFeatureFlagsController", DoNotGenerateAcw=true)]
	[Obsolete ("This class is obsoleted in this android platform")]
	public class CTFeatureFlagsController : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance; each call below resolves its Java method ID through this
		/// object, using the JNI class name given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/featureFlags/CTFeatureFlagsController", typeof (CTFeatureFlagsController));

		/// <summary>
		/// Handle to the Java class reference that _members resolved for this binding.
		/// </summary>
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
		/// Used when the runtime wraps an existing Java object; transfer states whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected CTFeatureFlagsController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Stays null until GetGetGuidHandler first runs, then holds the delegate for every later
		/// request.
		/// </summary>
		static Delegate cb_getGuid;
		[Obsolete]
		static Delegate GetGetGuidHandler ()
		{
			if (cb_getGuid == null)
				cb_getGuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGuid);
			return cb_getGuid;
		}

		[Obsolete]
		static IntPtr n_GetGuid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the callback only borrows the handle Java passed in; taking
			// ownership would release a reference the caller still owns.
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java string reference, which is handed back to Java
			// as the return value.
			return JNIEnv.NewString (__this.Guid);
		}

		[Obsolete ("deprecated")]
		public virtual unsafe global::System.String Guid {
			[Register ("getGuid", "()Ljava/lang/String;", "GetGetGuidHandler")]
			get {
				const string __id = "getGuid.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString release the returned local reference after
				// reading it, so repeated calls do not pile up references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isInitialized;
		[Obsolete]
		static Delegate GetIsInitializedHandler ()
		{
			if (cb_isInitialized == null)
				cb_isInitialized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInitialized);
			return cb_isInitialized;
		}

		[Obsolete]
		static bool n_IsInitialized (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitialized;
		}

		[Obsolete ("deprecated")]
		public virtual unsafe bool IsInitialized {
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				const string __id = "isInitialized.()Z";

				// A JNI boolean comes back as a plain value, so this path has no reference to
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_fetchFeatureFlags;
		[Obsolete]
		static Delegate GetFetchFeatureFlagsHandler ()
		{
			if (cb_fetchFeatureFlags == null)
				cb_fetchFeatureFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FetchFeatureFlags);
			return cb_fetchFeatureFlags;
		}

		[Obsolete]
		static void n_FetchFeatureFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FetchFeatureFlags ();
		}

		[Obsolete ("deprecated")]
		[Register ("fetchFeatureFlags", "()V", "GetFetchFeatureFlagsHandler")]
		public virtual unsafe void FetchFeatureFlags ()
		{
			const string __id = "fetchFeatureFlags.()V";

			// fetchFeatureFlags takes no parameters, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_get_Ljava_lang_String_Z;
		[Obsolete]
		static Delegate GetGet_Ljava_lang_String_ZHandler ()
		{
			if (cb_get_Ljava_lang_String_Z == null)
				cb_get_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_Get_Ljava_lang_String_Z);
			return cb_get_Ljava_lang_String_Z;
		}

		[Obsolete]
		static IntPtr n_Get_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool defaultValue)
		{
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key handle belongs to the Java caller, so the string is copied out without
			// taking ownership.
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// The returned Java.Lang.Boolean wrapper is turned into a local reference that Java
			// receives as the result.
			return JNIEnv.ToLocalJniHandle (__this.Get (key, defaultValue));
		}

		[Obsolete ("deprecated")]
		[Register ("get", "(Ljava/lang/String;Z)Ljava/lang/Boolean;", "GetGet_Ljava_lang_String_ZHandler")]
		public virtual unsafe global::Java.Lang.Boolean Get (global::System.String key, bool defaultValue)
		{
			const string __id = "get.(Ljava/lang/String;Z)Ljava/lang/Boolean;";

			// Created before the try so the finally block can always delete it, even when the Java
			// call throws.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				// Slot order must match the signature (String, boolean): key goes in slot 0 and
				// defaultValue in slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (defaultValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Boolean object and takes over its local reference, so the
				// result is managed by the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		static Delegate cb_resetWithGuid_Ljava_lang_String_;
		[Obsolete]
		static Delegate GetResetWithGuid_Ljava_lang_String_Handler ()
		{
			if (cb_resetWithGuid_Ljava_lang_String_ == null)
				cb_resetWithGuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ResetWithGuid_Ljava_lang_String_);
			return cb_resetWithGuid_Ljava_lang_String_;
		}

		[Obsolete]
		static void n_ResetWithGuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_guid)
		{
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in the other callbacks, the string is read with DoNotTransfer because Java still
			// owns native_guid.
			var guid = JNIEnv.GetString (native_guid, JniHandleOwnership.DoNotTransfer);
			__this.ResetWithGuid (guid);
		}

		[Obsolete ("deprecated")]
		[Register ("resetWithGuid", "(Ljava/lang/String;)V", "GetResetWithGuid_Ljava_lang_String_Handler")]
		public virtual unsafe void ResetWithGuid (global::System.String guid)
		{
			const string __id = "resetWithGuid.(Ljava/lang/String;)V";

			// Follows the same pattern as Get: create the string reference, pass it in one
			// argument slot, and always delete it afterwards.
			IntPtr native_guid = JNIEnv.NewString (guid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_guid);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_guid);
			}
		}

		static Delegate cb_setGuidAndInit_Ljava_lang_String_;
		[Obsolete]
		static Delegate GetSetGuidAndInit_Ljava_lang_String_Handler ()
		{
			if (cb_setGuidAndInit_Ljava_lang_String_ == null)
				cb_setGuidAndInit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGuidAndInit_Ljava_lang_String_);
			return cb_setGuidAndInit_Ljava_lang_String_;
		}

		[Obsolete]
		static void n_SetGuidAndInit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_evvaDorID)
		{
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var evvaDorID = JNIEnv.GetString (native_evvaDorID, JniHandleOwnership.DoNotTransfer);
			__this.SetGuidAndInit (evvaDorID);
		}

		[Obsolete ("deprecated")]
		[Register ("setGuidAndInit", "(Ljava/lang/String;)V", "GetSetGuidAndInit_Ljava_lang_String_Handler")]
		public virtual unsafe void SetGuidAndInit (global::System.String evvaDorID)
		{
			const string __id = "setGuidAndInit.(Ljava/lang/String;)V";

			// evvaDorID is passed to setGuidAndInit as its only Java string argument; the local
			// reference is freed in the finally block.
			IntPtr native_evvaDorID = JNIEnv.NewString (evvaDorID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_evvaDorID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evvaDorID);
			}
		}

		static Delegate cb_updateFeatureFlags_Lorg_json_JSONObject_;
		[Obsolete]
		static Delegate GetUpdateFeatureFlags_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateFeatureFlags_Lorg_json_JSONObject_ == null)
				cb_updateFeatureFlags_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateFeatureFlags_Lorg_json_JSONObject_);
			return cb_updateFeatureFlags_Lorg_json_JSONObject_;
		}

		[Obsolete]
		static void n_UpdateFeatureFlags_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = global::Java.Lang.Object.GetObject<CTFeatureFlagsController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's JSONObject without owning it, so releasing the wrapper cannot
			// release Java's reference.
			var jsonObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFeatureFlags (jsonObject);
		}

		[Obsolete ("deprecated")]
		[Register ("updateFeatureFlags", "(Lorg/json/JSONObject;)V", "GetUpdateFeatureFlags_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void UpdateFeatureFlags (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "updateFeatureFlags.(Lorg/json/JSONObject;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null jsonObject is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// cannot be collected while Java is still using it.
				GC.KeepAlive (jsonObject);
			}
		}
	}
}
