/*
 * Holds the static delegate caches used by CoreMetaData's connector methods. Each field starts
 * null, is filled on the first call to its connector, and is then shared by every instance.
 */
using Android.App;
using System;
using Com.Evvador.Android.Sdk;
using Java.Lang;

namespace Com.Evvador.Android.Sdk
{
	public partial class CoreMetaData
	{
		/// <summary>
		/// One field per Java method that can be dispatched to a managed override. Each field is
		/// named after the Java method and its parameter signature, and getters and setters have
		/// separate fields. The static members ActivityCount, AppForeground, CurrentActivity and
		/// CurrentActivityName have none.
		/// </summary>
		static Delegate cb_getAllCustomSdkVersions;
		static Delegate cb_getAppInboxActivity;
		static Delegate cb_setAppInboxActivity_Landroid_app_Activity_;
		static Delegate cb_getAppInstallTime;
		static Delegate cb_setAppInstallTime_J;
		static Delegate cb_isBgPing;
		static Delegate cb_setBgPing_Z;
		static Delegate cb_getCampaign;
		static Delegate cb_getCurrentSessionId;
		static Delegate cb_isCurrentUserOptedOut;
		static Delegate cb_setCurrentUserOptedOut_Z;
		static Delegate cb_isFirstRequestInSession;
		static Delegate cb_setFirstRequestInSession_Z;
		static Delegate cb_getGeofenceSDKVersion;
		static Delegate cb_setGeofenceSDKVersion_I;
		static Delegate cb_isAppLaunchPushed;
		static Delegate cb_isFirstSession;
		static Delegate cb_isInstallReferrerDataSent;
		static Delegate cb_isOffline;
		static Delegate cb_getLastSessionLength;
		static Delegate cb_isLocationForGeofence;
		static Delegate cb_setLocationForGeofence_Z;
		static Delegate cb_getLocationFromUser;
		static Delegate cb_setLocationFromUser_Landroid_location_Location_;
		static Delegate cb_getMedium;
		static Delegate cb_isProductConfigRequested;
		static Delegate cb_setProductConfigRequested_Z;
		static Delegate cb_getReferrerClickTime;
		static Delegate cb_getScreenName;
		static Delegate cb_getSource;
		static Delegate cb_isWebInterfaceInitializedExternally;
		static Delegate cb_setWebInterfaceInitializedExternally_Z;
		static Delegate cb_getWzrkParams;
		static Delegate cb_setWzrkParams_Lorg_json_JSONObject_;
		static Delegate cb_getCustomSdkVersion_Ljava_lang_String_;
		static Delegate cb_inCurrentSession;
		static Delegate cb_setCurrentScreenName_Ljava_lang_String_;
		static Delegate cb_setCustomSdkVersion_Ljava_lang_String_I;
	}
}
