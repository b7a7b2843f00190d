/*
 * Exposes a Java class that describes the device and the app as a managed type, and forwards each
 * property read, setter and method call across JNI to the matching Java member. Calls from managed
 * code go through the shared static _members table, keyed by strings made of the Java method name
 * and its JNI signature. Each result is then converted back into a managed string, number, wrapper
 * object or list. Every instance member also has a static delegate cache, a lazy handler factory
 * and an n_ callback, so that when Java calls the method on an object whose managed type overrides
 * it, the call lands in the managed override. The two static helpers take an Android Context and
 * use no instance state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {

	/// <summary>
	/// Register maps this managed type to the Java class at that JNI path. DoNotGenerateAcw means
	/// no new Java wrapper class is made for it, because the Java class it binds already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/DeviceInfo", DoNotGenerateAcw=true)]
	public class DeviceInfo : global::Java.Lang.Object {
		/// <summary>
		/// These mirror the Java constants of the same names. Being C# const ints, their values are
		/// baked into calling code at build time, so editing them here neither changes the Java
		/// side nor updates callers that are already built.
		/// </summary>
		[Register ("SMART_PHONE")]
		public const int SmartPhone = (int) 1;
		[Register ("TABLET")]
		public const int Tablet = (int) 2;

		/// <summary>
		/// Single shared lookup table for the bound Java class. It resolves and caches JNI method
		/// IDs by the name.signature keys used below, so each __id string must match the Java
		/// method's name and JNI signature exactly, or the lookup fails when the member is first
		/// used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/DeviceInfo", typeof (DeviceInfo));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same member table instead of being
		/// looked up on its own.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime this type's member table, so that calls made through the
		/// Java.Lang.Object base resolve against this Java class. It is hidden from the debugger
		/// and the editor because callers never use it directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class this wrapper is bound to. The base type consults it together with
		/// ThresholdType when it dispatches calls for this object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with the member table, paired with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object reference. transfer says whether this wrapper
		/// takes ownership of the handle and later releases it, or leaves it with the caller.
		/// Because the constructor is protected, managed code gets instances either through a
		/// subclass or from the runtime wrapping a Java object returned by a call.
		/// </summary>
		protected DeviceInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache for the callback delegate. It stays null until the handler factory below first
		/// runs, and the same delegate is reused after that.
		/// </summary>
		static Delegate cb_getAppBucket;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the getter's Register attribute names this factory, and the
		/// runtime calls it when binding the Java method to managed code. JNINativeWrapper wraps
		/// n_GetAppBucket so that managed exceptions are handled at the JNI boundary and do not
		/// unwind through Java frames.
		/// </summary>
		static Delegate GetGetAppBucketHandler ()
		{
			if (cb_getAppBucket == null)
				cb_getAppBucket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppBucket);
			return cb_getAppBucket;
		}

		/// <summary>
		/// Entry point when Java invokes getAppBucket. It looks up the managed peer for the Java
		/// this with DoNotTransfer, so the caller keeps its reference. It then reads the virtual
		/// property, so an override runs, and returns a new Java string handle built from the
		/// result.
		/// </summary>
		static IntPtr n_GetAppBucket (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AppBucket);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getter on every access. Nothing is cached on the managed side, so each
		/// read crosses JNI and sees the current Java value.
		/// </summary>
		public unsafe virtual string? AppBucket {
			[Register ("getAppBucket", "()Ljava/lang/String;", "GetGetAppBucketHandler")]
			get {
				const string __id = "getAppBucket.()Ljava/lang/String;";
				// TransferLocalRef lets the conversion release the local reference Java returned
				// once the string has been copied out. This keeps local references from piling up
				// when the property is read in a loop. The return type allows null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAppLaunchedFields;
#pragma warning disable 0169
		static Delegate GetGetAppLaunchedFieldsHandler ()
		{
			if (cb_getAppLaunchedFields == null)
				cb_getAppLaunchedFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppLaunchedFields);
			return cb_getAppLaunchedFields;
		}

		/// <summary>
		/// Unlike the string callbacks, this one does not build a new Java value. It passes the
		/// object's own handle back to Java as a local reference through ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetAppLaunchedFields (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AppLaunchedFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposes the Java JSONObject directly rather than a managed copy of its fields.
		/// </summary>
		public unsafe virtual global::Org.Json.JSONObject? AppLaunchedFields {
			[Register ("getAppLaunchedFields", "()Lorg/json/JSONObject;", "GetGetAppLaunchedFieldsHandler")]
			get {
				const string __id = "getAppLaunchedFields.()Lorg/json/JSONObject;";
				// GetObject wraps the returned Java object and takes ownership of the local
				// reference. The wrapper points at whichever object the Java getter returned, so
				// changes made through it reach that Java object.
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getBluetoothVersion;
#pragma warning disable 0169
		static Delegate GetGetBluetoothVersionHandler ()
		{
			if (cb_getBluetoothVersion == null)
				cb_getBluetoothVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothVersion);
			return cb_getBluetoothVersion;
		}

		static IntPtr n_GetBluetoothVersion (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BluetoothVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string round trip as AppBucket: one JNI call per read, and the returned local
		/// reference is released after copying.
		/// </summary>
		public unsafe virtual string? BluetoothVersion {
			[Register ("getBluetoothVersion", "()Ljava/lang/String;", "GetGetBluetoothVersionHandler")]
			get {
				const string __id = "getBluetoothVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getBuild;
#pragma warning disable 0169
		static Delegate GetGetBuildHandler ()
		{
			if (cb_getBuild == null)
				cb_getBuild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBuild);
			return cb_getBuild;
		}

		static int n_GetBuild (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Build;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps a Java primitive int (signature I).
		/// </summary>
		public unsafe virtual int Build {
			[Register ("getBuild", "()I", "GetGetBuildHandler")]
			get {
				const string __id = "getBuild.()I";
				// Primitive results come back by value, so unlike the string and object getters
				// there is no reference to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getCarrier;
#pragma warning disable 0169
		static Delegate GetGetCarrierHandler ()
		{
			if (cb_getCarrier == null)
				cb_getCarrier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCarrier);
			return cb_getCarrier;
		}

		static IntPtr n_GetCarrier (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Carrier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the string getter pattern. The Java value is copied into a new managed string on
		/// each read.
		/// </summary>
		public unsafe virtual string? Carrier {
			[Register ("getCarrier", "()Ljava/lang/String;", "GetGetCarrierHandler")]
			get {
				const string __id = "getCarrier.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getContext;
#pragma warning disable 0169
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Android Context held by the Java object, wrapped as a managed Context.
		/// </summary>
		public unsafe virtual global::Android.Content.Context? Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				// If a managed peer for that Java Context already exists, GetObject can return it
				// instead of making a new wrapper. Either way, the local reference from the call
				// is taken over and released.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCountryCode;
#pragma warning disable 0169
		static Delegate GetGetCountryCodeHandler ()
		{
			if (cb_getCountryCode == null)
				cb_getCountryCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCountryCode);
			return cb_getCountryCode;
		}

		static IntPtr n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CountryCode);
		}
#pragma warning restore 0169

		public unsafe virtual string? CountryCode {
			[Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
			get {
				const string __id = "getCountryCode.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCustomLocale;
#pragma warning disable 0169
		static Delegate GetGetCustomLocaleHandler ()
		{
			if (cb_getCustomLocale == null)
				cb_getCustomLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomLocale);
			return cb_getCustomLocale;
		}

		static IntPtr n_GetCustomLocale (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CustomLocale);
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter needs its own callback cache because the Register attributes on get and set
		/// each name a separate handler.
		/// </summary>
		static Delegate cb_setCustomLocale_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCustomLocale_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomLocale_Ljava_lang_String_ == null)
				cb_setCustomLocale_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomLocale_Ljava_lang_String_);
			return cb_setCustomLocale_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setCustomLocale. It copies the incoming Java string into a
		/// managed string without taking over the caller's reference. It then assigns the virtual
		/// property, so an override's setter runs.
		/// </summary>
		static void n_SetCustomLocale_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customLocale)
		{
			global::Com.Evvador.Android.Sdk.DeviceInfo __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? customLocale = JNIEnv.GetString (native_customLocale, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable check. Whatever GetString yielded, including null,
			// is passed on unchanged.
			__this.CustomLocale = customLocale!;
		}
#pragma warning restore 0169

		/// <summary>
		/// The only property in this class with a setter. Both halves go straight to the Java
		/// getter and setter, so a read after a write returns the written text only if the Java
		/// side stores it as given.
		/// </summary>
		public unsafe virtual string? CustomLocale {
			[Register ("getCustomLocale", "()Ljava/lang/String;", "GetGetCustomLocaleHandler")]
			get {
				const string __id = "getCustomLocale.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setCustomLocale", "(Ljava/lang/String;)V", "GetSetCustomLocale_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string holding value. This method owns that local reference and
				// must release it after the call.
				IntPtr native_customLocale = JNIEnv.NewString (value);
				// The one-element argument array lives on the stack, so the invoke that reads it
				// has to sit in this same scope.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customLocale);
				const string __id = "setCustomLocale.(Ljava/lang/String;)V";
				// The call is wrapped in try so that the cleanup below runs even if the Java
				// setter throws.
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local string reference on every path, whether or not the call
					// succeeded.
					JNIEnv.DeleteLocalRef (native_customLocale);
				}
			}
		}

		static Delegate cb_getDPI;
#pragma warning disable 0169
		static Delegate GetGetDPIHandler ()
		{
			if (cb_getDPI == null)
				cb_getDPI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDPI);
			return cb_getDPI;
		}

		static int n_GetDPI (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DPI;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps a Java primitive int, read fresh on each access.
		/// </summary>
		public unsafe virtual int DPI {
			[Register ("getDPI", "()I", "GetGetDPIHandler")]
			get {
				const string __id = "getDPI.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getDeviceID;
#pragma warning disable 0169
		static Delegate GetGetDeviceIDHandler ()
		{
			if (cb_getDeviceID == null)
				cb_getDeviceID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceID);
			return cb_getDeviceID;
		}

		static IntPtr n_GetDeviceID (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DeviceID);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter. The Java side supplies the value and nothing is stored in this wrapper.
		/// </summary>
		public unsafe virtual string? DeviceID {
			[Register ("getDeviceID", "()Ljava/lang/String;", "GetGetDeviceIDHandler")]
			get {
				const string __id = "getDeviceID.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeviceLocale;
#pragma warning disable 0169
		static Delegate GetGetDeviceLocaleHandler ()
		{
			if (cb_getDeviceLocale == null)
				cb_getDeviceLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceLocale);
			return cb_getDeviceLocale;
		}

		static IntPtr n_GetDeviceLocale (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DeviceLocale);
		}
#pragma warning restore 0169

		public unsafe virtual string? DeviceLocale {
			[Register ("getDeviceLocale", "()Ljava/lang/String;", "GetGetDeviceLocaleHandler")]
			get {
				const string __id = "getDeviceLocale.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getGoogleAdID;
#pragma warning disable 0169
		static Delegate GetGetGoogleAdIDHandler ()
		{
			if (cb_getGoogleAdID == null)
				cb_getGoogleAdID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGoogleAdID);
			return cb_getGoogleAdID;
		}

		static IntPtr n_GetGoogleAdID (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GoogleAdID);
		}
#pragma warning restore 0169

		public unsafe virtual string? GoogleAdID {
			[Register ("getGoogleAdID", "()Ljava/lang/String;", "GetGetGoogleAdIDHandler")]
			get {
				const string __id = "getGoogleAdID.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHeight);
			return cb_getHeight;
		}

		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Height;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps a Java double (signature D), so fractional values pass through without rounding.
		/// </summary>
		public unsafe virtual double Height {
			[Register ("getHeight", "()D", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate cb_isErrorDeviceId;
#pragma warning disable 0169
		static Delegate GetIsErrorDeviceIdHandler ()
		{
			if (cb_isErrorDeviceId == null)
				cb_isErrorDeviceId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsErrorDeviceId);
			return cb_isErrorDeviceId;
		}

		static bool n_IsErrorDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsErrorDeviceId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps a Java primitive boolean (signature Z). Unlike IsBluetoothEnabled and
		/// IsWifiConnected, it can never be null.
		/// </summary>
		public unsafe virtual bool IsErrorDeviceId {
			[Register ("isErrorDeviceId", "()Z", "GetIsErrorDeviceIdHandler")]
			get {
				const string __id = "isErrorDeviceId.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isLimitAdTrackingEnabled;
#pragma warning disable 0169
		static Delegate GetIsLimitAdTrackingEnabledHandler ()
		{
			if (cb_isLimitAdTrackingEnabled == null)
				cb_isLimitAdTrackingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLimitAdTrackingEnabled);
			return cb_isLimitAdTrackingEnabled;
		}

		static bool n_IsLimitAdTrackingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsLimitAdTrackingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Primitive boolean as well, so callers get true or false directly with no unboxing.
		/// </summary>
		public unsafe virtual bool IsLimitAdTrackingEnabled {
			[Register ("isLimitAdTrackingEnabled", "()Z", "GetIsLimitAdTrackingEnabledHandler")]
			get {
				const string __id = "isLimitAdTrackingEnabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getLibrary;
#pragma warning disable 0169
		static Delegate GetGetLibraryHandler ()
		{
			if (cb_getLibrary == null)
				cb_getLibrary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLibrary);
			return cb_getLibrary;
		}

		static IntPtr n_GetLibrary (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Library);
		}
#pragma warning restore 0169

		public unsafe virtual string? Library {
			[Register ("getLibrary", "()Ljava/lang/String;", "GetGetLibraryHandler")]
			get {
				const string __id = "getLibrary.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLocalInAppCount;
#pragma warning disable 0169
		static Delegate GetGetLocalInAppCountHandler ()
		{
			if (cb_getLocalInAppCount == null)
				cb_getLocalInAppCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalInAppCount);
			return cb_getLocalInAppCount;
		}

		static int n_GetLocalInAppCount (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LocalInAppCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Primitive int read from Java on every access. This wrapper keeps no count of its own.
		/// </summary>
		public unsafe virtual int LocalInAppCount {
			[Register ("getLocalInAppCount", "()I", "GetGetLocalInAppCountHandler")]
			get {
				const string __id = "getLocalInAppCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getLocale;
#pragma warning disable 0169
		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
			return cb_getLocale;
		}

		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Locale);
		}
#pragma warning restore 0169

		public unsafe virtual string? Locale {
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				const string __id = "getLocale.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getManufacturer;
#pragma warning disable 0169
		static Delegate GetGetManufacturerHandler ()
		{
			if (cb_getManufacturer == null)
				cb_getManufacturer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManufacturer);
			return cb_getManufacturer;
		}

		static IntPtr n_GetManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Manufacturer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the string getter pattern, with one JNI call and one copied string per read.
		/// </summary>
		public unsafe virtual string? Manufacturer {
			[Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
			get {
				const string __id = "getManufacturer.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getModel;
#pragma warning disable 0169
		static Delegate GetGetModelHandler ()
		{
			if (cb_getModel == null)
				cb_getModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModel);
			return cb_getModel;
		}

		static IntPtr n_GetModel (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Model);
		}
#pragma warning restore 0169

		public unsafe virtual string? Model {
			[Register ("getModel", "()Ljava/lang/String;", "GetGetModelHandler")]
			get {
				const string __id = "getModel.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNetworkType;
#pragma warning disable 0169
		static Delegate GetGetNetworkTypeHandler ()
		{
			if (cb_getNetworkType == null)
				cb_getNetworkType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNetworkType);
			return cb_getNetworkType;
		}

		static IntPtr n_GetNetworkType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NetworkType);
		}
#pragma warning restore 0169

		public unsafe virtual string? NetworkType {
			[Register ("getNetworkType", "()Ljava/lang/String;", "GetGetNetworkTypeHandler")]
			get {
				const string __id = "getNetworkType.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOsName;
#pragma warning disable 0169
		static Delegate GetGetOsNameHandler ()
		{
			if (cb_getOsName == null)
				cb_getOsName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOsName);
			return cb_getOsName;
		}

		static IntPtr n_GetOsName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OsName);
		}
#pragma warning restore 0169

		public unsafe virtual string? OsName {
			[Register ("getOsName", "()Ljava/lang/String;", "GetGetOsNameHandler")]
			get {
				const string __id = "getOsName.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOsVersion;
#pragma warning disable 0169
		static Delegate GetGetOsVersionHandler ()
		{
			if (cb_getOsVersion == null)
				cb_getOsVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOsVersion);
			return cb_getOsVersion;
		}

		static IntPtr n_GetOsVersion (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OsVersion);
		}
#pragma warning restore 0169

		public unsafe virtual string? OsVersion {
			[Register ("getOsVersion", "()Ljava/lang/String;", "GetGetOsVersionHandler")]
			get {
				const string __id = "getOsVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSdkVersion;
#pragma warning disable 0169
		static Delegate GetGetSdkVersionHandler ()
		{
			if (cb_getSdkVersion == null)
				cb_getSdkVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSdkVersion);
			return cb_getSdkVersion;
		}

		static int n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SdkVersion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Primitive int result, so no reference handling is involved.
		/// </summary>
		public unsafe virtual int SdkVersion {
			[Register ("getSdkVersion", "()I", "GetGetSdkVersionHandler")]
			get {
				const string __id = "getSdkVersion.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getValidationResults;
#pragma warning disable 0169
		static Delegate GetGetValidationResultsHandler ()
		{
			if (cb_getValidationResults == null)
				cb_getValidationResults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidationResults);
			return cb_getValidationResults;
		}

		static IntPtr n_GetValidationResults (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed list returned by the property into a local Java list handle for
			// the Java caller.
			return JavaList<Com.Evvador.Android.Sdk.Validation.ValidationResult>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ValidationResults);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java getter is declared to return ArrayList. This property exposes it as an IList of
		/// ValidationResult.
		/// </summary>
		public unsafe virtual IList<global::Com.Evvador.Android.Sdk.Validation.ValidationResult> ValidationResults {
			[Register ("getValidationResults", "()Ljava/util/ArrayList;", "GetGetValidationResultsHandler")]
			get {
				const string __id = "getValidationResults.()Ljava/util/ArrayList;";
				// FromJniHandle wraps the returned Java list and takes ownership of its local
				// reference, so the result stands over the Java list and is not a separate managed
				// copy.
				return JavaList<Com.Evvador.Android.Sdk.Validation.ValidationResult>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getVersionName;
#pragma warning disable 0169
		static Delegate GetGetVersionNameHandler ()
		{
			if (cb_getVersionName == null)
				cb_getVersionName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersionName);
			return cb_getVersionName;
		}

		static IntPtr n_GetVersionName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.VersionName);
		}
#pragma warning restore 0169

		public unsafe virtual string? VersionName {
			[Register ("getVersionName", "()Ljava/lang/String;", "GetGetVersionNameHandler")]
			get {
				const string __id = "getVersionName.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetWidth);
			return cb_getWidth;
		}

		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Width;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java double, read fresh on each access like Height.
		/// </summary>
		public unsafe virtual double Width {
			[Register ("getWidth", "()D", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate cb_forceNewDeviceID;
#pragma warning disable 0169
		static Delegate GetForceNewDeviceIDHandler ()
		{
			if (cb_forceNewDeviceID == null)
				cb_forceNewDeviceID = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ForceNewDeviceID);
			return cb_forceNewDeviceID;
		}

		/// <summary>
		/// Called from Java. It forwards to the virtual managed method so that a subclass override
		/// can take the place of the Java behaviour.
		/// </summary>
		static void n_ForceNewDeviceID (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ForceNewDeviceID ();
		}
#pragma warning restore 0169

		/// <summary>
		/// A void Java method with no arguments. The null argument pointer tells the invoker there
		/// is nothing to pass.
		/// </summary>
		[Register ("forceNewDeviceID", "()V", "GetForceNewDeviceIDHandler")]
		public virtual unsafe void ForceNewDeviceID ()
		{
			const string __id = "forceNewDeviceID.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_forceUpdateCustomEvvaDorID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetForceUpdateCustomEvvaDorID_Ljava_lang_String_Handler ()
		{
			if (cb_forceUpdateCustomEvvaDorID_Ljava_lang_String_ == null)
				cb_forceUpdateCustomEvvaDorID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ForceUpdateCustomEvvaDorID_Ljava_lang_String_);
			return cb_forceUpdateCustomEvvaDorID_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path. It copies the argument string, calls the virtual method, and hands
		/// the managed result back to Java as a new local string reference.
		/// </summary>
		static IntPtr n_ForceUpdateCustomEvvaDorID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_evvaDorID)
		{
			global::Com.Evvador.Android.Sdk.DeviceInfo __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? evvaDorID = JNIEnv.GetString (native_evvaDorID, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ForceUpdateCustomEvvaDorID (evvaDorID));
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes one string and returns one string. Both directions cross JNI, so this method makes
		/// one reference and receives another.
		/// </summary>
		[Register ("forceUpdateCustomEvvaDorID", "(Ljava/lang/String;)Ljava/lang/String;", "GetForceUpdateCustomEvvaDorID_Ljava_lang_String_Handler")]
		public virtual unsafe string? ForceUpdateCustomEvvaDorID (string? evvaDorID)
		{
			// Local Java string for the argument, owned here until the finally block.
			IntPtr native_evvaDorID = JNIEnv.NewString (evvaDorID);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_evvaDorID);
			const string __id = "forceUpdateCustomEvvaDorID.(Ljava/lang/String;)Ljava/lang/String;";
			try {
				// The returned reference is converted inside the try, so the argument reference is
				// freed in finally whether the call or the conversion throws.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef releases the returned Java string once it has been copied into
				// managed memory.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases only the argument reference. The result reference was already handed
				// over to the conversion above.
				JNIEnv.DeleteLocalRef (native_evvaDorID);
			}
		}

		static Delegate cb_forceUpdateDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetForceUpdateDeviceId_Ljava_lang_String_Handler ()
		{
			if (cb_forceUpdateDeviceId_Ljava_lang_String_ == null)
				cb_forceUpdateDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ForceUpdateDeviceId_Ljava_lang_String_);
			return cb_forceUpdateDeviceId_Ljava_lang_String_;
		}

		static void n_ForceUpdateDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			// Resolves the managed peer and copies the Java argument string without taking over
			// either reference, then calls the virtual method.
			global::Com.Evvador.Android.Sdk.DeviceInfo __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.ForceUpdateDeviceId (id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same ownership pattern as the CustomLocale setter: make a local Java string, pass it,
		/// and free it in finally.
		/// </summary>
		[Register ("forceUpdateDeviceId", "(Ljava/lang/String;)V", "GetForceUpdateDeviceId_Ljava_lang_String_Handler")]
		public virtual unsafe void ForceUpdateDeviceId (string? id)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_id);
			const string __id = "forceUpdateDeviceId.(Ljava/lang/String;)V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// A static Java method. The Register attribute names no handler, so Java calls to it never
		/// come back into managed code.
		/// </summary>
		[Register ("getAppIconAsIntId", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetAppIconAsIntId (global::Android.Content.Context? context)
		{
			const string __id = "getAppIconAsIntId.(Landroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which JNI treats as a Java null.
				// Otherwise the wrapper's existing handle is passed without making a new
				// reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			} finally {
				// Keeps the managed Context wrapper reachable until the Java call returns. Without
				// it, the garbage collector could finalize the wrapper and release its handle
				// while Java is still using it.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same calling pattern as GetAppIconAsIntId. The int result is the same type as the
		/// SmartPhone and Tablet constants above.
		/// </summary>
		[Register ("getDeviceType", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetDeviceType (global::Android.Content.Context? context)
		{
			const string __id = "getDeviceType.(Landroid/content/Context;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate cb_incrementLocalInAppCount;
#pragma warning disable 0169
		static Delegate GetIncrementLocalInAppCountHandler ()
		{
			if (cb_incrementLocalInAppCount == null)
				cb_incrementLocalInAppCount = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IncrementLocalInAppCount);
			return cb_incrementLocalInAppCount;
		}

		static void n_IncrementLocalInAppCount (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and calls the virtual method, so a managed override
			// replaces the Java implementation for this object.
			global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IncrementLocalInAppCount ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns nothing and takes nothing. This managed class has no instance fields, so
		/// whatever the call changes lives on the Java side.
		/// </summary>
		[Register ("incrementLocalInAppCount", "()V", "GetIncrementLocalInAppCountHandler")]
		public virtual unsafe void IncrementLocalInAppCount ()
		{
			const string __id = "incrementLocalInAppCount.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_isBluetoothEnabled;
#pragma warning disable 0169
		static Delegate GetIsBluetoothEnabledHandler ()
		{
			if (cb_isBluetoothEnabled == null)
				cb_isBluetoothEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsBluetoothEnabled);
			return cb_isBluetoothEnabled;
		}

		static IntPtr n_IsBluetoothEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Passes the boxed Boolean's handle back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsBluetoothEnabled ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a boxed Java Boolean, so there are three outcomes: true, false or null. Callers
		/// must check for null before reading the value.
		/// </summary>
		[Register ("isBluetoothEnabled", "()Ljava/lang/Boolean;", "GetIsBluetoothEnabledHandler")]
		public virtual unsafe global::Java.Lang.Boolean? IsBluetoothEnabled ()
		{
			const string __id = "isBluetoothEnabled.()Ljava/lang/Boolean;";
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isWifiConnected;
#pragma warning disable 0169
		static Delegate GetIsWifiConnectedHandler ()
		{
			if (cb_isWifiConnected == null)
				cb_isWifiConnected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsWifiConnected);
			return cb_isWifiConnected;
		}

		static IntPtr n_IsWifiConnected (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsWifiConnected ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Same boxed Boolean contract as IsBluetoothEnabled: a null result is possible and must be
		/// checked.
		/// </summary>
		[Register ("isWifiConnected", "()Ljava/lang/Boolean;", "GetIsWifiConnectedHandler")]
		public virtual unsafe global::Java.Lang.Boolean? IsWifiConnected ()
		{
			const string __id = "isWifiConnected.()Ljava/lang/Boolean;";
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setCurrentUserOptOutStateFromStorage;
#pragma warning disable 0169
		static Delegate GetSetCurrentUserOptOutStateFromStorageHandler ()
		{
			if (cb_setCurrentUserOptOutStateFromStorage == null)
				cb_setCurrentUserOptOutStateFromStorage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetCurrentUserOptOutStateFromStorage);
			return cb_setCurrentUserOptOutStateFromStorage;
		}

		static void n_SetCurrentUserOptOutStateFromStorage (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetCurrentUserOptOutStateFromStorage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments and returns nothing. Whatever it reads and sets is held by the Java
		/// object, not by this wrapper.
		/// </summary>
		[Register ("setCurrentUserOptOutStateFromStorage", "()V", "GetSetCurrentUserOptOutStateFromStorageHandler")]
		public virtual unsafe void SetCurrentUserOptOutStateFromStorage ()
		{
			const string __id = "setCurrentUserOptOutStateFromStorage.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
