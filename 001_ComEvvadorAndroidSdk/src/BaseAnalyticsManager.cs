/*
 * Declares the managed face of an abstract Java class whose methods record analytics: events,
 * profile updates, counters, multi-value keys, notification and display-unit interactions, install
 * referrers, errors and fetch requests. Every method is abstract and has a Register attribute that
 * names the Java method, its JNI signature and a connector handler; the runtime uses these three
 * to route calls between Java and managed code. The only constructor takes an existing Java
 * handle, so instances wrap Java objects and are not built from scratch here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	/// <summary>
	/// Abstract Java base of the analytics manager; BaseAnalyticsManagerInvoker wraps Java instances of it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk']/class[@name='BaseAnalyticsManager']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/BaseAnalyticsManager", DoNotGenerateAcw=true)]
	public abstract partial class BaseAnalyticsManager : global::Java.Lang.Object {
		/// <summary>
		/// Peer table shared by every member of this wrapper. It is keyed by the Java class name,
		/// which must match the Java side exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/BaseAnalyticsManager", typeof (BaseAnalyticsManager));

		/// <summary>
		/// Raw JNI class handle, resolved through _members, for other binding code that needs the
		/// class itself.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper stands for. Calls made from managed subclasses can then be told apart from
		/// calls on the bound type.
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
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected BaseAnalyticsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java receives a java.util.ArrayList, so the managed list of strings is marshalled into
		/// one; a null list is allowed by the nullable type.
		/// </summary>
		[Register ("addMultiValuesForKey", "(Ljava/lang/String;Ljava/util/ArrayList;)V", "GetAddMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
		public abstract void AddMultiValuesForKey (string? p0, System.Collections.Generic.IList<string>? p1);

		/// <summary>
		/// The amount is a java.lang.Number, so callers pass a Java number wrapper such as
		/// Java.Lang.Integer or Java.Lang.Double, not a C# primitive.
		/// </summary>
		[Register ("decrementValue", "(Ljava/lang/String;Ljava/lang/Number;)V", "GetDecrementValue_Ljava_lang_String_Ljava_lang_Number_Handler")]
		public abstract void DecrementValue (string? p0, global::Java.Lang.Number? p1);

		[Register ("fetchFeatureFlags", "()V", "GetFetchFeatureFlagsHandler")]
		public abstract void FetchFeatureFlags ();

		[Register ("forcePushAppLaunchedEvent", "()V", "GetForcePushAppLaunchedEventHandler")]
		public abstract void ForcePushAppLaunchedEvent ();

		/// <summary>
		/// Takes the same String and Number pair as DecrementValue, so the same wrapping rule
		/// applies to the amount.
		/// </summary>
		[Register ("incrementValue", "(Ljava/lang/String;Ljava/lang/Number;)V", "GetIncrementValue_Ljava_lang_String_Ljava_lang_Number_Handler")]
		public abstract void IncrementValue (string? p0, global::Java.Lang.Number? p1);

		[Register ("pushAppLaunchedEvent", "()V", "GetPushAppLaunchedEventHandler")]
		public abstract void PushAppLaunchedEvent ();

		/// <summary>
		/// Takes an org.json JSONObject, which the caller must build on the Java side of the
		/// binding.
		/// </summary>
		[Register ("pushDefineVarsEvent", "(Lorg/json/JSONObject;)V", "GetPushDefineVarsEvent_Lorg_json_JSONObject_Handler")]
		public abstract void PushDefineVarsEvent (global::Org.Json.JSONObject? p0);

		[Register ("pushDisplayUnitClickedEventForID", "(Ljava/lang/String;)V", "GetPushDisplayUnitClickedEventForID_Ljava_lang_String_Handler")]
		public abstract void PushDisplayUnitClickedEventForID (string? p0);

		[Register ("pushDisplayUnitViewedEventForID", "(Ljava/lang/String;)V", "GetPushDisplayUnitViewedEventForID_Ljava_lang_String_Handler")]
		public abstract void PushDisplayUnitViewedEventForID (string? p0);

		[Register ("pushError", "(Ljava/lang/String;I)V", "GetPushError_Ljava_lang_String_IHandler")]
		public abstract void PushError (string? p0, int p1);

		/// <summary>
		/// The properties become a java.util.Map, and its values must already be Java objects, so
		/// C# values need wrapping (for example in Java.Lang.Integer) before they go into the
		/// dictionary.
		/// </summary>
		[Register ("pushEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetPushEvent_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void PushEvent (string? p0, System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p1);

		/// <summary>
		/// The leading Z in the signature is a Java boolean and is carried by p0; the notification
		/// and Bundle may be null.
		/// </summary>
		[Register ("pushInAppNotificationStateEvent", "(ZLcom/evvador/android/sdk/inapp/CTInAppNotification;Landroid/os/Bundle;)V", "GetPushInAppNotificationStateEvent_ZLcom_evvador_android_sdk_inapp_CTInAppNotification_Landroid_os_Bundle_Handler")]
		public abstract void PushInAppNotificationStateEvent (bool p0, global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification? p1, global::Android.OS.Bundle? p2);

		/// <summary>
		/// This overload and the next share a Java name and differ only in signature: one String
		/// here, three Strings below.
		/// </summary>
		[Register ("pushInstallReferrer", "(Ljava/lang/String;)V", "GetPushInstallReferrer_Ljava_lang_String_Handler")]
		public abstract void PushInstallReferrer (string? p0);

		[Register ("pushInstallReferrer", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetPushInstallReferrer_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void PushInstallReferrer (string? p0, string? p1, string? p2);

		[Register ("pushNotificationClickedEvent", "(Landroid/os/Bundle;)V", "GetPushNotificationClickedEvent_Landroid_os_Bundle_Handler")]
		public abstract void PushNotificationClickedEvent (global::Android.OS.Bundle? p0);

		[Register ("pushNotificationViewedEvent", "(Landroid/os/Bundle;)V", "GetPushNotificationViewedEvent_Landroid_os_Bundle_Handler")]
		public abstract void PushNotificationViewedEvent (global::Android.OS.Bundle? p0);

		/// <summary>
		/// Uses the same Map conversion as PushEvent, so profile values must also be Java objects.
		/// </summary>
		[Register ("pushProfile", "(Ljava/util/Map;)V", "GetPushProfile_Ljava_util_Map_Handler")]
		public abstract void PushProfile (System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0);

		/// <summary>
		/// Mirrors AddMultiValuesForKey with the same String and ArrayList signature.
		/// </summary>
		[Register ("removeMultiValuesForKey", "(Ljava/lang/String;Ljava/util/ArrayList;)V", "GetRemoveMultiValuesForKey_Ljava_lang_String_Ljava_util_ArrayList_Handler")]
		public abstract void RemoveMultiValuesForKey (string? p0, System.Collections.Generic.IList<string>? p1);

		[Register ("removeValueForKey", "(Ljava/lang/String;)V", "GetRemoveValueForKey_Ljava_lang_String_Handler")]
		public abstract void RemoveValueForKey (string? p0);

		/// <summary>
		/// This method and SendFetchEvent both take a single JSONObject and differ only in the Java
		/// method they reach.
		/// </summary>
		[Register ("sendDataEvent", "(Lorg/json/JSONObject;)V", "GetSendDataEvent_Lorg_json_JSONObject_Handler")]
		public abstract void SendDataEvent (global::Org.Json.JSONObject? p0);

		[Register ("sendFetchEvent", "(Lorg/json/JSONObject;)V", "GetSendFetchEvent_Lorg_json_JSONObject_Handler")]
		public abstract void SendFetchEvent (global::Org.Json.JSONObject? p0);
	}
}
