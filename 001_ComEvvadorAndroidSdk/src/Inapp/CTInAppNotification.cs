/*
 * Wraps a Java in-app notification object so managed code can read its fields and write it to a
 * Parcel. Each property getter or method calls the matching Java member over JNI through the
 * shared _members table, keyed by the Java name plus its JNI signature, and turns the returned
 * value or local reference into a managed value. Calls also run the other way: each Get…Handler
 * builds and caches a delegate that the runtime registers as the native entry point. Java calls on
 * a managed subclass then reach the n_ callback, which finds the managed peer, calls the virtual
 * member and hands the result back as a JNI value. Instances come only from an existing Java
 * reference, and Creator exposes the Java-side CREATOR used to read them back from a Parcel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.OS;
using Android.Runtime;
using Java.Interop;


namespace Com.Evvador.Android.Sdk.Inapp {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/inapp/CTInAppNotification", DoNotGenerateAcw=true)]
	public class CTInAppNotification : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// The peer-member table is bound to the Java class name and this managed type. All
		/// instance-method lookups, the static CREATOR read and the class handle go through it, so
		/// the class string must match the Java class exactly or lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/inapp/CTInAppNotification", typeof (CTInAppNotification));

		/// <summary>
		/// Returns the raw JNI handle of the Java class. It is the same handle that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// A creator used to <c>unparcel</c> in-apps.
		/// <para tool="javadoc-to-mdoc">Public creator used to <c>unparcel</c> in-apps</para>
		/// <para tool="javadoc-to-mdoc">https://developer.android.com/reference/android/os/Parcelable.html#CREATOR</para>
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				// Each access re-reads the static CREATOR field using its JNI type signature.
				// TransferLocalRef hands the local reference to the returned wrapper so it is
				// released with it. The null-forgiving operator assumes the Java field is always
				// set.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// The runtime uses this constructor when a Java object reaches managed code with no
		/// existing peer. The transfer argument says whether the new wrapper takes over
		/// javaReference or only borrows it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy ACW")]
		protected CTInAppNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the same _members table, so base-class helpers resolve methods and fields
			// against this Java class, including for managed subclasses.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the invoke helpers whether an instance is
			// exactly this bound type or a managed subclass of it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type bound in _members, compared against the runtime type of the
			// instance when a call is dispatched.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Cached callback delegate for ActionExtras. It stays null until the runtime first asks
		/// for the handler, and is then reused on every later request.
		/// </summary>
		static Delegate? cb_getActionExtras;
		/// <summary>
		/// Named in the Register attribute on ActionExtras, so the runtime calls this method when
		/// it needs a native implementation for getActionExtras. JNINativeWrapper.CreateDelegate
		/// wraps the static callback for use across the JNI boundary.
		/// </summary>
		static Delegate GetGetActionExtrasHandler ()
		{
			if (cb_getActionExtras is null)
				cb_getActionExtras = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetActionExtras);
			return cb_getActionExtras;

			static IntPtr n_GetActionExtras (IntPtr jnienv, IntPtr native__this)
			{
				// native__this is borrowed from the Java caller, so DoNotTransfer leaves its
				// reference alone. Reading the virtual property lets a subclass override run. The
				// JSONObject goes back as a new local reference, and a null property returns
				// IntPtr.Zero, which Java sees as null.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ActionExtras);
			}
		}

		public virtual unsafe global::Org.Json.JSONObject? ActionExtras {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getActionExtras' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getActionExtras", "()Lorg/json/JSONObject;", "GetGetActionExtrasHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature. _members uses it
				// to find and cache the method ID.
				const string __id = "getActionExtras.()Lorg/json/JSONObject;";
				// No arguments are passed, so the argument pointer is null. The result holds a
				// local reference owned by this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the wrapper that GetObject
				// returns. A Java null comes back as a managed null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for Buttons, created at most once per non-null check and then
		/// reused.
		/// </summary>
		static Delegate? cb_getButtons;
		static Delegate GetGetButtonsHandler ()
		{
			if (cb_getButtons is null)
				cb_getButtons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetButtons);
			return cb_getButtons;

			static IntPtr n_GetButtons (IntPtr jnienv, IntPtr native__this)
			{
				// The managed IList from the virtual Buttons property is turned into a Java list
				// handle by JavaList.ToLocalJniHandle, so a subclass may return any IList
				// implementation.
				return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotificationButton>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Buttons);
			}
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotificationButton>? Buttons {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getButtons' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getButtons", "()Ljava/util/ArrayList;", "GetGetButtonsHandler")]
			get {
				// The Java getter is declared to return java.util.ArrayList, while the managed
				// side exposes it as IList of button wrappers.
				const string __id = "getButtons.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes ownership of the local reference and exposes the Java list
				// as an IList of CTInAppNotificationButton. A Java null yields null.
				return global::Android.Runtime.JavaList<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotificationButton>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getCampaignId;
		static Delegate GetGetCampaignIdHandler ()
		{
			if (cb_getCampaignId is null)
				cb_getCampaignId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetCampaignId);
			return cb_getCampaignId;

			static IntPtr n_GetCampaignId (IntPtr jnienv, IntPtr native__this)
			{
				// JNIEnv.NewString turns the managed campaign id into a new Java string local
				// reference for the caller. A null string becomes a Java null.
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CampaignId);
			}
		}

		public virtual unsafe string? CampaignId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getCampaignId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCampaignId", "()Ljava/lang/String;", "GetGetCampaignIdHandler")]
			get {
				const string __id = "getCampaignId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString reads the Java string into a managed string and, because of
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getId;
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId is null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetId);
			return cb_getId;

			static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				// Same shape as the campaign id callback: the virtual Id of the peer is returned
				// to Java as a fresh string reference.
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Id);
			}
		}

		public virtual unsafe string? Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				// Uses the same string signature as the campaign id getter. Only the method name
				// in the key differs, so a typo in either part fails lookup at run time.
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getInAppType;
		static Delegate GetGetInAppTypeHandler ()
		{
			if (cb_getInAppType is null)
				cb_getInAppType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetInAppType);
			return cb_getInAppType;

			static IntPtr n_GetInAppType (IntPtr jnienv, IntPtr native__this)
			{
				// The InAppType value is a Java object wrapper, so it is handed back as a local
				// reference rather than as a number or string.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InAppType);
			}
		}

		public virtual unsafe global::Com.Evvador.Android.Sdk.Inapp.CTInAppType? InAppType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getInAppType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInAppType", "()Lcom/evvador/android/sdk/inapp/CTInAppType;", "GetGetInAppTypeHandler")]
			get {
				const string __id = "getInAppType.()Lcom/evvador/android/sdk/inapp/CTInAppType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped as a CTInAppType peer object with ownership of the local
				// reference. A Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isExcludeFromCaps;
		static Delegate GetIsExcludeFromCapsHandler ()
		{
			if (cb_isExcludeFromCaps is null)
				cb_isExcludeFromCaps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_IsExcludeFromCaps);
			return cb_isExcludeFromCaps;

			static bool n_IsExcludeFromCaps (IntPtr jnienv, IntPtr native__this)
			{
				// A boolean crosses JNI as a plain value, so no handle needs to be created or
				// released.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsExcludeFromCaps;
			}
		}

		public virtual unsafe bool IsExcludeFromCaps {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='isExcludeFromCaps' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isExcludeFromCaps", "()Z", "GetIsExcludeFromCapsHandler")]
			get {
				const string __id = "isExcludeFromCaps.()Z";
				// InvokeVirtualBooleanMethod returns the jboolean directly as a bool, so unlike
				// the object getters there is no reference to take over.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isLandscape;
		static Delegate GetIsLandscapeHandler ()
		{
			if (cb_isLandscape is null)
				cb_isLandscape = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_IsLandscape);
			return cb_isLandscape;

			static bool n_IsLandscape (IntPtr jnienv, IntPtr native__this)
			{
				// The landscape flag goes back to Java as a raw bool from the virtual property on
				// the managed peer.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsLandscape;
			}
		}

		public virtual unsafe bool IsLandscape {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='isLandscape' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isLandscape", "()Z", "GetIsLandscapeHandler")]
			get {
				const string __id = "isLandscape.()Z";
				// Reads the Java landscape flag with no arguments. It is independent of
				// IsPortrait, since both are separate Java calls.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isLocalInApp;
		static Delegate GetIsLocalInAppHandler ()
		{
			if (cb_isLocalInApp is null)
				cb_isLocalInApp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_IsLocalInApp);
			return cb_isLocalInApp;

			static bool n_IsLocalInApp (IntPtr jnienv, IntPtr native__this)
			{
				// Returns the local-in-app flag of the managed peer, so a subclass override
				// decides what Java sees.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsLocalInApp;
			}
		}

		public virtual unsafe bool IsLocalInApp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='isLocalInApp' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isLocalInApp", "()Z", "GetIsLocalInAppHandler")]
			get {
				const string __id = "isLocalInApp.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isPortrait;
		static Delegate GetIsPortraitHandler ()
		{
			if (cb_isPortrait is null)
				cb_isPortrait = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_IsPortrait);
			return cb_isPortrait;

			static bool n_IsPortrait (IntPtr jnienv, IntPtr native__this)
			{
				// Returns the portrait flag of the managed peer straight to Java with no
				// conversion.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsPortrait;
			}
		}

		public virtual unsafe bool IsPortrait {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='isPortrait' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isPortrait", "()Z", "GetIsPortraitHandler")]
			get {
				const string __id = "isPortrait.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getJsonDescription;
		static Delegate GetGetJsonDescriptionHandler ()
		{
			if (cb_getJsonDescription is null)
				cb_getJsonDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetJsonDescription);
			return cb_getJsonDescription;

			static IntPtr n_GetJsonDescription (IntPtr jnienv, IntPtr native__this)
			{
				// Returns the JSON description as a new local reference, or IntPtr.Zero when the
				// property is null.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.JsonDescription);
			}
		}

		public virtual unsafe global::Org.Json.JSONObject? JsonDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getJsonDescription' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getJsonDescription", "()Lorg/json/JSONObject;", "GetGetJsonDescriptionHandler")]
			get {
				const string __id = "getJsonDescription.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned JSONObject reference. Each read makes a new call
				// to Java rather than reusing an earlier result.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMaxPerSession;
		static Delegate GetGetMaxPerSessionHandler ()
		{
			if (cb_getMaxPerSession is null)
				cb_getMaxPerSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetMaxPerSession);
			return cb_getMaxPerSession;

			static int n_GetMaxPerSession (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MaxPerSession;
			}
		}

		public virtual unsafe int MaxPerSession {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getMaxPerSession' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMaxPerSession", "()I", "GetGetMaxPerSessionHandler")]
			get {
				const string __id = "getMaxPerSession.()I";
				// Java int and C# int are both 32-bit, so the value passes through unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getMessage;
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage is null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetMessage);
			return cb_getMessage;

			static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
			{
				// The message string of the managed peer is copied into a new Java string for the
				// caller.
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Message);
			}
		}

		public virtual unsafe string? Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getMessage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java message to a managed string and releases the temporary local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTimeToLive;
		static Delegate GetGetTimeToLiveHandler ()
		{
			if (cb_getTimeToLive is null)
				cb_getTimeToLive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J)n_GetTimeToLive);
			return cb_getTimeToLive;

			static long n_GetTimeToLive (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TimeToLive;
			}
		}

		public virtual unsafe long TimeToLive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getTimeToLive' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTimeToLive", "()J", "GetGetTimeToLiveHandler")]
			get {
				const string __id = "getTimeToLive.()J";
				// A Java long is 64-bit, so the Int64 invoke is used and the value keeps its full
				// range. For example, 4102444800000 would not fit in an int but is returned
				// intact.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getTitle;
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle is null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetTitle);
			return cb_getTitle;

			static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
			{
				// The title goes back to Java as a new string reference, or as null when the
				// property is null.
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Title);
			}
		}

		public virtual unsafe string? Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getTitle' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTotalDailyCount;
		static Delegate GetGetTotalDailyCountHandler ()
		{
			if (cb_getTotalDailyCount is null)
				cb_getTotalDailyCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetTotalDailyCount);
			return cb_getTotalDailyCount;

			static int n_GetTotalDailyCount (IntPtr jnienv, IntPtr native__this)
			{
				// Returns the daily count of the managed peer as a raw int with no handle work.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TotalDailyCount;
			}
		}

		public virtual unsafe int TotalDailyCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getTotalDailyCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTotalDailyCount", "()I", "GetGetTotalDailyCountHandler")]
			get {
				const string __id = "getTotalDailyCount.()I";
				// Reads the Java int returned by getTotalDailyCount and returns it unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getTotalLifetimeCount;
		static Delegate GetGetTotalLifetimeCountHandler ()
		{
			if (cb_getTotalLifetimeCount is null)
				cb_getTotalLifetimeCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetTotalLifetimeCount);
			return cb_getTotalLifetimeCount;

			static int n_GetTotalLifetimeCount (IntPtr jnienv, IntPtr native__this)
			{
				// Returns the lifetime count of the managed peer to Java as a raw int.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TotalLifetimeCount;
			}
		}

		public virtual unsafe int TotalLifetimeCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='getTotalLifetimeCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTotalLifetimeCount", "()I", "GetGetTotalLifetimeCountHandler")]
			get {
				const string __id = "getTotalLifetimeCount.()I";
				// Reads the Java lifetime count as a 32-bit int and returns it unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native entry point for the Parcelable describeContents method, so a managed
		/// subclass can override DescribeContents.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents is null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_DescribeContents);
			return cb_describeContents;

			static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DescribeContents ();
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Part of the Parcelable contract. The value comes from the Java implementation unless
			// a subclass overrides this method.
			const string __id = "describeContents.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_fallBackToNotificationSettings;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native entry point for fallBackToNotificationSettings, caching the delegate
		/// in the field declared above.
		/// </summary>
		static Delegate GetFallBackToNotificationSettingsHandler ()
		{
			if (cb_fallBackToNotificationSettings is null)
				cb_fallBackToNotificationSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_FallBackToNotificationSettings);
			return cb_fallBackToNotificationSettings;

			static bool n_FallBackToNotificationSettings (IntPtr jnienv, IntPtr native__this)
			{
				// Calls the virtual method on the managed peer and returns its bool to Java.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.FallBackToNotificationSettings ();
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='fallBackToNotificationSettings' and count(parameter)=0]"
		[global::Android.Runtime.Register ("fallBackToNotificationSettings", "()Z", "GetFallBackToNotificationSettingsHandler")]
		public virtual unsafe bool FallBackToNotificationSettings ()
		{
			// Calls the Java method with no arguments and returns its boolean result.
			const string __id = "fallBackToNotificationSettings.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native entry point for writeToParcel. The delegate type PPLI_V describes
		/// the arguments, an object and an int, and a void return.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I is null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V)n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;

			static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
			{
				// Recovers the managed peer for the Java object without taking ownership of the
				// borrowed reference.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Inapp.CTInAppNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Parcel belongs to the Java caller, so it is wrapped with DoNotTransfer and
				// its reference is not released here.
				global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
				// The raw int is cast straight to the enum without a range check. For example, 1
				// becomes ParcelableWriteFlags.ReturnValue, and undefined bits are kept as they
				// are.
				global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
				__this.WriteToParcel (dest, flags);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.inapp']/class[@name='CTInAppNotification']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// The signature (Landroid/os/Parcel;I)V means a Parcel and an int as arguments with a
			// void return, and must match the Java method exactly.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// Two JNI arguments are built on the stack, which is why the method is marked
				// unsafe. The buffer lives only for this call.
				var __args = stackalloc JniArgumentValue [2];
				// A null dest is passed as IntPtr.Zero, which Java receives as a null Parcel.
				// Otherwise the existing handle of the Parcel is passed without a new reference.
				__args [0] = new JniArgumentValue ((object?) dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until the Java call returns, so its wrapper cannot be
				// finalized while its handle is still in use. It sits in finally so this also
				// holds when the call throws.
				global::System.GC.KeepAlive (dest);
			}
		}
	}
}
