/*
 * Makes the Java CoreMetaData class usable from C#. Each property or method packs its arguments
 * into JNI argument values and calls the Java member named by a "name.signature" string through
 * the shared _members table, then wraps the result. Static members call straight through to the
 * Java class. Virtual instance members also name a connector in their Register attribute. The
 * connector lazily builds and caches a delegate to an n_ callback, so when Java calls that method
 * on a managed subclass the call reaches the managed override. Strings and objects passed in
 * become JNI handles that are released or kept alive until Java returns; results arrive as local
 * references that the wrapper takes over.
 */
using System;
using Android.App;
using Android.Locations;
using System.Collections.Generic;
using Com.Evvador.Android.Sdk;
using Java.Interop;
using Android.Runtime;
using Org.Json;
using Java.Lang;

namespace Com.Evvador.Android.Sdk
{
	[Register("com/evvador/android/sdk/CoreMetaData", DoNotGenerateAcw = true)]
	public partial class CoreMetaData : Java.Lang.Object
	{
		/// <summary>
		/// Per-class table that resolves the Java class and its members from the "name.signature"
		/// strings below. Every call in this class goes through it, so each string must match the
		/// Java method name and JNI signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/CoreMetaData", typeof(CoreMetaData));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer table. It is returned as held, not
		/// as a new reference, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the inherited Java.Lang.Object code this class's member table, so calls resolve
		/// against the Java CoreMetaData class rather than the base object class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper binds, so it can tell when an instance is really a managed subclass.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. No Java constructor runs
		/// here; transfer says whether the wrapper takes ownership of javaReference or only borrows
		/// it.
		/// </summary>
		protected CoreMetaData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor. The base call starts with
		/// no handle, and the steps below must run in order: allocate the object, attach the handle
		/// to this wrapper, then run the Java constructor.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe CoreMetaData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// A handle already attached means the Java object for this managed instance already
			// exists, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() lets the runtime pick the Java class for the actual runtime type,
			// so a managed subclass gets its own Java counterpart rather than a plain
			// CoreMetaData.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			// The wrapper takes over the local reference. The handle is attached before the
			// constructor runs so that Java code calling back during construction can already find
			// this managed peer.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Only at this point does the Java ()V constructor run on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		/// <summary>
		/// Static, so it reads and writes state held by the Java class rather than by any one
		/// instance. The empty connector in Register means Java never calls back into managed code
		/// for it, and it cannot be overridden.
		/// </summary>
		public static unsafe int ActivityCount
		{
			[Register("getActivityCount", "()I", "")]
			get { return _members.StaticMethods.InvokeInt32Method("getActivityCount.()I", null); }
			[Register("setActivityCount", "(I)V", "")]
			set
			{
				// One stack slot per Java parameter. The int travels by value as a JNI jint, so
				// nothing needs releasing afterwards.
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.StaticMethods.InvokeVoidMethod("setActivityCount.(I)V", args);
			}
		}

		/// <summary>
		/// Connector named by AllCustomSdkVersions' Register attribute. On the first request it
		/// wraps n_GetAllCustomSdkVersions in a JNI-callable delegate and stores it in
		/// cb_getAllCustomSdkVersions; later requests return the same delegate, and the static
		/// field keeps it reachable while Java can call through it.
		/// </summary>
		static Delegate GetGetAllCustomSdkVersionsHandler()
		{
			if (cb_getAllCustomSdkVersions == null)
				cb_getAllCustomSdkVersions = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAllCustomSdkVersions);
			return cb_getAllCustomSdkVersions;
		}

		/// <summary>
		/// Entry point Java uses when getAllCustomSdkVersions is dispatched to a managed object. It
		/// finds the managed peer for native__this, reads the virtual property (possibly
		/// overridden), and turns the managed dictionary into a Java map reference.
		/// </summary>
		static IntPtr n_GetAllCustomSdkVersions(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller, so the lookup only borrows
			// it.
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Produces a new local reference, and its ownership passes to the Java caller on
			// return.
			return JavaDictionary<string, Integer>.ToLocalJniHandle(__this.AllCustomSdkVersions);
		}

