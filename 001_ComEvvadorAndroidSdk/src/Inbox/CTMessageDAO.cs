/*
 * Exposes a Java class to managed code through JNI, in both directions. Going out, each property
 * accessor and method looks up the Java method by its name and JNI signature in the shared static
 * _members table and invokes it on the Java object behind this instance. Coming in, each static n_
 * callback receives a Java call, finds the managed peer and runs the matching virtual member, so a
 * managed subclass's override answers Java callers. The Register attributes name a handler getter
 * for each callback, and each getter builds the delegate on first request and caches it in a
 * static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Inbox {
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to the Java class named here without emitting a Java
	/// wrapper class for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inbox/CTMessageDAO", DoNotGenerateAcw=true)]
	public class CTMessageDAO : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegate for the getCampaignId callback; stays null until GetGetCampaignIdHandler
		/// is first asked for it.
		/// </summary>
		static Delegate? cb_getCampaignId;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the CampaignId getter names this method, and the runtime calls
		/// it when it registers native methods for a managed subclass. Later calls return the same
		/// cached delegate.
		/// </summary>
		static Delegate GetGetCampaignIdHandler ()
		{
			if (cb_getCampaignId is null)
				cb_getCampaignId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCampaignId);
			return cb_getCampaignId;
		}

		/// <summary>
		/// Entry point when Java calls getCampaignId on an object whose peer overrides CampaignId.
		/// DoNotTransfer is used because the this reference belongs to the JNI caller.
		/// </summary>
		static IntPtr n_GetCampaignId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string into a new Java string local reference that is handed
			// back to Java as the return value.
			return JNIEnv.NewString (__this.CampaignId);
		}
#pragma warning restore 0169

		static Delegate? cb_setCampaignId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that the Register attribute on the CampaignId
		/// setter names.
		/// </summary>
		static Delegate GetSetCampaignId_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaignId_Ljava_lang_String_ is null)
				cb_setCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCampaignId_Ljava_lang_String_);
			return cb_setCampaignId_Ljava_lang_String_;
		}

		static void n_SetCampaignId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves Java's argument reference untouched, since the caller still
			// owns it; a null Java string comes back as null.
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			__this.CampaignId = campaignId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read or write makes a JNI call, so the value lives on the Java object and is never
		/// cached in managed memory.
		/// </summary>
		public unsafe virtual string? CampaignId {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getCampaignId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCampaignId", "()Ljava/lang/String;", "GetGetCampaignIdHandler")]
			get {
				// The key is the method name plus its JNI signature; _members uses it to look up
				// and cache the Java method ID.
				const string __id = "getCampaignId.()Ljava/lang/String;";
				// For a managed subclass, the call is dispatched on the declaring Java class
				// instead of virtually. This stops an override that calls base from looping back
				// through Java into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString take over and release the local reference
				// returned by the call after copying the characters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setCampaignId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setCampaignId", "(Ljava/lang/String;)V", "GetSetCampaignId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCampaignId.(Ljava/lang/String;)V";
				// Creates a Java string local reference that has to be freed by hand, because this
				// thread may never return to Java to clear it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot holds the single JNI argument, which is why the accessor is
					// marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws, so repeated writes cannot fill the
					// local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getDate callback, created on first request.
		/// </summary>
		static Delegate? cb_getDate;
#pragma warning disable 0169
		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate is null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDate);
			return cb_getDate;
		}

		/// <summary>
		/// Returns the managed Date straight to Java; a long crosses JNI as a primitive, so no
		/// reference is created.
		/// </summary>
		static long n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Date;
		}
#pragma warning restore 0169

		static Delegate? cb_setDate_J;
#pragma warning disable 0169
		static Delegate GetSetDate_JHandler ()
		{
			if (cb_setDate_J is null)
				cb_setDate_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDate_J);
			return cb_setDate_J;
		}

		/// <summary>
		/// Lets Java's setDate reach an overriding managed Date setter.
		/// </summary>
		static void n_SetDate_J (IntPtr jnienv, IntPtr native__this, long date)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Date = date;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java long ("J") maps one to one onto a C# long. Unlike the string setters, no local
		/// reference is created or freed.
		/// </summary>
		public unsafe virtual long Date {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getDate' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDate", "()J", "GetGetDateHandler")]
			get {
				const string __id = "getDate.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setDate' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setDate", "(J)V", "GetSetDate_JHandler")]
			set {
				const string __id = "setDate.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is copied into the argument slot as a primitive.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getExpires callback.
		/// </summary>
		static Delegate? cb_getExpires;
#pragma warning disable 0169
		static Delegate GetGetExpiresHandler ()
		{
			if (cb_getExpires is null)
				cb_getExpires = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetExpires);
			return cb_getExpires;
		}

		/// <summary>
		/// Same pattern as n_GetDate: resolves the peer, then reads the possibly overridden
		/// Expires.
		/// </summary>
		static long n_GetExpires (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Expires;
		}
#pragma warning restore 0169

		static Delegate? cb_setExpires_J;
#pragma warning disable 0169
		static Delegate GetSetExpires_JHandler ()
		{
			if (cb_setExpires_J is null)
				cb_setExpires_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetExpires_J);
			return cb_setExpires_J;
		}

		/// <summary>
		/// Java's setExpires lands here and assigns through the virtual managed setter.
		/// </summary>
		static void n_SetExpires_J (IntPtr jnienv, IntPtr native__this, long expires)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Expires = expires;
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like Date: the value is a primitive long, and each access is one JNI call on the
		/// Java object.
		/// </summary>
		public unsafe virtual long Expires {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getExpires' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getExpires", "()J", "GetGetExpiresHandler")]
			get {
				const string __id = "getExpires.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setExpires' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setExpires", "(J)V", "GetSetExpires_JHandler")]
			set {
				const string __id = "setExpires.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getId callback.
		/// </summary>
		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId is null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// A null Id goes back to Java as a null reference.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		static Delegate? cb_setId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetId_Ljava_lang_String_Handler ()
		{
			if (cb_setId_Ljava_lang_String_ is null)
				cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetId_Ljava_lang_String_);
			return cb_setId_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string before assigning it through the
		/// virtual Id setter.
		/// </summary>
		static void n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.Id = id;
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like CampaignId: string values cross in both directions as local references, and
		/// the setter frees its reference in a finally block.
		/// </summary>
		public unsafe virtual string? Id {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setId", "(Ljava/lang/String;)V", "GetSetId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setId.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getJsonData callback; this property carries a JSONObject instead
		/// of a string.
		/// </summary>
		static Delegate? cb_getJsonData;
#pragma warning disable 0169
		static Delegate GetGetJsonDataHandler ()
		{
			if (cb_getJsonData is null)
				cb_getJsonData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetJsonData);
			return cb_getJsonData;
		}

		static IntPtr n_GetJsonData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the Java object behind the managed JSONObject, or a
			// null reference when the property is null.
			return JNIEnv.ToLocalJniHandle (__this.JsonData);
		}
#pragma warning restore 0169

		static Delegate? cb_setJsonData_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetJsonData_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setJsonData_Lorg_json_JSONObject_ is null)
				cb_setJsonData_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJsonData_Lorg_json_JSONObject_);
			return cb_setJsonData_Lorg_json_JSONObject_;
		}

		static void n_SetJsonData_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonData)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Maps the incoming reference to a managed JSONObject wrapper, reusing an existing
			// peer when there is one; a zero handle gives null.
			global::Org.Json.JSONObject? jsonData = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonData, JniHandleOwnership.DoNotTransfer);
			__this.JsonData = jsonData;
		}
#pragma warning restore 0169

		/// <summary>
		/// Object-valued properties pass the existing Java object's handle, so nothing is copied
		/// and no extra local reference is made on the way in.
		/// </summary>
		public unsafe virtual global::Org.Json.JSONObject? JsonData {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getJsonData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getJsonData", "()Lorg/json/JSONObject;", "GetGetJsonDataHandler")]
			get {
				const string __id = "getJsonData.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setJsonData' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[global::Android.Runtime.Register ("setJsonData", "(Lorg/json/JSONObject;)V", "GetSetJsonData_Lorg_json_JSONObject_Handler")]
			set {
				const string __id = "setJsonData.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a Java null. Otherwise the wrapper's own handle is passed as
					// is, so no new reference is created and none has to be deleted.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns. Without it
					// the wrapper could be collected, and its handle released, while Java is still
					// using the raw handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getTags callback; Tags is one Java string here, not a
		/// collection.
		/// </summary>
		static Delegate? cb_getTags;
#pragma warning disable 0169
		static Delegate GetGetTagsHandler ()
		{
			if (cb_getTags is null)
				cb_getTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTags);
			return cb_getTags;
		}

		static IntPtr n_GetTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Tags value into a fresh Java string for the caller.
			return JNIEnv.NewString (__this.Tags);
		}
#pragma warning restore 0169

		static Delegate? cb_setTags_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTags_Ljava_lang_String_Handler ()
		{
			if (cb_setTags_Ljava_lang_String_ is null)
				cb_setTags_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTags_Ljava_lang_String_);
			return cb_setTags_Ljava_lang_String_;
		}

		static void n_SetTags_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tags)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer again, because the caller keeps ownership of the argument reference.
			string? tags = JNIEnv.GetString (native_tags, JniHandleOwnership.DoNotTransfer);
			__this.Tags = tags;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string marshalling as CampaignId and Id.
		/// </summary>
		public unsafe virtual string? Tags {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getTags' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTags", "()Ljava/lang/String;", "GetGetTagsHandler")]
			get {
				const string __id = "getTags.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setTags' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setTags", "(Ljava/lang/String;)V", "GetSetTags_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTags.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getUserId callback.
		/// </summary>
		static Delegate? cb_getUserId;
#pragma warning disable 0169
		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId is null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserId);
			return cb_getUserId;
		}

		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java callers see the value from an overriding UserId getter, if there is one.
			return JNIEnv.NewString (__this.UserId);
		}
#pragma warning restore 0169

		static Delegate? cb_setUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setUserId_Ljava_lang_String_ is null)
				cb_setUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserId_Ljava_lang_String_);
			return cb_setUserId_Ljava_lang_String_;
		}

		static void n_SetUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument arrives as a null managed string and is assigned as null.
			string? userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			__this.UserId = userId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string marshalling as the other string properties.
		/// </summary>
		public unsafe virtual string? UserId {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getUserId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "GetSetUserId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUserId.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getWzrkParams callback, a second JSONObject-valued property.
		/// </summary>
		static Delegate? cb_getWzrkParams;
#pragma warning disable 0169
		static Delegate GetGetWzrkParamsHandler ()
		{
			if (cb_getWzrkParams is null)
				cb_getWzrkParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWzrkParams);
			return cb_getWzrkParams;
		}

		static IntPtr n_GetWzrkParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same as n_GetJsonData: returns a new local reference, or null.
			return JNIEnv.ToLocalJniHandle (__this.WzrkParams);
		}
#pragma warning restore 0169

		static Delegate? cb_setWzrkParams_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetWzrkParams_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setWzrkParams_Lorg_json_JSONObject_ is null)
				cb_setWzrkParams_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWzrkParams_Lorg_json_JSONObject_);
			return cb_setWzrkParams_Lorg_json_JSONObject_;
		}

		static void n_SetWzrkParams_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_wzrk_params)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java object as a managed JSONObject without taking ownership of
			// the caller's reference.
			global::Org.Json.JSONObject? wzrk_params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_wzrk_params, JniHandleOwnership.DoNotTransfer);
			__this.WzrkParams = wzrk_params;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshals exactly like JsonData, including the GC.KeepAlive guard in the setter.
		/// </summary>
		public unsafe virtual global::Org.Json.JSONObject? WzrkParams {
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='getWzrkParams' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWzrkParams", "()Lorg/json/JSONObject;", "GetGetWzrkParamsHandler")]
			get {
				const string __id = "getWzrkParams.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setWzrkParams' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[global::Android.Runtime.Register ("setWzrkParams", "(Lorg/json/JSONObject;)V", "GetSetWzrkParams_Lorg_json_JSONObject_Handler")]
			set {
				const string __id = "setWzrkParams.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the isRead callback.
		/// </summary>
		static Delegate? cb_isRead;
#pragma warning disable 0169
		static Delegate GetIsReadHandler ()
		{
			if (cb_isRead is null)
				cb_isRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_IsRead);
			return cb_isRead;
		}

		/// <summary>
		/// The Java signature "()I" returns an int, not a boolean, so the int is passed back
		/// unchanged.
		/// </summary>
		static int n_IsRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRead ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='isRead' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isRead", "()I", "GetIsReadHandler")]
		public unsafe virtual int IsRead ()
		{
			// The signature declares an int return, so the result goes through the Int32 call and
			// is not narrowed to bool.
			const string __id = "isRead.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the setRead callback.
		/// </summary>
		static Delegate? cb_setRead_I;
#pragma warning disable 0169
		static Delegate GetSetRead_IHandler ()
		{
			if (cb_setRead_I is null)
				cb_setRead_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRead_I);
			return cb_setRead_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the virtual SetRead, so a managed override gets it.
		/// </summary>
		static void n_SetRead_I (IntPtr jnienv, IntPtr native__this, int read)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRead (read);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='setRead' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setRead", "(I)V", "GetSetRead_IHandler")]
		public unsafe virtual void SetRead (int read)
		{
			const string __id = "setRead.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes into the single argument slot as a primitive, and no reference cleanup
			// is needed.
			__args [0] = new JniArgumentValue (read);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the toJSON callback.
		/// </summary>
		static Delegate? cb_toJSON;
#pragma warning disable 0169
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON is null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJSON);
			return cb_toJSON;
		}

		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inbox.CTMessageDAO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the JSONObject from the managed ToJSON into a new local reference, or a null
			// reference if ToJSON returns null.
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/class[@name='CTMessageDAO']/method[@name='toJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public unsafe virtual global::Org.Json.JSONObject? ToJSON ()
		{
			// Takes no arguments, so the call passes null for the argument pointer.
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes ownership of the returned local reference and wraps it, giving null when Java
			// returns null.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Shared by every accessor and method above: it ties the Java class name to this managed
		/// type and caches method IDs under the __id keys. Static readonly, so all instances share
		/// one lookup table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inbox/CTMessageDAO", typeof (CTMessageDAO));
		/// <summary>
		/// Raw JNI handle of the Java class, available to other code in the same assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this to resolve members for calls made through this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle the runtime compares against when choosing between virtual and
		/// nonvirtual dispatch for subclasses.
		/// </summary>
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected CTMessageDAO (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/class[@name='CTMessageDAO']/constructor[@name='CTMessageDAO' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CTMessageDAO () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this constructor is only
			// activating its managed peer. Going on would create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java no-argument constructor.
			const string __id = "()V";
			// Passes the runtime type, so a managed subclass gets an instance of its own Java
			// class instead of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes over the new local reference and makes this instance its owner before anything
			// else runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes the two-step construction after SetHandle, so the peer is registered by the
			// time the Java constructor can call back into managed overrides.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
