/*
 * Lets managed code call the abstract Java class com/evvador/android/sdk/BaseAnalyticsManager by
 * wrapping an existing Java instance of it. Each override turns its managed arguments into JNI
 * values in one of three ways. Strings become new local Java strings, lists and dictionaries
 * become local Java collection references, and Java-backed objects pass their existing handle. The
 * override then packs these values into a stack array and dispatches through the shared static
 * _members by Java method name and JNI signature. Finally blocks delete any local references the
 * method created and keep managed arguments reachable until Java returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Com.Evvador.Android.Sdk {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper class is produced for this type, so it
	/// binds to the existing Java class named here instead of defining a new one.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/BaseAnalyticsManager", DoNotGenerateAcw=true)]
	internal class BaseAnalyticsManagerInvoker : BaseAnalyticsManager {
		/// <summary>
		/// Shared by all instances and calls. It resolves method IDs on the named Java class and
		/// caches them, and it records this invoker as the managed peer type returned by
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/BaseAnalyticsManager", typeof (BaseAnalyticsManagerInvoker));
		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the base class how to
		/// treat the incoming reference, for example whether it takes over and releases a local
		/// reference.
		/// </summary>
		public BaseAnalyticsManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// Maps this override to Java addMultiValuesForKey(String, ArrayList) returning void. The
		/// name and signature must match the Java method exactly.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("addMultiValuesForKey", "(Ljava/lang/String;Ljava/util/ArrayList;)V", "GetAddMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
		public override unsafe void AddMultiValuesForKey (string? p0, System.Collections.Generic.IList<string>? p1)
		{
			// A null p0 yields IntPtr.Zero, which Java receives as null. Any non-null result is a
			// new local reference that this method must delete.
			var native_p0 = JNIEnv.NewString (p0);
			// Yields a local reference to a Java list holding the items of p1, or IntPtr.Zero when
			// p1 is null. The reference is owned here and deleted in the finally block.
			var native_p1 = JavaList<string>.ToLocalJniHandle (p1);
			try {
				// The stack array lives only for this call, and its length of 2 matches the two
				// parameters in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Makes a virtual call on the wrapped Java object. The key is the Java name, a
				// dot, then the signature, and it must match the Java class exactly or method
				// lookup fails at run time.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addMultiValuesForKey.(Ljava/lang/String;Ljava/util/ArrayList;)V", this, __args);
			} finally {
				// Deleting in finally keeps local references from piling up in the JNI local
				// reference table, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed list reachable until the Java call has returned and its
				// converted reference has been released.
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("decrementValue", "(Ljava/lang/String;Ljava/lang/Number;)V", "GetDecrementValue_Ljava_lang_String_Ljava_lang_Number_Handler")]
		public override unsafe void DecrementValue (string? p0, global::Java.Lang.Number? p1)
		{
			// Only the string needs a new JNI reference. The Number argument reuses its existing
			// handle below.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// A Java-backed Number is passed by its existing handle, so nothing extra is
				// created or deleted; null becomes IntPtr.Zero, which Java sees as null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("decrementValue.(Ljava/lang/String;Ljava/lang/Number;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the wrapper around p1 alive so its handle stays valid while Java uses it.
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("fetchFeatureFlags", "()V", "GetFetchFeatureFlagsHandler")]
		public override unsafe void FetchFeatureFlags ()
		{
			// The Java method takes no parameters, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("fetchFeatureFlags.()V", this, null);
		}
		[global::Android.Runtime.RegisterAttribute ("forcePushAppLaunchedEvent", "()V", "GetForcePushAppLaunchedEventHandler")]
		public override unsafe void ForcePushAppLaunchedEvent ()
		{
			// Same no-argument dispatch as FetchFeatureFlags, aimed at a different Java method.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("forcePushAppLaunchedEvent.()V", this, null);
		}
		[global::Android.Runtime.RegisterAttribute ("incrementValue", "(Ljava/lang/String;Ljava/lang/Number;)V", "GetIncrementValue_Ljava_lang_String_Ljava_lang_Number_Handler")]
		public override unsafe void IncrementValue (string? p0, global::Java.Lang.Number? p1)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Same marshaling as DecrementValue; only the Java method name differs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("incrementValue.(Ljava/lang/String;Ljava/lang/Number;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushAppLaunchedEvent", "()V", "GetPushAppLaunchedEventHandler")]
		public override unsafe void PushAppLaunchedEvent ()
		{
			// No arguments, so no references are created or released.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("pushAppLaunchedEvent.()V", this, null);
		}
		[global::Android.Runtime.RegisterAttribute ("pushDefineVarsEvent", "(Lorg/json/JSONObject;)V", "GetPushDefineVarsEvent_Lorg_json_JSONObject_Handler")]
		public override unsafe void PushDefineVarsEvent (global::Org.Json.JSONObject? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The JSONObject is passed by its existing handle, so the finally block only needs
				// KeepAlive and deletes nothing.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushDefineVarsEvent.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushDisplayUnitClickedEventForID", "(Ljava/lang/String;)V", "GetPushDisplayUnitClickedEventForID_Ljava_lang_String_Handler")]
		public override unsafe void PushDisplayUnitClickedEventForID (string? p0)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The finally block has no KeepAlive because p0 was copied into a separate Java
				// string, so the managed string is not touched during the call.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushDisplayUnitClickedEventForID.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushDisplayUnitViewedEventForID", "(Ljava/lang/String;)V", "GetPushDisplayUnitViewedEventForID_Ljava_lang_String_Handler")]
		public override unsafe void PushDisplayUnitViewedEventForID (string? p0)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Same shape as PushDisplayUnitClickedEventForID, sent to the viewed-event Java
				// method.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushDisplayUnitViewedEventForID.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushError", "(Ljava/lang/String;I)V", "GetPushError_Ljava_lang_String_IHandler")]
		public override unsafe void PushError (string? p0, int p1)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushError.(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetPushEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public override unsafe void PushEvent (string? p0, System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p1)
		{
			var native_p0 = JNIEnv.NewString (p0);
			// Yields a local reference to a Java Map built from p1's entries, or IntPtr.Zero for
			// null. Each value is a Java.Lang.Object, so each entry maps onto a Java object.
			var native_p1 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushEvent.(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The key string and the map are separate local references, and both must be
				// deleted.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushInAppNotificationStateEvent", "(ZLcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetPushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler")]
		public override unsafe void PushInAppNotificationStateEvent (bool p0, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p1, global::Android.OS.Bundle? p2)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The bool goes by value as a JNI boolean, matching the leading Z in the
				// signature.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Bundle and the in-app notification object both pass existing handles, so the
				// finally block only keeps them alive.
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushInAppNotificationStateEvent.(ZLcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", this, __args);
			} finally {
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushInstallReferrer", "(Ljava/lang/String;)V", "GetPushInstallReferrer_Ljava_lang_String_Handler")]
		public override unsafe void PushInstallReferrer (string? p0)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// A single-string overload. The one-parameter signature is what tells it apart
				// from the three-string pushInstallReferrer below.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushInstallReferrer.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Same Java method name as the overload above but a different signature, so it resolves to
		/// a separate method. Each of the three strings becomes its own local reference.
		/// </summary>
		[global::Android.Runtime.Register ("pushInstallReferrer", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetPushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void PushInstallReferrer (string? p0, string? p1, string? p2)
		{
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushInstallReferrer.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// All three string references are released in order; any of them may be
				// IntPtr.Zero when its argument was null.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushNotificationClickedEvent", "(Landroid/os/Bundle;)V", "GetPushNotificationClickedEvent_Landroid_os_Bundle_Handler")]
		public override unsafe void PushNotificationClickedEvent (global::Android.OS.Bundle? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatches the click variant; the Bundle is passed by handle with no new
				// reference.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushNotificationClickedEvent.(Landroid/os/Bundle;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushNotificationViewedEvent", "(Landroid/os/Bundle;)V", "GetPushNotificationViewedEvent_Landroid_os_Bundle_Handler")]
		public override unsafe void PushNotificationViewedEvent (global::Android.OS.Bundle? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same pattern as PushNotificationClickedEvent, aimed at the viewed-event Java
				// method.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushNotificationViewedEvent.(Landroid/os/Bundle;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("pushProfile", "(Ljava/util/Map;)V", "GetPushProfile_Ljava_util_Map_Handler")]
		public override unsafe void PushProfile (System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0)
		{
			// Java receives a Map built from p0's entries, or null if p0 is null. The local
			// reference is released after the call.
			var native_p0 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("pushProfile.(Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Mirrors AddMultiValuesForKey; only the Java target method differs.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("removeMultiValuesForKey", "(Ljava/lang/String;Ljava/util/ArrayList;)V", "GetRemoveMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
		public override unsafe void RemoveMultiValuesForKey (string? p0, System.Collections.Generic.IList<string>? p1)
		{
			var native_p0 = JNIEnv.NewString (p0);
			// Converted exactly as in AddMultiValuesForKey, so the same ownership and deletion
			// rules apply.
			var native_p1 = JavaList<string>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeMultiValuesForKey.(Ljava/lang/String;Ljava/util/ArrayList;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("removeValueForKey", "(Ljava/lang/String;)V", "GetRemoveValueForKey_Ljava_lang_String_Handler")]
		public override unsafe void RemoveValueForKey (string? p0)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// A single local string reference, released in finally.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeValueForKey.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("sendDataEvent", "(Lorg/json/JSONObject;)V", "GetSendDataEvent_Lorg_json_JSONObject_Handler")]
		public override unsafe void SendDataEvent (global::Org.Json.JSONObject? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// JSONObject passed by handle; nothing to delete, only kept alive.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("sendDataEvent.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		[global::Android.Runtime.RegisterAttribute ("sendFetchEvent", "(Lorg/json/JSONObject;)V", "GetSendFetchEvent_Lorg_json_JSONObject_Handler")]
		public override unsafe void SendFetchEvent (global::Org.Json.JSONObject? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same as SendDataEvent, sent to the fetch-event Java method.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("sendFetchEvent.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Hidden from debugger and editor listings because it exists for the binding machinery
		/// rather than for callers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared _members so base-class members dispatch against the same Java
			// class and cached method IDs as this type's overrides.
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed peer type recorded in _members, which is
			// BaseAnalyticsManagerInvoker. The base Java object wrapper uses this type when
			// choosing how to dispatch.
			get { return _members.ManagedPeerType; }
		}
	}
}