		/// <summary>
		/// The Java method returns a HashMap of String to Integer. Values come back as boxed Java
		/// Integer objects, not C# ints, so callers must unwrap them.
		/// </summary>
		public virtual unsafe IDictionary<string, Integer> AllCustomSdkVersions
		{
			[Register("getAllCustomSdkVersions", "()Ljava/util/HashMap;", "GetGetAllCustomSdkVersionsHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAllCustomSdkVersions.()Ljava/util/HashMap;", this, null);
				// TransferLocalRef hands the returned local reference to the dictionary wrapper,
				// which becomes responsible for releasing it.
				return JavaDictionary<string, Integer>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static boolean on the Java class, read through isAppForeground and written as a single
		/// JNI boolean argument.
		/// </summary>
		public static unsafe bool AppForeground
		{
			[Register("isAppForeground", "()Z", "")]
			get { return _members.StaticMethods.InvokeBooleanMethod("isAppForeground.()Z", null); }
			[Register("setAppForeground", "(Z)V", "")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.StaticMethods.InvokeVoidMethod("setAppForeground.(Z)V", args);
			}
		}

		/// <summary>
		/// Same lazy, cached connector pattern as above, here for the AppInboxActivity getter.
		/// </summary>
		static Delegate GetGetAppInboxActivityHandler()
		{
			if (cb_getAppInboxActivity == null)
				cb_getAppInboxActivity = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAppInboxActivity);
			return cb_getAppInboxActivity;
		}

		static IntPtr n_GetAppInboxActivity(IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed Activity, possibly returned by an override, into a fresh local
			// reference for the Java caller.
			return JNIEnv.ToLocalJniHandle(__this.AppInboxActivity);
		}

		static Delegate GetSetAppInboxActivity_Landroid_app_Activity_Handler()
		{
			if (cb_setAppInboxActivity_Landroid_app_Activity_ == null)
				cb_setAppInboxActivity_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetAppInboxActivity_Landroid_app_Activity_);
			return cb_setAppInboxActivity_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-to-managed path for setAppInboxActivity. Both this and the activity arrive as
		/// borrowed references and are looked up as managed peers before the virtual setter runs,
		/// so an override receives a managed Activity.
		/// </summary>
		static void n_SetAppInboxActivity_Landroid_app_Activity_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var activity = GetObject<Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
			__this.AppInboxActivity = activity;
		}

		/// <summary>
		/// The getter takes ownership of the local reference Java returns. The setter passes the
		/// activity's handle, or a zero handle for null.
		/// </summary>
		public virtual unsafe Activity AppInboxActivity
		{
			[Register("getAppInboxActivity", "()Landroid/app/Activity;", "GetGetAppInboxActivityHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAppInboxActivity.()Landroid/app/Activity;", this, null);
				return GetObject<Activity>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setAppInboxActivity", "(Landroid/app/Activity;)V", "GetSetAppInboxActivity_Landroid_app_Activity_Handler")]
			set
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null Activity becomes a zero handle, which Java receives as null.
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setAppInboxActivity.(Landroid/app/Activity;)V", this, args);
				}
				finally
				{
					// Keeps the Activity wrapper reachable until Java has returned, so its handle
					// cannot be released by a collection partway through the call. The finally
					// makes this hold even if the call throws.
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetAppInstallTimeHandler()
		{
			if (cb_getAppInstallTime == null)
				cb_getAppInstallTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetAppInstallTime);
			return cb_getAppInstallTime;
		}

		/// <summary>
		/// Reads the virtual property and returns it as JNI long (J), a 64-bit value, so it matches
		/// C# long with no truncation.
		/// </summary>
		static long n_GetAppInstallTime(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AppInstallTime;
		}

		static Delegate GetSetAppInstallTime_JHandler()
		{
			if (cb_setAppInstallTime_J == null)
				cb_setAppInstallTime_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_SetAppInstallTime_J);
			return cb_setAppInstallTime_J;
		}

		static void n_SetAppInstallTime_J(IntPtr jnienv, IntPtr native__this, long appInstallTime)
		{
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AppInstallTime = appInstallTime;
		}

		/// <summary>
		/// Both accessors use the J signature, so an install-time value of any size round-trips
		/// unchanged between C# long and Java long.
		/// </summary>
		public virtual unsafe long AppInstallTime
		{
			[Register("getAppInstallTime", "()J", "GetGetAppInstallTimeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt64Method("getAppInstallTime.()J", this, null); }
			[Register("setAppInstallTime", "(J)V", "GetSetAppInstallTime_JHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setAppInstallTime.(J)V", this, args);
			}
		}

		static Delegate GetIsBgPingHandler()
		{
			if (cb_isBgPing == null)
				cb_isBgPing = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsBgPing);
			return cb_isBgPing;
		}

		static bool n_IsBgPing(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).BgPing;
		}

