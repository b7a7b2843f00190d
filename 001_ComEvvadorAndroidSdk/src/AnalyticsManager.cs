/*
 * Exposes a Java analytics class to C# and lets C# subclasses override its methods. Each Java
 * method is served by three pieces: a public wrapper, a cached delegate getter named in the
 * method's Register attribute, and a static n_ callback. The wrapper turns C# arguments into JNI
 * references, calls the Java method by name and signature through the shared _members table, and
 * then releases those references. The n_ callback runs when Java calls in: it rewraps the raw
 * handles as C# objects and calls the C# virtual method, so a C# override can answer a Java call.
 * The static _members table is shared by every wrapper and by the peer properties at the end of
 * the class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Inapp;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Evvador.Android.Sdk;

/// <summary>
/// Register binds this C# type to the Java class path. DoNotGenerateAcw=true tells the build not to
/// emit a Java callable wrapper for this type, because the Java class it describes already exists
/// on the Java side.
/// </summary>
[Register ("com/evvador/android/sdk/AnalyticsManager", DoNotGenerateAcw=true)]
public class AnalyticsManager : global::Com.Evvador.Android.Sdk.BaseAnalyticsManager {
	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='addMultiValuesForKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.ArrayList']]"
	[Register ("addMultiValuesForKey", "(Ljava/lang/String;Ljava/util/ArrayList;)V", "GetAddMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
	public override unsafe void AddMultiValuesForKey (string? key, global::System.Collections.Generic.IList<string>? values)
	{
		// NewString creates a JNI local reference to a new Java string holding the key. A null key
		// gives IntPtr.Zero, so Java receives null. Local references are a limited per-call
		// resource, which is why every one is deleted in the finally block.
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		// Turns the C# list into a local reference to a Java list that matches the ArrayList
		// parameter. Both handles are made before the try, so the finally block only ever deletes
		// handles that were actually created.
		IntPtr native_values = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (values);
		try {
			// stackalloc puts the argument array on the stack for this call only. Its length, 2,
			// must equal the parameter count in the JNI signature, and the slots must follow the
			// signature's order: key first, then the list.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_key);
			__args [1] = new JniArgumentValue (native_values);
			// The member key is the Java method name, a dot, then the JNI signature. It must match
			// the Java method exactly, or the method lookup through _members fails at run time
			// instead of at build time.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addMultiValuesForKey.(Ljava/lang/String;Ljava/util/ArrayList;)V", this, __args);
		} finally {
			// Running the deletes in finally frees both local references even when the Java method
			// throws and the error surfaces here as a managed exception.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_values);
			// Keeps the caller's list reachable until the Java call has returned, so a collection
			// cannot release any Java peer behind it while Java is still reading native_values.
			global::System.GC.KeepAlive (values);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Holds the delegate for the Java-to-C# callback. It stays null until the handler getter below
	/// first runs, and every later request reuses the same delegate.
	/// </summary>
	static Delegate? cb_addMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_;
#pragma warning restore 0169
	/// <summary>
	/// This is the connector named in the Register attribute. The runtime calls it when it
	/// registers native methods for a C# subclass that overrides AddMultiValuesForKey, which lets
	/// the Java side of that override reach C#.
	/// </summary>
	static Delegate GetAddMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler ()
	{
		// Builds the delegate on first use only. The cast must match the n_ method's parameter
		// list exactly (env, this, then one slot per Java argument); CreateDelegate adds the
		// runtime's handling for calls that cross from native code.
		if (cb_addMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_ == null)
			cb_addMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_);
		return cb_addMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_;
	}

	/// <summary>
	/// Java calls this when the overridden method runs; jnienv is the JNI environment and
	/// native__this is the Java instance. It finds the C# object for that instance, converts both
	/// arguments, and calls the virtual method, so the subclass override runs.
	/// </summary>
	static void n_AddMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_values)
	{
		// DoNotTransfer leaves ownership of the incoming reference with the JVM, which frees it
		// when this native call returns. Taking ownership here would cause the reference to be
		// deleted twice.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
		// The list is wrapped without taking ownership as well. A Java null arrives as null; the !
		// on the next line only silences nullable warnings and performs no check.
		var values = global::Android.Runtime.JavaList<string>.FromJniHandle (native_values, JniHandleOwnership.DoNotTransfer);
		__this.AddMultiValuesForKey (key!, values!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='decrementValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Number']]"
	[Register ("decrementValue", "(Ljava/lang/String;Ljava/lang/Number;)V", "GetDecrementValue_Ljava_lang_String_Ljava_lang_Number_Handler")]
	public override unsafe void DecrementValue (string? key, global::Java.Lang.Number? value)
	{
		// Only the key needs a new local reference. The Number is already a Java object, so its
		// existing Handle is passed and nothing is deleted for it afterwards.
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_key);
			// A null Number is passed as IntPtr.Zero, which Java sees as null. Any other value is
			// cast to Java.Lang.Object only to read its Handle.
			__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("decrementValue.(Ljava/lang/String;Ljava/lang/Number;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			// KeepAlive is needed because only value.Handle is used during the call. Without it,
			// the wrapper could be collected during the call and its Java reference released while
			// Java still uses the number.
			global::System.GC.KeepAlive (value);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached callback delegate for decrementValue, filled on first request by the getter below.
	/// </summary>
	static Delegate? cb_decrementValue_Ljava_lang_String_Ljava_lang_Number_;
#pragma warning restore 0169
	static Delegate GetDecrementValue_Ljava_lang_String_Ljava_lang_Number_Handler ()
	{
		// Uses the same two-reference delegate shape as AddMultiValuesForKey, because both Java
		// methods take two object arguments and return void.
		if (cb_decrementValue_Ljava_lang_String_Ljava_lang_Number_ == null)
			cb_decrementValue_Ljava_lang_String_Ljava_lang_Number_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DecrementValue_Ljava_lang_String_Ljava_lang_Number_);
		return cb_decrementValue_Ljava_lang_String_Ljava_lang_Number_;
	}

	/// <summary>
	/// Callback for decrementValue. It resolves the instance and the key string, then wraps the
	/// Number handle without taking ownership of it.
	/// </summary>
	static void n_DecrementValue_Ljava_lang_String_Ljava_lang_Number_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
		// GetObject returns the existing C# wrapper for the handle or creates a new one. A null
		// handle gives null, which is passed on unchecked.
		var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (native_value, JniHandleOwnership.DoNotTransfer);
		__this.DecrementValue (key!, value!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='fetchFeatureFlags' and count(parameter)=0]"
	[Register ("fetchFeatureFlags", "()V", "GetFetchFeatureFlagsHandler")]
	public override unsafe void FetchFeatureFlags ()
	{
		// fetchFeatureFlags takes no arguments, so null replaces the argument array. No references
		// are created, so no try/finally is needed.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("fetchFeatureFlags.()V", this, null);
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the no-argument fetchFeatureFlags callback.
	/// </summary>
	static Delegate? cb_fetchFeatureFlags;
#pragma warning restore 0169
	static Delegate GetFetchFeatureFlagsHandler ()
	{
		// The delegate shape carries only env and this, because the Java method has no parameters.
		if (cb_fetchFeatureFlags == null)
			cb_fetchFeatureFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FetchFeatureFlags);
		return cb_fetchFeatureFlags;
	}

	static void n_FetchFeatureFlags (IntPtr jnienv, IntPtr native__this)
	{
		// Only the instance needs to be resolved here. The ! relies on the JVM always supplying a
		// live this for an instance method.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.FetchFeatureFlags ();
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='forcePushAppLaunchedEvent' and count(parameter)=0]"
	[Register ("forcePushAppLaunchedEvent", "()V", "GetForcePushAppLaunchedEventHandler")]
	public override unsafe void ForcePushAppLaunchedEvent ()
	{
		// Has the same no-argument shape as PushAppLaunchedEvent, but it targets a different Java
		// method, forcePushAppLaunchedEvent. The two member keys must not be swapped.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("forcePushAppLaunchedEvent.()V", this, null);
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the forcePushAppLaunchedEvent callback.
	/// </summary>
	static Delegate? cb_forcePushAppLaunchedEvent;
#pragma warning restore 0169
	static Delegate GetForcePushAppLaunchedEventHandler ()
	{
		// Built once with the parameterless delegate shape, the same one used for
		// fetchFeatureFlags.
		if (cb_forcePushAppLaunchedEvent == null)
			cb_forcePushAppLaunchedEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ForcePushAppLaunchedEvent);
		return cb_forcePushAppLaunchedEvent;
	}

	static void n_ForcePushAppLaunchedEvent (IntPtr jnienv, IntPtr native__this)
	{
		// Resolves the C# instance and forwards the call, so a subclass override of
		// ForcePushAppLaunchedEvent runs when Java invokes it.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ForcePushAppLaunchedEvent ();
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='incrementValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Number']]"
	[Register ("incrementValue", "(Ljava/lang/String;Ljava/lang/Number;)V", "GetIncrementValue_Ljava_lang_String_Ljava_lang_Number_Handler")]
	public override unsafe void IncrementValue (string? key, global::Java.Lang.Number? value)
	{
		// Mirrors DecrementValue step for step; only the member key differs. A change to one of
		// these two wrappers usually needs the same change in the other.
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_key);
			// Same rule for the Number as in DecrementValue: a null value goes to Java as null,
			// and otherwise the existing handle is passed.
			__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("incrementValue.(Ljava/lang/String;Ljava/lang/Number;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			// Keeps the Number wrapper alive until the Java call is done, since only its handle
			// was passed.
			global::System.GC.KeepAlive (value);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the incrementValue callback.
	/// </summary>
	static Delegate? cb_incrementValue_Ljava_lang_String_Ljava_lang_Number_;
#pragma warning restore 0169
	static Delegate GetIncrementValue_Ljava_lang_String_Ljava_lang_Number_Handler ()
	{
		// Same two-reference delegate shape as decrementValue.
		if (cb_incrementValue_Ljava_lang_String_Ljava_lang_Number_ == null)
			cb_incrementValue_Ljava_lang_String_Ljava_lang_Number_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IncrementValue_Ljava_lang_String_Ljava_lang_Number_);
		return cb_incrementValue_Ljava_lang_String_Ljava_lang_Number_;
	}

	static void n_IncrementValue_Ljava_lang_String_Ljava_lang_Number_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
	{
		// Callback for incrementValue. Both arguments are wrapped without ownership before the
		// virtual call.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
		var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (native_value, JniHandleOwnership.DoNotTransfer);
		__this.IncrementValue (key!, value!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushAppLaunchedEvent' and count(parameter)=0]"
	[Register ("pushAppLaunchedEvent", "()V", "GetPushAppLaunchedEventHandler")]
	public override unsafe void PushAppLaunchedEvent ()
	{
		// No-argument call to pushAppLaunchedEvent; there is nothing to allocate or release.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("pushAppLaunchedEvent.()V", this, null);
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the pushAppLaunchedEvent callback.
	/// </summary>
	static Delegate? cb_pushAppLaunchedEvent;
#pragma warning restore 0169
	static Delegate GetPushAppLaunchedEventHandler ()
	{
		// Built once from n_PushAppLaunchedEvent with the parameterless shape.
		if (cb_pushAppLaunchedEvent == null)
			cb_pushAppLaunchedEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PushAppLaunchedEvent);
		return cb_pushAppLaunchedEvent;
	}

	static void n_PushAppLaunchedEvent (IntPtr jnienv, IntPtr native__this)
	{
		// Forwards the Java call to the C# virtual method on the resolved instance.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.PushAppLaunchedEvent ();
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushDefineVarsEvent' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[Register ("pushDefineVarsEvent", "(Lorg/json/JSONObject;)V", "GetPushDefineVarsEvent_Lorg_json_JSONObject_Handler")]
	public override unsafe void PushDefineVarsEvent (global::Org.Json.JSONObject? data)
	{
		// No local reference is created because the JSONObject already holds a Java handle. The
		// try exists only so that KeepAlive runs after the call, even if the call throws.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null data object is sent to Java as null; otherwise its existing handle goes in
			// the single argument slot.
			__args [0] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushDefineVarsEvent.(Lorg/json/JSONObject;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (data);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the pushDefineVarsEvent callback.
	/// </summary>
	static Delegate? cb_pushDefineVarsEvent_Lorg_json_JSONObject_;
#pragma warning restore 0169
	static Delegate GetPushDefineVarsEvent_Lorg_json_JSONObject_Handler ()
	{
		// The delegate shape has one reference slot after env and this, matching the single
		// JSONObject parameter.
		if (cb_pushDefineVarsEvent_Lorg_json_JSONObject_ == null)
			cb_pushDefineVarsEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushDefineVarsEvent_Lorg_json_JSONObject_);
		return cb_pushDefineVarsEvent_Lorg_json_JSONObject_;
	}

	static void n_PushDefineVarsEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the incoming JSONObject handle without taking ownership; a Java null becomes a C#
		// null.
		var data = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_data, JniHandleOwnership.DoNotTransfer);
		__this.PushDefineVarsEvent (data!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushDisplayUnitClickedEventForID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("pushDisplayUnitClickedEventForID", "(Ljava/lang/String;)V", "GetPushDisplayUnitClickedEventForID_Ljava_lang_String_Handler")]
	public override unsafe void PushDisplayUnitClickedEventForID (string? unitID)
	{
		// A one-string call. No KeepAlive is needed, because a new Java string is built from
		// unitID before the call and the C# string is not used by the call itself.
		IntPtr native_unitID = global::Android.Runtime.JNIEnv.NewString (unitID);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_unitID);
			// One argument slot, which matches the single String in the signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushDisplayUnitClickedEventForID.(Ljava/lang/String;)V", this, __args);
		} finally {
			// Frees the Java string made for unitID, whether or not the call succeeded.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unitID);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the display-unit-clicked callback.
	/// </summary>
	static Delegate? cb_pushDisplayUnitClickedEventForID_Ljava_lang_String_;
#pragma warning restore 0169
	static Delegate GetPushDisplayUnitClickedEventForID_Ljava_lang_String_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_pushDisplayUnitClickedEventForID_Ljava_lang_String_ == null)
			cb_pushDisplayUnitClickedEventForID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushDisplayUnitClickedEventForID_Ljava_lang_String_);
		return cb_pushDisplayUnitClickedEventForID_Ljava_lang_String_;
	}

	static void n_PushDisplayUnitClickedEventForID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unitID)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the Java string into a C# string. The reference stays owned by the JVM, so it is
		// not deleted here.
		var unitID = global::Android.Runtime.JNIEnv.GetString (native_unitID, JniHandleOwnership.DoNotTransfer);
		__this.PushDisplayUnitClickedEventForID (unitID!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushDisplayUnitViewedEventForID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("pushDisplayUnitViewedEventForID", "(Ljava/lang/String;)V", "GetPushDisplayUnitViewedEventForID_Ljava_lang_String_Handler")]
	public override unsafe void PushDisplayUnitViewedEventForID (string? unitID)
	{
		// Same shape as PushDisplayUnitClickedEventForID; only the Java method name in the member
		// key differs.
		IntPtr native_unitID = global::Android.Runtime.JNIEnv.NewString (unitID);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_unitID);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushDisplayUnitViewedEventForID.(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unitID);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the display-unit-viewed callback.
	/// </summary>
	static Delegate? cb_pushDisplayUnitViewedEventForID_Ljava_lang_String_;
#pragma warning restore 0169
	static Delegate GetPushDisplayUnitViewedEventForID_Ljava_lang_String_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_pushDisplayUnitViewedEventForID_Ljava_lang_String_ == null)
			cb_pushDisplayUnitViewedEventForID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushDisplayUnitViewedEventForID_Ljava_lang_String_);
		return cb_pushDisplayUnitViewedEventForID_Ljava_lang_String_;
	}

	static void n_PushDisplayUnitViewedEventForID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unitID)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A null Java string arrives as a null unitID and is passed on as is.
		var unitID = global::Android.Runtime.JNIEnv.GetString (native_unitID, JniHandleOwnership.DoNotTransfer);
		__this.PushDisplayUnitViewedEventForID (unitID!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[Register ("pushError", "(Ljava/lang/String;I)V", "GetPushError_Ljava_lang_String_IHandler")]
	public override unsafe void PushError (string? errorMessage, int errorCode)
	{
		IntPtr native_errorMessage = global::Android.Runtime.JNIEnv.NewString (errorMessage);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_errorMessage);
			// errorCode is an int primitive, so it goes into the slot by value with no handle.
			__args [1] = new JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushError.(Ljava/lang/String;I)V", this, __args);
		} finally {
			// Only the message's local reference exists to free; the int needs no cleanup.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorMessage);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the pushError callback.
	/// </summary>
	static Delegate? cb_pushError_Ljava_lang_String_I;
#pragma warning restore 0169
	static Delegate GetPushError_Ljava_lang_String_IHandler ()
	{
		// In this delegate shape the last slot is an int rather than a reference, so it must match
		// the n_ method's int errorCode parameter.
		if (cb_pushError_Ljava_lang_String_I == null)
			cb_pushError_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_PushError_Ljava_lang_String_I);
		return cb_pushError_Ljava_lang_String_I;
	}

	static void n_PushError_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_errorMessage, int errorCode)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// errorCode needs no conversion; only the message handle is read into a C# string.
		var errorMessage = global::Android.Runtime.JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
		__this.PushError (errorMessage!, errorCode);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
	[Register ("pushEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetPushEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
	public override unsafe void PushEvent (string? eventName, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? eventActions)
	{
		// The event name becomes a Java string. The dictionary becomes a local reference to a Java
		// Map, as the Map parameter requires.
		IntPtr native_eventName = global::Android.Runtime.JNIEnv.NewString (eventName);
		// Both handles are created before the try, so the finally block deletes exactly the
		// references that exist.
		IntPtr native_eventActions = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (eventActions);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_eventName);
			__args [1] = new JniArgumentValue (native_eventActions);
			// The slot order must follow the signature: the event name first, then the map.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushEvent.(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventName);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventActions);
			// Keeps the caller's dictionary reachable until Java has finished reading the map
			// handle.
			global::System.GC.KeepAlive (eventActions);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the pushEvent callback.
	/// </summary>
	static Delegate? cb_pushEvent_Ljava_lang_String_Ljava_util_Map_;
#pragma warning restore 0169
	static Delegate GetPushEvent_Ljava_lang_String_Ljava_util_Map_Handler ()
	{
		// Built once with the two-reference delegate shape.
		if (cb_pushEvent_Ljava_lang_String_Ljava_util_Map_ == null)
			cb_pushEvent_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PushEvent_Ljava_lang_String_Ljava_util_Map_);
		return cb_pushEvent_Ljava_lang_String_Ljava_util_Map_;
	}

	static void n_PushEvent_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventName, IntPtr native_eventActions)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var eventName = global::Android.Runtime.JNIEnv.GetString (native_eventName, JniHandleOwnership.DoNotTransfer);
		// Wraps the incoming Java Map as a C# dictionary without taking ownership; a Java null
		// becomes null.
		var eventActions = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_eventActions, JniHandleOwnership.DoNotTransfer);
		__this.PushEvent (eventName!, eventActions!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushInAppNotificationStateEvent' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='com.evvador.android.sdk.inapp.CTInAppNotification'] and parameter[3][@type='android.os.Bundle']]"
	[Register ("pushInAppNotificationStateEvent", "(ZLcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetPushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler")]
	public override unsafe void PushInAppNotificationStateEvent (bool clicked, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? data, global::Android.OS.Bundle? customData)
	{
		// Three argument slots in signature order: a boolean (Z), then the notification handle,
		// then the Bundle handle. Each object argument may be null.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// clicked is a primitive and goes in by value as a JNI boolean; no reference is made
			// for it.
			__args [0] = new JniArgumentValue (clicked);
			__args [1] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			__args [2] = new JniArgumentValue (customData == null ? IntPtr.Zero : ((global::Java.Lang.Object) customData).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushInAppNotificationStateEvent.(ZLcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", this, __args);
		} finally {
			// Both object wrappers are kept alive, because only their handles were passed to Java.
			global::System.GC.KeepAlive (data);
			global::System.GC.KeepAlive (customData);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the in-app notification state callback.
	/// </summary>
	static Delegate? cb_pushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
#pragma warning restore 0169
	static Delegate GetPushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler ()
	{
		// The delegate shape has a bool slot and then two reference slots, matching the n_
		// parameter list.
		if (cb_pushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ == null)
			cb_pushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_PushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_);
		return cb_pushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_;
	}

	static void n_PushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, bool clicked, IntPtr native_data, IntPtr native_customData)
	{
		// The bool arrives already converted; only the instance and the two object handles need
		// wrapping.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var data = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (native_data, JniHandleOwnership.DoNotTransfer);
		var customData = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_customData, JniHandleOwnership.DoNotTransfer);
		// Passes the arguments to the virtual method in Java order, so an override sees exactly
		// what Java sent.
		__this.PushInAppNotificationStateEvent (clicked, data!, customData!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushInstallReferrer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("pushInstallReferrer", "(Ljava/lang/String;)V", "GetPushInstallReferrer_Ljava_lang_String_Handler")]
	public override unsafe void PushInstallReferrer (string? url)
	{
		// This overload takes one string. Java has two pushInstallReferrer overloads that differ
		// only in signature, so this member key must keep the single-String signature.
		IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_url);
			// The member key includes the single-String signature, which selects this overload
			// rather than the three-string one.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushInstallReferrer.(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// This overload has its own cached delegate, because its n_ method differs from the
	/// three-string one.
	/// </summary>
	static Delegate? cb_pushInstallReferrer_Ljava_lang_String_;
#pragma warning restore 0169
	static Delegate GetPushInstallReferrer_Ljava_lang_String_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_pushInstallReferrer_Ljava_lang_String_ == null)
			cb_pushInstallReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushInstallReferrer_Ljava_lang_String_);
		return cb_pushInstallReferrer_Ljava_lang_String_;
	}

	static void n_PushInstallReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the incoming url handle to a C# string without taking ownership.
		var url = global::Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
		__this.PushInstallReferrer (url!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushInstallReferrer' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[Register ("pushInstallReferrer", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetPushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
	public override unsafe void PushInstallReferrer (string? source, string? medium, string? campaign)
	{
		// Each of the three strings gets its own local reference, and all three are deleted in the
		// finally block.
		IntPtr native_source = global::Android.Runtime.JNIEnv.NewString (source);
		IntPtr native_medium = global::Android.Runtime.JNIEnv.NewString (medium);
		IntPtr native_campaign = global::Android.Runtime.JNIEnv.NewString (campaign);
		try {
			// The slots must stay in the order source, medium, campaign; swapping them would send
			// values to the wrong Java parameters without any error.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_source);
			__args [1] = new JniArgumentValue (native_medium);
			__args [2] = new JniArgumentValue (native_campaign);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushInstallReferrer.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_medium);
			// Deletes the third local reference; all three are freed even if the Java call throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaign);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the three-string overload, kept apart from the one-string overload's
	/// cache.
	/// </summary>
	static Delegate? cb_pushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning restore 0169
	static Delegate GetPushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		// The delegate shape has three reference slots, one for each String argument.
		if (cb_pushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
			cb_pushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_PushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
		return cb_pushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
	}

	static void n_PushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_medium, IntPtr native_campaign)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var source = global::Android.Runtime.JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
		var medium = global::Android.Runtime.JNIEnv.GetString (native_medium, JniHandleOwnership.DoNotTransfer);
		// The three strings are read in signature order and passed in the same order to the
		// override.
		var campaign = global::Android.Runtime.JNIEnv.GetString (native_campaign, JniHandleOwnership.DoNotTransfer);
		__this.PushInstallReferrer (source!, medium!, campaign!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushNotificationClickedEvent' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
	[Register ("pushNotificationClickedEvent", "(Landroid/os/Bundle;)V", "GetPushNotificationClickedEvent_Landroid_os_Bundle_Handler")]
	public override unsafe void PushNotificationClickedEvent (global::Android.OS.Bundle? extras)
	{
		// A single Bundle argument whose existing handle is passed directly; the try only
		// guarantees that KeepAlive runs.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Bundle reaches Java as null.
			__args [0] = new JniArgumentValue (extras == null ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushNotificationClickedEvent.(Landroid/os/Bundle;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (extras);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the notification-clicked callback.
	/// </summary>
	static Delegate? cb_pushNotificationClickedEvent_Landroid_os_Bundle_;
#pragma warning restore 0169
	static Delegate GetPushNotificationClickedEvent_Landroid_os_Bundle_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_pushNotificationClickedEvent_Landroid_os_Bundle_ == null)
			cb_pushNotificationClickedEvent_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushNotificationClickedEvent_Landroid_os_Bundle_);
		return cb_pushNotificationClickedEvent_Landroid_os_Bundle_;
	}

	static void n_PushNotificationClickedEvent_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extras)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the incoming Bundle handle without ownership before the virtual call.
		var extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer);
		__this.PushNotificationClickedEvent (extras!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushNotificationViewedEvent' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
	[Register ("pushNotificationViewedEvent", "(Landroid/os/Bundle;)V", "GetPushNotificationViewedEvent_Landroid_os_Bundle_Handler")]
	public override unsafe void PushNotificationViewedEvent (global::Android.OS.Bundle? extras)
	{
		// Same pattern as PushNotificationClickedEvent; only the Java method name differs.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (extras == null ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushNotificationViewedEvent.(Landroid/os/Bundle;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (extras);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the notification-viewed callback.
	/// </summary>
	static Delegate? cb_pushNotificationViewedEvent_Landroid_os_Bundle_;
#pragma warning restore 0169
	static Delegate GetPushNotificationViewedEvent_Landroid_os_Bundle_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_pushNotificationViewedEvent_Landroid_os_Bundle_ == null)
			cb_pushNotificationViewedEvent_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushNotificationViewedEvent_Landroid_os_Bundle_);
		return cb_pushNotificationViewedEvent_Landroid_os_Bundle_;
	}

	static void n_PushNotificationViewedEvent_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extras)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A null Bundle from Java is passed to the override as null.
		var extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer);
		__this.PushNotificationViewedEvent (extras!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='pushProfile' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
	[Register ("pushProfile", "(Ljava/util/Map;)V", "GetPushProfile_Ljava_util_Map_Handler")]
	public override unsafe void PushProfile (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? profile)
	{
		// Turns the profile dictionary into a local reference to a Java Map, which is deleted in
		// finally.
		IntPtr native_profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (profile);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_profile);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pushProfile.(Ljava/util/Map;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_profile);
			// Keeps the caller's dictionary reachable until Java has returned from pushProfile.
			global::System.GC.KeepAlive (profile);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the pushProfile callback.
	/// </summary>
	static Delegate? cb_pushProfile_Ljava_util_Map_;
#pragma warning restore 0169
	static Delegate GetPushProfile_Ljava_util_Map_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_pushProfile_Ljava_util_Map_ == null)
			cb_pushProfile_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PushProfile_Ljava_util_Map_);
		return cb_pushProfile_Ljava_util_Map_;
	}

	static void n_PushProfile_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_profile)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the Java Map as a C# dictionary without taking ownership.
		var profile = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_profile, JniHandleOwnership.DoNotTransfer);
		__this.PushProfile (profile!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='removeMultiValuesForKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.ArrayList']]"
	[Register ("removeMultiValuesForKey", "(Ljava/lang/String;Ljava/util/ArrayList;)V", "GetRemoveMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
	public override unsafe void RemoveMultiValuesForKey (string? key, global::System.Collections.Generic.IList<string>? values)
	{
		// Mirrors AddMultiValuesForKey, with the same two local references and cleanup; only the
		// Java method name differs.
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		IntPtr native_values = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (values);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_key);
			__args [1] = new JniArgumentValue (native_values);
			// The member key names removeMultiValuesForKey with the ArrayList signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeMultiValuesForKey.(Ljava/lang/String;Ljava/util/ArrayList;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_values);
			global::System.GC.KeepAlive (values);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the removeMultiValuesForKey callback.
	/// </summary>
	static Delegate? cb_removeMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_;
#pragma warning restore 0169
	static Delegate GetRemoveMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler ()
	{
		// Built once with the two-reference delegate shape.
		if (cb_removeMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_ == null)
			cb_removeMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_);
		return cb_removeMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_;
	}

	static void n_RemoveMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_values)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
		// The list is wrapped without ownership; a Java null becomes null.
		var values = global::Android.Runtime.JavaList<string>.FromJniHandle (native_values, JniHandleOwnership.DoNotTransfer);
		__this.RemoveMultiValuesForKey (key!, values!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='removeValueForKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("removeValueForKey", "(Ljava/lang/String;)V", "GetRemoveValueForKey_Ljava_lang_String_Handler")]
	public override unsafe void RemoveValueForKey (string? key)
	{
		// A single string argument; its local reference is freed in finally.
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_key);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeValueForKey.(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the removeValueForKey callback.
	/// </summary>
	static Delegate? cb_removeValueForKey_Ljava_lang_String_;
#pragma warning restore 0169
	static Delegate GetRemoveValueForKey_Ljava_lang_String_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_removeValueForKey_Ljava_lang_String_ == null)
			cb_removeValueForKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveValueForKey_Ljava_lang_String_);
		return cb_removeValueForKey_Ljava_lang_String_;
	}

	static void n_RemoveValueForKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the key handle to a C# string before calling the override.
		var key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
		__this.RemoveValueForKey (key!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='sendDataEvent' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[Register ("sendDataEvent", "(Lorg/json/JSONObject;)V", "GetSendDataEvent_Lorg_json_JSONObject_Handler")]
	public override unsafe void SendDataEvent (global::Org.Json.JSONObject? e)
	{
		// Passes the JSONObject's existing handle; no local reference is created, so only
		// KeepAlive is needed afterwards.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("sendDataEvent.(Lorg/json/JSONObject;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (e);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the sendDataEvent callback.
	/// </summary>
	static Delegate? cb_sendDataEvent_Lorg_json_JSONObject_;
#pragma warning restore 0169
	static Delegate GetSendDataEvent_Lorg_json_JSONObject_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_sendDataEvent_Lorg_json_JSONObject_ == null)
			cb_sendDataEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendDataEvent_Lorg_json_JSONObject_);
		return cb_sendDataEvent_Lorg_json_JSONObject_;
	}

	static void n_SendDataEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the incoming JSONObject handle without ownership; a Java null becomes null.
		var e = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_e, JniHandleOwnership.DoNotTransfer);
		__this.SendDataEvent (e!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='sendFetchEvent' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[Register ("sendFetchEvent", "(Lorg/json/JSONObject;)V", "GetSendFetchEvent_Lorg_json_JSONObject_Handler")]
	public override unsafe void SendFetchEvent (global::Org.Json.JSONObject? eventObject)
	{
		// Same JSONObject pattern as SendDataEvent, aimed at sendFetchEvent.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (eventObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) eventObject).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("sendFetchEvent.(Lorg/json/JSONObject;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (eventObject);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the sendFetchEvent callback.
	/// </summary>
	static Delegate? cb_sendFetchEvent_Lorg_json_JSONObject_;
#pragma warning restore 0169
	static Delegate GetSendFetchEvent_Lorg_json_JSONObject_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_sendFetchEvent_Lorg_json_JSONObject_ == null)
			cb_sendFetchEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendFetchEvent_Lorg_json_JSONObject_);
		return cb_sendFetchEvent_Lorg_json_JSONObject_;
	}

	static void n_SendFetchEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventObject)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the event object without taking ownership before the virtual call.
		var eventObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_eventObject, JniHandleOwnership.DoNotTransfer);
		__this.SendFetchEvent (eventObject!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='sendPingEvent' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[Register ("sendPingEvent", "(Lorg/json/JSONObject;)V", "GetSendPingEvent_Lorg_json_JSONObject_Handler")]
	public virtual unsafe void SendPingEvent (global::Org.Json.JSONObject? eventObject)
	{
		// Declared virtual rather than override, so the overridable slot for this method starts in
		// this class. Its body follows the same JSONObject pattern as SendFetchEvent.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (eventObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) eventObject).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("sendPingEvent.(Lorg/json/JSONObject;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (eventObject);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the sendPingEvent callback.
	/// </summary>
	static Delegate? cb_sendPingEvent_Lorg_json_JSONObject_;
#pragma warning restore 0169
	static Delegate GetSendPingEvent_Lorg_json_JSONObject_Handler ()
	{
		// Built once with the one-reference delegate shape.
		if (cb_sendPingEvent_Lorg_json_JSONObject_ == null)
			cb_sendPingEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendPingEvent_Lorg_json_JSONObject_);
		return cb_sendPingEvent_Lorg_json_JSONObject_;
	}

	static void n_SendPingEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventObject)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A null event object from Java is passed to the override as null.
		var eventObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_eventObject, JniHandleOwnership.DoNotTransfer);
		__this.SendPingEvent (eventObject!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='AnalyticsManager']/method[@name='wrapImageInterstitialContent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("wrapImageInterstitialContent", "(Ljava/lang/String;)Ljava/lang/String;", "GetWrapImageInterstitialContent_Ljava_lang_String_Handler")]
	public virtual unsafe string? WrapImageInterstitialContent (string? content)
	{
		// The only wrapper in this class that returns a value. content becomes a local reference
		// that is freed in finally, after the result has been read.
		IntPtr native_content = global::Android.Runtime.JNIEnv.NewString (content);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_content);
			// InvokeVirtualObjectMethod returns a reference to the Java string that the method
			// returned.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("wrapImageInterstitialContent.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
			// TransferLocalRef makes GetString delete the returned local reference after reading
			// it. A Java null result comes back as a null C# string.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Frees the argument's local reference. The return statement above has already read
			// the result before this runs.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_content);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the wrapImageInterstitialContent callback.
	/// </summary>
	static Delegate? cb_wrapImageInterstitialContent_Ljava_lang_String_;
#pragma warning restore 0169
	static Delegate GetWrapImageInterstitialContent_Ljava_lang_String_Handler ()
	{
		// This delegate shape ends in a reference return instead of void, because the n_ method
		// hands a string handle back to Java.
		if (cb_wrapImageInterstitialContent_Ljava_lang_String_ == null)
			cb_wrapImageInterstitialContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WrapImageInterstitialContent_Ljava_lang_String_);
		return cb_wrapImageInterstitialContent_Ljava_lang_String_;
	}

	static IntPtr n_WrapImageInterstitialContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.AnalyticsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the incoming content string without taking ownership of its reference.
		var content = global::Android.Runtime.JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
		var __result = __this.WrapImageInterstitialContent (content!);
		// NewString creates a local reference that is returned to Java, and the JVM frees it when
		// this native call ends. A null result gives IntPtr.Zero, which Java sees as null.
		return global::Android.Runtime.JNIEnv.NewString (__result);
	}

	/// <summary>
	/// The JNI class handle of the bound Java class, read from _members; it is internal, so other
	/// code in this assembly can use it.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// One table per type that pairs the Java class path with the managed type. Every wrapper
	/// resolves its Java method through it, so the path here must match the Register attribute on
	/// the class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/AnalyticsManager", typeof (AnalyticsManager));

	/// <summary>
	/// Returns the same table so that code in the base type resolves members against this Java
	/// class rather than its own.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, this marks the class the binding describes, so the runtime can
	/// tell when an instance is a C# subclass of it.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// The managed type paired with the Java class in _members.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to wrap an existing Java instance from a raw reference; transfer says
	/// whether this object takes ownership of javaReference.
	/// </summary>
	protected AnalyticsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