		/// <summary>
		/// Getter and setter each have their own connector and cached delegate, since Java may
		/// dispatch either one to a managed override.
		/// </summary>
		static Delegate GetSetBgPing_ZHandler()
		{
			if (cb_setBgPing_Z == null)
				cb_setBgPing_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetBgPing_Z);
			return cb_setBgPing_Z;
		}

		static void n_SetBgPing_Z(IntPtr jnienv, IntPtr native__this, bool bgPing)
		{
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).BgPing = bgPing;
		}

		/// <summary>
		/// Booleans pass both ways as JNI Z. The Java getter is named isBgPing rather than
		/// getBgPing, and the strings must follow that name.
		/// </summary>
		public virtual unsafe bool BgPing
		{
			[Register("isBgPing", "()Z", "GetIsBgPingHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isBgPing.()Z", this, null); }
			[Register("setBgPing", "(Z)V", "GetSetBgPing_ZHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setBgPing.(Z)V", this, args);
			}
		}

		static Delegate GetGetCampaignHandler()
		{
			if (cb_getCampaign == null)
				cb_getCampaign = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCampaign);
			return cb_getCampaign;
		}

		static IntPtr n_GetCampaign(IntPtr jnienv, IntPtr native__this)
		{
			// Builds a new Java string from the managed Campaign value and hands it to the Java
			// caller.
			return JNIEnv.NewString(GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Campaign);
		}

		/// <summary>
		/// Read-only: only getCampaign is bound.
		/// </summary>
		public virtual unsafe string Campaign
		{
			[Register("getCampaign", "()Ljava/lang/String;", "GetGetCampaignHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCampaign.()Ljava/lang/String;", this, null);
				// GetString copies the Java string into a managed string and, because of
				// TransferLocalRef, releases the returned local reference.
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static Activity stored on the Java class, shared by every reader rather than held per
		/// instance. The getter takes ownership of the returned local reference.
		/// </summary>
		public static unsafe Activity CurrentActivity
		{
			[Register("getCurrentActivity", "()Landroid/app/Activity;", "")]
			get
			{
				var result = _members.StaticMethods.InvokeObjectMethod("getCurrentActivity.()Landroid/app/Activity;", null);
				return GetObject<Activity>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setCurrentActivity", "(Landroid/app/Activity;)V", "")]
			set
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// Same mapping as AppInboxActivity: null becomes a zero handle, and KeepAlive
					// below holds the wrapper until the call returns. Here the call goes through
					// the static-method table, so no instance is involved.
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
					_members.StaticMethods.InvokeVoidMethod("setCurrentActivity.(Landroid/app/Activity;)V", args);
				}
				finally
				{
					GC.KeepAlive(value);
				}
			}
		}

		/// <summary>
		/// Read-only static string with no connector, read straight from the Java class.
		/// </summary>
		public static unsafe string CurrentActivityName
		{
			[Register("getCurrentActivityName", "()Ljava/lang/String;", "")]
			get
			{
				var result = _members.StaticMethods.InvokeObjectMethod("getCurrentActivityName.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCurrentSessionIdHandler()
		{
			if (cb_getCurrentSessionId == null)
				cb_getCurrentSessionId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetCurrentSessionId);
			return cb_getCurrentSessionId;
		}

		static int n_GetCurrentSessionId(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CurrentSessionId;
		}

		/// <summary>
		/// Read-only int from getCurrentSessionId (signature ()I); no setter is bound.
		/// </summary>
		public virtual unsafe int CurrentSessionId
		{
			[Register("getCurrentSessionId", "()I", "GetGetCurrentSessionIdHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method("getCurrentSessionId.()I", this, null); }
		}

		static Delegate GetIsCurrentUserOptedOutHandler()
		{
			if (cb_isCurrentUserOptedOut == null)
				cb_isCurrentUserOptedOut = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsCurrentUserOptedOut);
			return cb_isCurrentUserOptedOut;
		}

		static bool n_IsCurrentUserOptedOut(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CurrentUserOptedOut;
		}

		static Delegate GetSetCurrentUserOptedOut_ZHandler()
		{
			if (cb_setCurrentUserOptedOut_Z == null)
				cb_setCurrentUserOptedOut_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetCurrentUserOptedOut_Z);
			return cb_setCurrentUserOptedOut_Z;
		}

		static void n_SetCurrentUserOptedOut_Z(IntPtr jnienv, IntPtr native__this, bool enable)
		{
			// Java's parameter is called enable; it is passed straight through as the new property
			// value.
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CurrentUserOptedOut = enable;
		}

		/// <summary>
		/// In this class, every is-named Java getter that also has a bound setter drops the Is
		/// prefix in the managed name (BgPing, CurrentUserOptedOut, FirstRequestInSession,
		/// LocationForGeofence, ProductConfigRequested, WebInterfaceInitializedExternally). The
		/// read-only ones keep it.
		/// </summary>
		public virtual unsafe bool CurrentUserOptedOut
		{
			[Register("isCurrentUserOptedOut", "()Z", "GetIsCurrentUserOptedOutHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isCurrentUserOptedOut.()Z", this, null); }
			[Register("setCurrentUserOptedOut", "(Z)V", "GetSetCurrentUserOptedOut_ZHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setCurrentUserOptedOut.(Z)V", this, args);
			}
		}

		static Delegate GetIsFirstRequestInSessionHandler()
		{
			if (cb_isFirstRequestInSession == null)
				cb_isFirstRequestInSession = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsFirstRequestInSession);
			return cb_isFirstRequestInSession;
		}

		static bool n_IsFirstRequestInSession(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstRequestInSession;
		}

		static Delegate GetSetFirstRequestInSession_ZHandler()
		{
			if (cb_setFirstRequestInSession_Z == null)
				cb_setFirstRequestInSession_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetFirstRequestInSession_Z);
			return cb_setFirstRequestInSession_Z;
		}

		static void n_SetFirstRequestInSession_Z(IntPtr jnienv, IntPtr native__this, bool firstRequestInSession)
		{
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstRequestInSession = firstRequestInSession;
		}

		/// <summary>
		/// Read through isFirstRequestInSession and written through setFirstRequestInSession. The
		/// pair of cached connectors lets Java reach an override of either accessor.
		/// </summary>
		public virtual unsafe bool FirstRequestInSession
		{
			[Register("isFirstRequestInSession", "()Z", "GetIsFirstRequestInSessionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isFirstRequestInSession.()Z", this, null); }
			[Register("setFirstRequestInSession", "(Z)V", "GetSetFirstRequestInSession_ZHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setFirstRequestInSession.(Z)V", this, args);
			}
		}

		static Delegate GetGetGeofenceSDKVersionHandler()
		{
			if (cb_getGeofenceSDKVersion == null)
				cb_getGeofenceSDKVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetGeofenceSDKVersion);
			return cb_getGeofenceSDKVersion;
		}

		static int n_GetGeofenceSDKVersion(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GeofenceSDKVersion;
		}

		static Delegate GetSetGeofenceSDKVersion_IHandler()
		{
			if (cb_setGeofenceSDKVersion_I == null)
				cb_setGeofenceSDKVersion_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetGeofenceSDKVersion_I);
			return cb_setGeofenceSDKVersion_I;
		}

		static void n_SetGeofenceSDKVersion_I(IntPtr jnienv, IntPtr native__this, int geofenceSDKVersion)
		{
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GeofenceSDKVersion = geofenceSDKVersion;
		}

		/// <summary>
		/// int both ways (signature I). The Java name keeps upper-case SDK, so the strings must
		/// spell getGeofenceSDKVersion exactly.
		/// </summary>
		public virtual unsafe int GeofenceSDKVersion
		{
			[Register("getGeofenceSDKVersion", "()I", "GetGetGeofenceSDKVersionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method("getGeofenceSDKVersion.()I", this, null); }
			[Register("setGeofenceSDKVersion", "(I)V", "GetSetGeofenceSDKVersion_IHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setGeofenceSDKVersion.(I)V", this, args);
			}
		}

		static Delegate GetIsAppLaunchPushedHandler()
		{
			if (cb_isAppLaunchPushed == null)
				cb_isAppLaunchPushed = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsAppLaunchPushed);
			return cb_isAppLaunchPushed;
		}

		static bool n_IsAppLaunchPushed(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAppLaunchPushed;
		}

		/// <summary>
		/// Read-only: only isAppLaunchPushed is bound, so the managed name keeps its Is prefix.
		/// </summary>
		public virtual unsafe bool IsAppLaunchPushed
		{
			[Register("isAppLaunchPushed", "()Z", "GetIsAppLaunchPushedHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAppLaunchPushed.()Z", this, null); }
		}

		static Delegate GetIsFirstSessionHandler()
		{
			if (cb_isFirstSession == null)
				cb_isFirstSession = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsFirstSession);
			return cb_isFirstSession;
		}

		static bool n_IsFirstSession(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsFirstSession;
		}

		/// <summary>
		/// Read-only flag with its own connector, stored in cb_isFirstSession.
		/// </summary>
		public virtual unsafe bool IsFirstSession
		{
			[Register("isFirstSession", "()Z", "GetIsFirstSessionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isFirstSession.()Z", this, null); }
		}

		static Delegate GetIsInstallReferrerDataSentHandler()
		{
			if (cb_isInstallReferrerDataSent == null)
				cb_isInstallReferrerDataSent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsInstallReferrerDataSent);
			return cb_isInstallReferrerDataSent;
		}

		static bool n_IsInstallReferrerDataSent(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsInstallReferrerDataSent;
		}

		/// <summary>
		/// Read-only flag read through isInstallReferrerDataSent; there is no setter to override.
		/// </summary>
		public virtual unsafe bool IsInstallReferrerDataSent
		{
			[Register("isInstallReferrerDataSent", "()Z", "GetIsInstallReferrerDataSentHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isInstallReferrerDataSent.()Z", this, null); }
		}

		static Delegate GetIsOfflineHandler()
		{
			if (cb_isOffline == null)
				cb_isOffline = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsOffline);
			return cb_isOffline;
		}

		static bool n_IsOffline(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsOffline;
		}

		/// <summary>
		/// Read-only flag; Java calls to isOffline on a managed subclass go through n_IsOffline.
		/// </summary>
		public virtual unsafe bool IsOffline
		{
			[Register("isOffline", "()Z", "GetIsOfflineHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isOffline.()Z", this, null); }
		}

		static Delegate GetGetLastSessionLengthHandler()
		{
			if (cb_getLastSessionLength == null)
				cb_getLastSessionLength = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetLastSessionLength);
			return cb_getLastSessionLength;
		}

		static int n_GetLastSessionLength(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastSessionLength;
		}

		/// <summary>
		/// Read-only int from getLastSessionLength.
		/// </summary>
		public virtual unsafe int LastSessionLength
		{
			[Register("getLastSessionLength", "()I", "GetGetLastSessionLengthHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method("getLastSessionLength.()I", this, null); }
		}

		static Delegate GetIsLocationForGeofenceHandler()
		{
			if (cb_isLocationForGeofence == null)
				cb_isLocationForGeofence = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsLocationForGeofence);
			return cb_isLocationForGeofence;
		}

		static bool n_IsLocationForGeofence(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationForGeofence;
		}

		static Delegate GetSetLocationForGeofence_ZHandler()
		{
			if (cb_setLocationForGeofence_Z == null)
				cb_setLocationForGeofence_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetLocationForGeofence_Z);
			return cb_setLocationForGeofence_Z;
		}

		static void n_SetLocationForGeofence_Z(IntPtr jnienv, IntPtr native__this, bool locationForGeofence)
		{
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationForGeofence = locationForGeofence;
		}

		/// <summary>
		/// Boolean with both accessors bound, so unlike IsOffline it drops the Is prefix.
		/// </summary>
		public virtual unsafe bool LocationForGeofence
		{
			[Register("isLocationForGeofence", "()Z", "GetIsLocationForGeofenceHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isLocationForGeofence.()Z", this, null); }
			[Register("setLocationForGeofence", "(Z)V", "GetSetLocationForGeofence_ZHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setLocationForGeofence.(Z)V", this, args);
			}
		}

		static Delegate GetGetLocationFromUserHandler()
		{
			if (cb_getLocationFromUser == null)
				cb_getLocationFromUser = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLocationFromUser);
			return cb_getLocationFromUser;
		}

		static IntPtr n_GetLocationFromUser(IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Location produced by the virtual property.
			return JNIEnv.ToLocalJniHandle(__this.LocationFromUser);
		}

		static Delegate GetSetLocationFromUser_Landroid_location_Location_Handler()
		{
			if (cb_setLocationFromUser_Landroid_location_Location_ == null)
				cb_setLocationFromUser_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLocationFromUser_Landroid_location_Location_);
			return cb_setLocationFromUser_Landroid_location_Location_;
		}

		static void n_SetLocationFromUser_Landroid_location_Location_(IntPtr jnienv, IntPtr native__this, IntPtr native_locationFromUser)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Location is borrowed from Java (DoNotTransfer) and looked up as a managed peer
			// before the virtual setter runs.
			var locationFromUser = GetObject<Location>(native_locationFromUser, JniHandleOwnership.DoNotTransfer);
			__this.LocationFromUser = locationFromUser;
		}

		/// <summary>
		/// Getter and setter follow the same handle rules as AppInboxActivity, typed as
		/// android.location.Location.
		/// </summary>
		public virtual unsafe Location LocationFromUser
		{
			[Register("getLocationFromUser", "()Landroid/location/Location;", "GetGetLocationFromUserHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLocationFromUser.()Landroid/location/Location;", this, null);
				return GetObject<Location>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setLocationFromUser", "(Landroid/location/Location;)V", "GetSetLocationFromUser_Landroid_location_Location_Handler")]
			set
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null Location is sent to Java as a zero handle.
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setLocationFromUser.(Landroid/location/Location;)V", this, args);
				}
				finally
				{
					// Keeps the Location wrapper alive until setLocationFromUser has returned,
					// even if it throws.
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetMediumHandler()
		{
			if (cb_getMedium == null)
				cb_getMedium = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMedium);
			return cb_getMedium;
		}

		static IntPtr n_GetMedium(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Medium);
		}

		/// <summary>
		/// Read-only string from getMedium; the returned local reference is released once it has
		/// been copied into the managed string.
		/// </summary>
		public virtual unsafe string Medium
		{
			[Register("getMedium", "()Ljava/lang/String;", "GetGetMediumHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getMedium.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsProductConfigRequestedHandler()
		{
			if (cb_isProductConfigRequested == null)
				cb_isProductConfigRequested = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsProductConfigRequested);
			return cb_isProductConfigRequested;
		}

		static bool n_IsProductConfigRequested(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductConfigRequested;
		}

		static Delegate GetSetProductConfigRequested_ZHandler()
		{
			if (cb_setProductConfigRequested_Z == null)
				cb_setProductConfigRequested_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetProductConfigRequested_Z);
			return cb_setProductConfigRequested_Z;
		}

		static void n_SetProductConfigRequested_Z(IntPtr jnienv, IntPtr native__this, bool productConfigRequested)
		{
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductConfigRequested = productConfigRequested;
		}

		/// <summary>
		/// Boolean read through isProductConfigRequested and written through
		/// setProductConfigRequested, each dispatchable to a managed override.
		/// </summary>
		public virtual unsafe bool ProductConfigRequested
		{
			[Register("isProductConfigRequested", "()Z", "GetIsProductConfigRequestedHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isProductConfigRequested.()Z", this, null); }
			[Register("setProductConfigRequested", "(Z)V", "GetSetProductConfigRequested_ZHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setProductConfigRequested.(Z)V", this, args);
			}
		}

		static Delegate GetGetReferrerClickTimeHandler()
		{
			if (cb_getReferrerClickTime == null)
				cb_getReferrerClickTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetReferrerClickTime);
			return cb_getReferrerClickTime;
		}

		static long n_GetReferrerClickTime(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReferrerClickTime;
		}

		/// <summary>
		/// Read-only long (signature ()J), so the value keeps all 64 bits.
		/// </summary>
		public virtual unsafe long ReferrerClickTime
		{
			[Register("getReferrerClickTime", "()J", "GetGetReferrerClickTimeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt64Method("getReferrerClickTime.()J", this, null); }
		}

		static Delegate GetGetScreenNameHandler()
		{
			if (cb_getScreenName == null)
				cb_getScreenName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetScreenName);
			return cb_getScreenName;
		}

		static IntPtr n_GetScreenName(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScreenName);
		}

		/// <summary>
		/// No setter is bound here. SetCurrentScreenName below calls the separate Java method
		/// setCurrentScreenName.
		/// </summary>
		public virtual unsafe string ScreenName
		{
			[Register("getScreenName", "()Ljava/lang/String;", "GetGetScreenNameHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getScreenName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSourceHandler()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSource);
			return cb_getSource;
		}

		static IntPtr n_GetSource(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Source);
		}

		/// <summary>
		/// Read-only string from getSource, released and copied like Campaign and Medium.
		/// </summary>
		public virtual unsafe string Source
		{
			[Register("getSource", "()Ljava/lang/String;", "GetGetSourceHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSource.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsWebInterfaceInitializedExternallyHandler()
		{
			if (cb_isWebInterfaceInitializedExternally == null)
				cb_isWebInterfaceInitializedExternally = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsWebInterfaceInitializedExternally);
			return cb_isWebInterfaceInitializedExternally;
		}

		static bool n_IsWebInterfaceInitializedExternally(IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WebInterfaceInitializedExternally;
		}

		static Delegate GetSetWebInterfaceInitializedExternally_ZHandler()
		{
			if (cb_setWebInterfaceInitializedExternally_Z == null)
				cb_setWebInterfaceInitializedExternally_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetWebInterfaceInitializedExternally_Z);
			return cb_setWebInterfaceInitializedExternally_Z;
		}

		static void n_SetWebInterfaceInitializedExternally_Z(IntPtr jnienv, IntPtr native__this, bool isInitialized)
		{
			// Java's isInitialized argument becomes the new value of the virtual property.
			GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WebInterfaceInitializedExternally = isInitialized;
		}

		/// <summary>
		/// Boolean with both accessors bound, following the same connector pattern as the other
		/// flags.
		/// </summary>
		public virtual unsafe bool WebInterfaceInitializedExternally
		{
			[Register("isWebInterfaceInitializedExternally", "()Z", "GetIsWebInterfaceInitializedExternallyHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isWebInterfaceInitializedExternally.()Z", this, null); }
			[Register("setWebInterfaceInitializedExternally", "(Z)V", "GetSetWebInterfaceInitializedExternally_ZHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setWebInterfaceInitializedExternally.(Z)V", this, args);
			}
		}

		static Delegate GetGetWzrkParamsHandler()
		{
			if (cb_getWzrkParams == null)
				cb_getWzrkParams = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetWzrkParams);
			return cb_getWzrkParams;
		}

		static IntPtr n_GetWzrkParams(IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the JSONObject from the virtual property back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle(__this.WzrkParams);
		}

		static Delegate GetSetWzrkParams_Lorg_json_JSONObject_Handler()
		{
			if (cb_setWzrkParams_Lorg_json_JSONObject_ == null)
				cb_setWzrkParams_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetWzrkParams_Lorg_json_JSONObject_);
			return cb_setWzrkParams_Lorg_json_JSONObject_;
		}

		static void n_SetWzrkParams_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_wzrkParams)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JSONObject is borrowed from Java and looked up as a managed peer before the
			// virtual setter runs.
			var wzrkParams = GetObject<JSONObject>(native_wzrkParams, JniHandleOwnership.DoNotTransfer);
			__this.WzrkParams = wzrkParams;
		}

		/// <summary>
		/// Typed as org.json.JSONObject on both sides. The getter takes ownership of the returned
		/// local reference.
		/// </summary>
		public virtual unsafe JSONObject WzrkParams
		{
			[Register("getWzrkParams", "()Lorg/json/JSONObject;", "GetGetWzrkParamsHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getWzrkParams.()Lorg/json/JSONObject;", this, null);
				return GetObject<JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setWzrkParams", "(Lorg/json/JSONObject;)V", "GetSetWzrkParams_Lorg_json_JSONObject_Handler")]
			set
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null JSONObject reaches Java as a zero handle.
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setWzrkParams.(Lorg/json/JSONObject;)V", this, args);
				}
				finally
				{
					// Keeps the JSONObject wrapper reachable until Java has returned.
					GC.KeepAlive(value);
				}
			}
		}

		static Delegate GetGetCustomSdkVersion_Ljava_lang_String_Handler()
		{
			if (cb_getCustomSdkVersion_Ljava_lang_String_ == null)
				cb_getCustomSdkVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_GetCustomSdkVersion_Ljava_lang_String_);
			return cb_getCustomSdkVersion_Ljava_lang_String_;
		}

		static int n_GetCustomSdkVersion_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_customSdkName)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership; the Java
			// caller still owns native_customSdkName.
			var customSdkName = JNIEnv.GetString(native_customSdkName, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomSdkVersion(customSdkName);
		}

		/// <summary>
		/// Converts the name to a new Java string, calls getCustomSdkVersion with it, and returns
		/// the int the Java method returns.
		/// </summary>
		[Register("getCustomSdkVersion", "(Ljava/lang/String;)I", "GetGetCustomSdkVersion_Ljava_lang_String_Handler")]
		public virtual unsafe int GetCustomSdkVersion(string customSdkName)
		{
			// This method owns the local reference it creates here.
			IntPtr native_customSdkName = JNIEnv.NewString(customSdkName);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(native_customSdkName);
				return _members.InstanceMethods.InvokeVirtualInt32Method("getCustomSdkVersion.(Ljava/lang/String;)I", this, args);
			}
			finally
			{
				// The finally deletes the local reference on both return and exception, so
				// repeated calls do not accumulate local references.
				JNIEnv.DeleteLocalRef(native_customSdkName);
			}
		}

		static Delegate GetInCurrentSessionHandler()
		{
			if (cb_inCurrentSession == null)
				cb_inCurrentSession = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_InCurrentSession);
			return cb_inCurrentSession;
		}

		static bool n_InCurrentSession(IntPtr jnienv, IntPtr native__this)
		{
			// Java's inCurrentSession on a managed subclass ends here and runs the managed
			// override of InCurrentSession.
			return GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).InCurrentSession();
		}

		[Register("inCurrentSession", "()Z", "GetInCurrentSessionHandler")]
		public virtual unsafe bool InCurrentSession()
		{
			// Takes no arguments and returns Java's boolean unchanged.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod("inCurrentSession.()Z", this, null);
		}

		static Delegate GetSetCurrentScreenName_Ljava_lang_String_Handler()
		{
			if (cb_setCurrentScreenName_Ljava_lang_String_ == null)
				cb_setCurrentScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCurrentScreenName_Ljava_lang_String_);
			return cb_setCurrentScreenName_Ljava_lang_String_;
		}

		static void n_SetCurrentScreenName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_currentScreenName)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The screen name is copied out of Java's borrowed reference before the virtual method
			// runs.
			var currentScreenName = JNIEnv.GetString(native_currentScreenName, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentScreenName(currentScreenName);
		}

		[Register("setCurrentScreenName", "(Ljava/lang/String;)V", "GetSetCurrentScreenName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCurrentScreenName(string currentScreenName)
		{
			// The Java string is created first, so it can be released in the finally whatever the
			// call does.
			IntPtr native_currentScreenName = JNIEnv.NewString(currentScreenName);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(native_currentScreenName);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setCurrentScreenName.(Ljava/lang/String;)V", this, args);
			}
			finally
			{
				// Releases the local reference made for the argument once Java has returned.
				JNIEnv.DeleteLocalRef(native_currentScreenName);
			}
		}

		/// <summary>
		/// The delegate type takes env, this, one object reference and an int and returns nothing,
		/// matching (Ljava/lang/String;I)V.
		/// </summary>
		static Delegate GetSetCustomSdkVersion_Ljava_lang_String_IHandler()
		{
			if (cb_setCustomSdkVersion_Ljava_lang_String_I == null)
				cb_setCustomSdkVersion_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V)n_SetCustomSdkVersion_Ljava_lang_String_I);
			return cb_setCustomSdkVersion_Ljava_lang_String_I;
		}

		static void n_SetCustomSdkVersion_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_customSdkName, int customSdkVersion)
		{
			var __this = GetObject<CoreMetaData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var customSdkName = JNIEnv.GetString(native_customSdkName, JniHandleOwnership.DoNotTransfer);
			// Passes both the copied name and the raw int straight to the virtual method.
			__this.SetCustomSdkVersion(customSdkName, customSdkVersion);
		}

		[Register("setCustomSdkVersion", "(Ljava/lang/String;I)V", "GetSetCustomSdkVersion_Ljava_lang_String_IHandler")]
		public virtual unsafe void SetCustomSdkVersion(string customSdkName, int customSdkVersion)
		{
			IntPtr native_customSdkName = JNIEnv.NewString(customSdkName);
			try
			{
				// Two slots in Java parameter order: the name's handle first, then the int
				// version.
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(native_customSdkName);
				args[1] = new JniArgumentValue(customSdkVersion);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setCustomSdkVersion.(Ljava/lang/String;I)V", this, args);
			}
			finally
			{
				// Only the string argument is released here; the int needs no cleanup.
				JNIEnv.DeleteLocalRef(native_customSdkName);
			}
		}
	}
}
