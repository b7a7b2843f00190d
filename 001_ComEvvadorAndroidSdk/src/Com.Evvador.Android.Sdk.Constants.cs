using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/Constants", "", "Com.Evvador.Android.Sdk.IConstantsInvoker")]
	public partial interface IConstants : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Shared JNI member table for the Java interface named in the string. Every static-field
		/// property below resolves its field through StaticFields on this single object. The class
		/// name must match the Java type exactly; otherwise every such field read fails at runtime.
		/// Being static readonly, it is built once, when the interface's static state is first
		/// initialised, and then kept for the life of the process. The nested class declares its
		/// own _members, which hides this one inside that class.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/Constants", typeof (IConstants), true);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ALL_IDENTITY_KEYS']"
		[global::Android.Runtime.Register ("ALL_IDENTITY_KEYS")]
		public static Java.Util.HashSet AllIdentityKeys {
			// Nothing is cached on the managed side, so every read of this property makes a fresh
			// JNI call into the Java class. Any value the Java side has stored in the field by
			// then is what comes back. A caller reading it in a tight loop pays that call on each
			// pass and may want to hold the result in a local.
			get {
				// The key is the field name, a dot, then the JNI type descriptor. Here
				// ALL_IDENTITY_KEYS is the Java field name, and Ljava/util/HashSet; is the
				// descriptor for java.util.HashSet. If either part differs from the Java field's
				// declared name or type, the field cannot be found and the read throws instead of
				// returning a value.
				const string __id = "ALL_IDENTITY_KEYS.Ljava/util/HashSet;";
				// GetObjectValue returns a JNI local reference to the field's current value. Its
				// Handle is passed with TransferLocalRef, which hands ownership of that local
				// reference to GetObject. GetObject builds the Java.Util.HashSet wrapper and
				// releases the local reference itself. No DeleteLocalRef belongs here; adding one
				// would release the same reference twice.
				return global::Java.Lang.Object.GetObject<Java.Util.HashSet> (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='APP_INBOX_CTA1_INDEX']"
		[global::Android.Runtime.Register ("APP_INBOX_CTA1_INDEX")]
		public const int AppInboxCta1Index = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='APP_INBOX_CTA2_INDEX']"
		[global::Android.Runtime.Register ("APP_INBOX_CTA2_INDEX")]
		public const int AppInboxCta2Index = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='APP_INBOX_CTA3_INDEX']"
		[global::Android.Runtime.Register ("APP_INBOX_CTA3_INDEX")]
		public const int AppInboxCta3Index = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='APP_INBOX_ITEM_CONTENT_PAGE_INDEX']"
		[global::Android.Runtime.Register ("APP_INBOX_ITEM_CONTENT_PAGE_INDEX")]
		public const int AppInboxItemContentPageIndex = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='APP_INBOX_ITEM_INDEX']"
		[global::Android.Runtime.Register ("APP_INBOX_ITEM_INDEX")]
		public const int AppInboxItemIndex = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='APP_LAUNCHED_EVENT']"
		[global::Android.Runtime.Register ("APP_LAUNCHED_EVENT")]
		public const string AppLaunchedEvent = "App Launched";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='AUDIO_THUMBNAIL']"
		[global::Android.Runtime.Register ("AUDIO_THUMBNAIL")]
		public const string AudioThumbnail = "ct_audio";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='AUTH']"
		[global::Android.Runtime.Register ("AUTH")]
		public const string Auth = "auth";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='BLACK']"
		[global::Android.Runtime.Register ("BLACK")]
		public const string Black = "#000000";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='BLUE']"
		[global::Android.Runtime.Register ("BLUE")]
		public const string Blue = "#0000FF";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CACHED_GUIDS_KEY']"
		[global::Android.Runtime.Register ("CACHED_GUIDS_KEY")]
		public const string CachedGuidsKey = "cachedGUIDsKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CACHED_VARIABLES_KEY']"
		[global::Android.Runtime.Register ("CACHED_VARIABLES_KEY")]
		public const string CachedVariablesKey = "variablesKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CHANNEL_ID_MISSING_IN_PAYLOAD']"
		[global::Android.Runtime.Register ("CHANNEL_ID_MISSING_IN_PAYLOAD")]
		public const int ChannelIdMissingInPayload = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CHANNEL_ID_NOT_REGISTERED']"
		[global::Android.Runtime.Register ("CHANNEL_ID_NOT_REGISTERED")]
		public const int ChannelIdNotRegistered = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CHARGED_EVENT']"
		[global::Android.Runtime.Register ("CHARGED_EVENT")]
		public const string ChargedEvent = "Charged";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EVVADOR_IDENTIFIER']"
		[global::Android.Runtime.Register ("EVVADOR_IDENTIFIER")]
		public const string EvvadorIdentifier = "EVVADOR_IDENTIFIER";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EVVADOR_LOG_TAG']"
		[global::Android.Runtime.Register ("EVVADOR_LOG_TAG")]
		public const string EvvadorLogTag = "EvvaDor";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EVVADOR_OPTOUT']"
		[global::Android.Runtime.Register ("EVVADOR_OPTOUT")]
		public const string EvvadorOptout = "ct_optout";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EVVADOR_STORAGE_TAG']"
		[global::Android.Runtime.Register ("EVVADOR_STORAGE_TAG")]
		public const string EvvadorStorageTag = "ElvaLor";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLOSE_SYSTEM_DIALOGS']"
		[global::Android.Runtime.Register ("CLOSE_SYSTEM_DIALOGS")]
		public const string CloseSystemDialogs = "close_system_dialogs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_APP_VERSION']"
		[global::Android.Runtime.Register ("CLTAP_APP_VERSION")]
		public const string CltapAppVersion = "Version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_BLUETOOTH_ENABLED']"
		[global::Android.Runtime.Register ("CLTAP_BLUETOOTH_ENABLED")]
		public const string CltapBluetoothEnabled = "BluetoothEnabled";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_BLUETOOTH_VERSION']"
		[global::Android.Runtime.Register ("CLTAP_BLUETOOTH_VERSION")]
		public const string CltapBluetoothVersion = "BluetoothVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_CARRIER']"
		[global::Android.Runtime.Register ("CLTAP_CARRIER")]
		public const string CltapCarrier = "Carrier";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_CONNECTED_TO_WIFI']"
		[global::Android.Runtime.Register ("CLTAP_CONNECTED_TO_WIFI")]
		public const string CltapConnectedToWifi = "wifi";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_LATITUDE']"
		[global::Android.Runtime.Register ("CLTAP_LATITUDE")]
		public const string CltapLatitude = "Latitude";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_LONGITUDE']"
		[global::Android.Runtime.Register ("CLTAP_LONGITUDE")]
		public const string CltapLongitude = "Longitude";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_NETWORK_TYPE']"
		[global::Android.Runtime.Register ("CLTAP_NETWORK_TYPE")]
		public const string CltapNetworkType = "Radio";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_OS_VERSION']"
		[global::Android.Runtime.Register ("CLTAP_OS_VERSION")]
		public const string CltapOsVersion = "OS Version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_PROP_CAMPAIGN_ID']"
		[global::Android.Runtime.Register ("CLTAP_PROP_CAMPAIGN_ID")]
		public const string CltapPropCampaignId = "Campaign id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_PROP_VARIANT']"
		[global::Android.Runtime.Register ("CLTAP_PROP_VARIANT")]
		public const string CltapPropVariant = "Variant";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CLTAP_SDK_VERSION']"
		[global::Android.Runtime.Register ("CLTAP_SDK_VERSION")]
		public const string CltapSdkVersion = "SDK Version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COMMAND_ADD']"
		[global::Android.Runtime.Register ("COMMAND_ADD")]
		public const string CommandAdd = "$add";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COMMAND_DECREMENT']"
		[global::Android.Runtime.Register ("COMMAND_DECREMENT")]
		public const string CommandDecrement = "$decr";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COMMAND_DELETE']"
		[global::Android.Runtime.Register ("COMMAND_DELETE")]
		public const string CommandDelete = "$delete";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COMMAND_INCREMENT']"
		[global::Android.Runtime.Register ("COMMAND_INCREMENT")]
		public const string CommandIncrement = "$incr";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COMMAND_REMOVE']"
		[global::Android.Runtime.Register ("COMMAND_REMOVE")]
		public const string CommandRemove = "$remove";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COMMAND_SET']"
		[global::Android.Runtime.Register ("COMMAND_SET")]
		public const string CommandSet = "$set";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='COPY_TYPE']"
		[global::Android.Runtime.Register ("COPY_TYPE")]
		public const string CopyType = "copy";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CRYPTION_IV']"
		[global::Android.Runtime.Register ("CRYPTION_IV")]
		public const string CryptionIv = "<CRYPTION_IV>";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CRYPTION_SALT']"
		[global::Android.Runtime.Register ("CRYPTION_SALT")]
		public const string CryptionSalt = "<CRYPTION_SALT>";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='CUSTOM_EVVADOR_ID_PREFIX']"
		[global::Android.Runtime.Register ("CUSTOM_EVVADOR_ID_PREFIX")]
		public const string CustomEvvadorIdPrefix = "__h";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DATA_EVENT']"
		[global::Android.Runtime.Register ("DATA_EVENT")]
		public const int DataEvent = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DEEP_LINK_KEY']"
		[global::Android.Runtime.Register ("DEEP_LINK_KEY")]
		public const string DeepLinkKey = "wzrk_dl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DEFAULT_PUSH_TTL']"
		[global::Android.Runtime.Register ("DEFAULT_PUSH_TTL")]
		public const long DefaultPushTtl = 345600000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DEFINE_VARS_EVENT']"
		[global::Android.Runtime.Register ("DEFINE_VARS_EVENT")]
		public const int DefineVarsEvent = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DEVICE_ID_TAG']"
		[global::Android.Runtime.Register ("DEVICE_ID_TAG")]
		public const string DeviceIdTag = "deviceId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DISCARDED_EVENT_JSON_KEY']"
		[global::Android.Runtime.Register ("DISCARDED_EVENT_JSON_KEY")]
		public const string DiscardedEventJsonKey = "d_e";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DISCARDED_EVENT_NAME']"
		[global::Android.Runtime.Register ("DISCARDED_EVENT_NAME")]
		public const int DiscardedEventName = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DISPLAY_UNIT_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("DISPLAY_UNIT_JSON_RESPONSE_KEY")]
		public const string DisplayUnitJsonResponseKey = "adUnit_notifs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DISPLAY_UNIT_PREVIEW_PUSH_PAYLOAD_KEY']"
		[global::Android.Runtime.Register ("DISPLAY_UNIT_PREVIEW_PUSH_PAYLOAD_KEY")]
		public const string DisplayUnitPreviewPushPayloadKey = "wzrk_adunit";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DND_START']"
		[global::Android.Runtime.Register ("DND_START")]
		public const string DndStart = "22:00";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='DND_STOP']"
		[global::Android.Runtime.Register ("DND_STOP")]
		public const string DndStop = "06:00";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='D_SRC']"
		[global::Android.Runtime.Register ("D_SRC")]
		public const string DSrc = "d_src";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='D_SRC_PI_R']"
		[global::Android.Runtime.Register ("D_SRC_PI_R")]
		public const string DSrcPiR = "PI_R";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='D_SRC_PI_WM']"
		[global::Android.Runtime.Register ("D_SRC_PI_WM")]
		public const string DSrcPiWm = "PI_WM";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EMPTY_NOTIFICATION_ID']"
		[global::Android.Runtime.Register ("EMPTY_NOTIFICATION_ID")]
		public const int EmptyNotificationId = (int) -1000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EMPTY_STRING']"
		[global::Android.Runtime.Register ("EMPTY_STRING")]
		public const string EmptyString = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ENCRYPTION_FLAG_ALL_SUCCESS']"
		[global::Android.Runtime.Register ("ENCRYPTION_FLAG_ALL_SUCCESS")]
		public const int EncryptionFlagAllSuccess = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ENCRYPTION_FLAG_CGK_SUCCESS']"
		[global::Android.Runtime.Register ("ENCRYPTION_FLAG_CGK_SUCCESS")]
		public const int EncryptionFlagCgkSuccess = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ENCRYPTION_FLAG_DB_SUCCESS']"
		[global::Android.Runtime.Register ("ENCRYPTION_FLAG_DB_SUCCESS")]
		public const int EncryptionFlagDbSuccess = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ENCRYPTION_FLAG_FAIL']"
		[global::Android.Runtime.Register ("ENCRYPTION_FLAG_FAIL")]
		public const int EncryptionFlagFail = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ERROR_KEY']"
		[global::Android.Runtime.Register ("ERROR_KEY")]
		public const string ErrorKey = "wzrk_error";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ERROR_PROFILE_PREFIX']"
		[global::Android.Runtime.Register ("ERROR_PROFILE_PREFIX")]
		public const string ErrorProfilePrefix = "__i";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EVENT_NAME_NULL']"
		[global::Android.Runtime.Register ("EVENT_NAME_NULL")]
		public const int EventNameNull = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='EXTRAS_FROM']"
		[global::Android.Runtime.Register ("EXTRAS_FROM")]
		public const string ExtrasFrom = "extras_from";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FALLBACK_ID_TAG']"
		[global::Android.Runtime.Register ("FALLBACK_ID_TAG")]
		public const string FallbackIdTag = "fallbackId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FCM_FALLBACK_NOTIFICATION_CHANNEL_ID']"
		[global::Android.Runtime.Register ("FCM_FALLBACK_NOTIFICATION_CHANNEL_ID")]
		public const string FcmFallbackNotificationChannelId = "fcm_fallback_notification_channel";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FCM_FALLBACK_NOTIFICATION_CHANNEL_NAME']"
		[global::Android.Runtime.Register ("FCM_FALLBACK_NOTIFICATION_CHANNEL_NAME")]
		public const string FcmFallbackNotificationChannelName = "Misc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FEATURE_DISPLAY_UNIT']"
		[global::Android.Runtime.Register ("FEATURE_DISPLAY_UNIT")]
		public const string FeatureDisplayUnit = "DisplayUnit : ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FEATURE_FLAG_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("FEATURE_FLAG_JSON_RESPONSE_KEY")]
		public const string FeatureFlagJsonResponseKey = "ff_notifs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FEATURE_FLAG_UNIT']"
		[global::Android.Runtime.Register ("FEATURE_FLAG_UNIT")]
		public const string FeatureFlagUnit = "Feature Flag : ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FETCH_EVENT']"
		[global::Android.Runtime.Register ("FETCH_EVENT")]
		public const int FetchEvent = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FETCH_TYPE_FF']"
		[global::Android.Runtime.Register ("FETCH_TYPE_FF")]
		public const int FetchTypeFf = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FETCH_TYPE_IN_APPS']"
		[global::Android.Runtime.Register ("FETCH_TYPE_IN_APPS")]
		public const int FetchTypeInApps = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FETCH_TYPE_PC']"
		[global::Android.Runtime.Register ("FETCH_TYPE_PC")]
		public const int FetchTypePc = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FETCH_TYPE_VARIABLES']"
		[global::Android.Runtime.Register ("FETCH_TYPE_VARIABLES")]
		public const int FetchTypeVariables = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='FLUSH_PUSH_IMPRESSIONS_ONE_TIME_WORKER_NAME']"
		[global::Android.Runtime.Register ("FLUSH_PUSH_IMPRESSIONS_ONE_TIME_WORKER_NAME")]
		public const string FlushPushImpressionsOneTimeWorkerName = "CTFlushPushImpressionsOneTime";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='GEOFENCES_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("GEOFENCES_JSON_RESPONSE_KEY")]
		public const string GeofencesJsonResponseKey = "geofences";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='GEOFENCE_ENTERED_EVENT_NAME']"
		[global::Android.Runtime.Register ("GEOFENCE_ENTERED_EVENT_NAME")]
		public const string GeofenceEnteredEventName = "Geocluster Entered";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='GEOFENCE_EXITED_EVENT_NAME']"
		[global::Android.Runtime.Register ("GEOFENCE_EXITED_EVENT_NAME")]
		public const string GeofenceExitedEventName = "Geocluster Exited";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='GREEN']"
		[global::Android.Runtime.Register ("GREEN")]
		public const string Green = "#00FF00";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='GUID_PREFIX_GOOGLE_AD_ID']"
		[global::Android.Runtime.Register ("GUID_PREFIX_GOOGLE_AD_ID")]
		public const string GuidPrefixGoogleAdId = "__g";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='HEADER_DOMAIN_NAME']"
		[global::Android.Runtime.Register ("HEADER_DOMAIN_NAME")]
		public const string HeaderDomainName = "X-WZRK-RD";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='HEADER_MUTE']"
		[global::Android.Runtime.Register ("HEADER_MUTE")]
		public const string HeaderMute = "X-WZRK-MUTE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ICON_BASE_URL']"
		[global::Android.Runtime.Register ("ICON_BASE_URL")]
		public const string IconBaseUrl = "http://static.analytics-vendor.example/android/ico/";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='IMAGE_PLACEHOLDER']"
		[global::Android.Runtime.Register ("IMAGE_PLACEHOLDER")]
		public const string ImagePlaceholder = "ct_image";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_CLOSE_IV_WIDTH']"
		[global::Android.Runtime.Register ("INAPP_CLOSE_IV_WIDTH")]
		public const int InappCloseIvWidth = (int) 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_DATA_TAG']"
		[global::Android.Runtime.Register ("INAPP_DATA_TAG")]
		public const string InappDataTag = "d";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_DELIVERY_MODE_KEY']"
		[global::Android.Runtime.Register ("INAPP_DELIVERY_MODE_KEY")]
		public const string InappDeliveryModeKey = "inapp_delivery_mode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_FC_LIMITS']"
		[global::Android.Runtime.Register ("INAPP_FC_LIMITS")]
		public const string InappFcLimits = "frequencyLimits";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_HTML_SPLIT']"
		[global::Android.Runtime.Register ("INAPP_HTML_SPLIT")]
		public const string InappHtmlSplit = "\"##Vars##\"";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_HTML_TAG']"
		[global::Android.Runtime.Register ("INAPP_HTML_TAG")]
		public const string InappHtmlTag = "html";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_ID_IN_PAYLOAD']"
		[global::Android.Runtime.Register ("INAPP_ID_IN_PAYLOAD")]
		public const string InappIdInPayload = "ti";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_IMAGE_INTERSTITIAL_CONFIG']"
		[global::Android.Runtime.Register ("INAPP_IMAGE_INTERSTITIAL_CONFIG")]
		public const string InappImageInterstitialConfig = "imageInterstitialConfig";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_IMAGE_INTERSTITIAL_HTML_NAME']"
		[global::Android.Runtime.Register ("INAPP_IMAGE_INTERSTITIAL_HTML_NAME")]
		public const string InappImageInterstitialHtmlName = "image_interstitial.html";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_IMAGE_INTERSTITIAL_TYPE']"
		[global::Android.Runtime.Register ("INAPP_IMAGE_INTERSTITIAL_TYPE")]
		public const string InappImageInterstitialType = "image-interstitial";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("INAPP_JSON_RESPONSE_KEY")]
		public const string InappJsonResponseKey = "inapp_notifs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_JS_ENABLED']"
		[global::Android.Runtime.Register ("INAPP_JS_ENABLED")]
		public const string InappJsEnabled = "isJsEnabled";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_KEY']"
		[global::Android.Runtime.Register ("INAPP_KEY")]
		public const string InappKey = "inApp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_MAX_DISPLAY_COUNT']"
		[global::Android.Runtime.Register ("INAPP_MAX_DISPLAY_COUNT")]
		public const string InappMaxDisplayCount = "mdc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_MAX_PER_DAY_KEY']"
		[global::Android.Runtime.Register ("INAPP_MAX_PER_DAY_KEY")]
		public const string InappMaxPerDayKey = "imp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_MAX_PER_SESSION_KEY']"
		[global::Android.Runtime.Register ("INAPP_MAX_PER_SESSION_KEY")]
		public const string InappMaxPerSessionKey = "imc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_NOTIFS_APP_LAUNCHED_KEY']"
		[global::Android.Runtime.Register ("INAPP_NOTIFS_APP_LAUNCHED_KEY")]
		public const string InappNotifsAppLaunchedKey = "inapp_notifs_applaunched";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_NOTIFS_KEY_CS']"
		[global::Android.Runtime.Register ("INAPP_NOTIFS_KEY_CS")]
		public const string InappNotifsKeyCs = "inapp_notifs_cs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_NOTIFS_KEY_SS']"
		[global::Android.Runtime.Register ("INAPP_NOTIFS_KEY_SS")]
		public const string InappNotifsKeySs = "inapp_notifs_ss";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_NOTIFS_STALE_KEY']"
		[global::Android.Runtime.Register ("INAPP_NOTIFS_STALE_KEY")]
		public const string InappNotifsStaleKey = "inapp_stale";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_NOTIF_DARKEN_SCREEN']"
		[global::Android.Runtime.Register ("INAPP_NOTIF_DARKEN_SCREEN")]
		public const string InappNotifDarkenScreen = "dk";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_NOTIF_SHOW_CLOSE']"
		[global::Android.Runtime.Register ("INAPP_NOTIF_SHOW_CLOSE")]
		public const string InappNotifShowClose = "sc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_OCCURRENCE_LIMITS']"
		[global::Android.Runtime.Register ("INAPP_OCCURRENCE_LIMITS")]
		public const string InappOccurrenceLimits = "occurrenceLimits";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_OPERATOR']"
		[global::Android.Runtime.Register ("INAPP_OPERATOR")]
		public const string InappOperator = "operator";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_POSITION']"
		[global::Android.Runtime.Register ("INAPP_POSITION")]
		public const string InappPosition = "pos";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_POSITION_BOTTOM']"
		[global::Android.Runtime.Register ("INAPP_POSITION_BOTTOM")]
		public const char InappPositionBottom = 'b';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_POSITION_CENTER']"
		[global::Android.Runtime.Register ("INAPP_POSITION_CENTER")]
		public const char InappPositionCenter = 'c';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_POSITION_LEFT']"
		[global::Android.Runtime.Register ("INAPP_POSITION_LEFT")]
		public const char InappPositionLeft = 'l';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_POSITION_RIGHT']"
		[global::Android.Runtime.Register ("INAPP_POSITION_RIGHT")]
		public const char InappPositionRight = 'r';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_POSITION_TOP']"
		[global::Android.Runtime.Register ("INAPP_POSITION_TOP")]
		public const char InappPositionTop = 't';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_PREVIEW_PUSH_PAYLOAD_KEY']"
		[global::Android.Runtime.Register ("INAPP_PREVIEW_PUSH_PAYLOAD_KEY")]
		public const string InappPreviewPushPayloadKey = "wzrk_inapp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_PREVIEW_PUSH_PAYLOAD_TYPE_KEY']"
		[global::Android.Runtime.Register ("INAPP_PREVIEW_PUSH_PAYLOAD_TYPE_KEY")]
		public const string InappPreviewPushPayloadTypeKey = "wzrk_inapp_type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_PRIORITY']"
		[global::Android.Runtime.Register ("INAPP_PRIORITY")]
		public const string InappPriority = "priority";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_PROPERTYNAME']"
		[global::Android.Runtime.Register ("INAPP_PROPERTYNAME")]
		public const string InappPropertyname = "propertyName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_SS_EVAL_META']"
		[global::Android.Runtime.Register ("INAPP_SS_EVAL_META")]
		public const string InappSsEvalMeta = "inapps_eval";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_SUPPRESSED']"
		[global::Android.Runtime.Register ("INAPP_SUPPRESSED")]
		public const string InappSuppressed = "suppressed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_SUPPRESSED_META']"
		[global::Android.Runtime.Register ("INAPP_SUPPRESSED_META")]
		public const string InappSuppressedMeta = "inapps_suppressed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_WHEN_LIMITS']"
		[global::Android.Runtime.Register ("INAPP_WHEN_LIMITS")]
		public const string InappWhenLimits = "whenLimit";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_WHEN_TRIGGERS']"
		[global::Android.Runtime.Register ("INAPP_WHEN_TRIGGERS")]
		public const string InappWhenTriggers = "whenTriggers";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_WINDOW']"
		[global::Android.Runtime.Register ("INAPP_WINDOW")]
		public const string InappWindow = "w";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_WZRK_CGID']"
		[global::Android.Runtime.Register ("INAPP_WZRK_CGID")]
		public const string InappWzrkCgid = "wzrk_cgId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_WZRK_PIVOT']"
		[global::Android.Runtime.Register ("INAPP_WZRK_PIVOT")]
		public const string InappWzrkPivot = "wzrk_pivot";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_X_DP']"
		[global::Android.Runtime.Register ("INAPP_X_DP")]
		public const string InappXDp = "xdp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_X_PERCENT']"
		[global::Android.Runtime.Register ("INAPP_X_PERCENT")]
		public const string InappXPercent = "xp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_Y_DP']"
		[global::Android.Runtime.Register ("INAPP_Y_DP")]
		public const string InappYDp = "ydp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INAPP_Y_PERCENT']"
		[global::Android.Runtime.Register ("INAPP_Y_PERCENT")]
		public const string InappYPercent = "yp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INBOX_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("INBOX_JSON_RESPONSE_KEY")]
		public const string InboxJsonResponseKey = "inbox_notifs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INBOX_PREVIEW_PUSH_PAYLOAD_KEY']"
		[global::Android.Runtime.Register ("INBOX_PREVIEW_PUSH_PAYLOAD_KEY")]
		public const string InboxPreviewPushPayloadKey = "wzrk_inbox";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_COUNTRY_CODE']"
		[global::Android.Runtime.Register ("INVALID_COUNTRY_CODE")]
		public const int InvalidCountryCode = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_CT_CUSTOM_ID']"
		[global::Android.Runtime.Register ("INVALID_CT_CUSTOM_ID")]
		public const int InvalidCtCustomId = (int) 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_INCREMENT_DECREMENT_VALUE']"
		[global::Android.Runtime.Register ("INVALID_INCREMENT_DECREMENT_VALUE")]
		public const int InvalidIncrementDecrementValue = (int) 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_MULTI_VALUE']"
		[global::Android.Runtime.Register ("INVALID_MULTI_VALUE")]
		public const int InvalidMultiValue = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_MULTI_VALUE_KEY']"
		[global::Android.Runtime.Register ("INVALID_MULTI_VALUE_KEY")]
		public const int InvalidMultiValueKey = (int) 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_PHONE']"
		[global::Android.Runtime.Register ("INVALID_PHONE")]
		public const int InvalidPhone = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='INVALID_PROFILE_PROP_ARRAY_COUNT']"
		[global::Android.Runtime.Register ("INVALID_PROFILE_PROP_ARRAY_COUNT")]
		public const int InvalidProfilePropArrayCount = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ACCOUNT_ID']"
		[global::Android.Runtime.Register ("KEY_ACCOUNT_ID")]
		public const string KeyAccountId = "accountId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ACCOUNT_REGION']"
		[global::Android.Runtime.Register ("KEY_ACCOUNT_REGION")]
		public const string KeyAccountRegion = "accountRegion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ACCOUNT_TOKEN']"
		[global::Android.Runtime.Register ("KEY_ACCOUNT_TOKEN")]
		public const string KeyAccountToken = "accountToken";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ACTION']"
		[global::Android.Runtime.Register ("KEY_ACTION")]
		public const string KeyAction = "action";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ACTIONS']"
		[global::Android.Runtime.Register ("KEY_ACTIONS")]
		public const string KeyActions = "actions";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ANALYTICS_ONLY']"
		[global::Android.Runtime.Register ("KEY_ANALYTICS_ONLY")]
		public const string KeyAnalyticsOnly = "analyticsOnly";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ANDROID']"
		[global::Android.Runtime.Register ("KEY_ANDROID")]
		public const string KeyAndroid = "android";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_BACKGROUND_SYNC']"
		[global::Android.Runtime.Register ("KEY_BACKGROUND_SYNC")]
		public const string KeyBackgroundSync = "backgroundSync";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_BETA']"
		[global::Android.Runtime.Register ("KEY_BETA")]
		public const string KeyBeta = "beta";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_BG']"
		[global::Android.Runtime.Register ("KEY_BG")]
		public const string KeyBg = "bg";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_BORDER']"
		[global::Android.Runtime.Register ("KEY_BORDER")]
		public const string KeyBorder = "border";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_BUTTONS']"
		[global::Android.Runtime.Register ("KEY_BUTTONS")]
		public const string KeyButtons = "buttons";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_C2A']"
		[global::Android.Runtime.Register ("KEY_C2A")]
		public const string KeyC2a = "wzrk_c2a";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_COLOR']"
		[global::Android.Runtime.Register ("KEY_COLOR")]
		public const string KeyColor = "color";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CONFIG']"
		[global::Android.Runtime.Register ("KEY_CONFIG")]
		public const string KeyConfig = "config";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CONTENT']"
		[global::Android.Runtime.Register ("KEY_CONTENT")]
		public const string KeyContent = "content";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CONTENT_TYPE']"
		[global::Android.Runtime.Register ("KEY_CONTENT_TYPE")]
		public const string KeyContentType = "content_type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_COUNTS_PER_INAPP']"
		[global::Android.Runtime.Register ("KEY_COUNTS_PER_INAPP")]
		public const string KeyCountsPerInapp = "counts_per_inapp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_COUNTS_SHOWN_TODAY']"
		[global::Android.Runtime.Register ("KEY_COUNTS_SHOWN_TODAY")]
		public const string KeyCountsShownToday = "istc_inapp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CREATED_POST_APP_LAUNCH']"
		[global::Android.Runtime.Register ("KEY_CREATED_POST_APP_LAUNCH")]
		public const string KeyCreatedPostAppLaunch = "createdPostAppLaunch";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CT_TYPE']"
		[global::Android.Runtime.Register ("KEY_CT_TYPE")]
		public const string KeyCtType = "ct_type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CUSTOM_HTML']"
		[global::Android.Runtime.Register ("KEY_CUSTOM_HTML")]
		public const string KeyCustomHtml = "custom-html";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_CUSTOM_KV']"
		[global::Android.Runtime.Register ("KEY_CUSTOM_KV")]
		public const string KeyCustomKv = "custom_kv";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_DATE']"
		[global::Android.Runtime.Register ("KEY_DATE")]
		public const string KeyDate = "date";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_DEBUG_LEVEL']"
		[global::Android.Runtime.Register ("KEY_DEBUG_LEVEL")]
		public const string KeyDebugLevel = "debugLevel";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_DEFAULT_INSTANCE']"
		[global::Android.Runtime.Register ("KEY_DEFAULT_INSTANCE")]
		public const string KeyDefaultInstance = "isDefaultInstance";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_DISABLE_APP_LAUNCHED']"
		[global::Android.Runtime.Register ("KEY_DISABLE_APP_LAUNCHED")]
		public const string KeyDisableAppLaunched = "disableAppLaunchedEvent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_DOMAIN_NAME']"
		[global::Android.Runtime.Register ("KEY_DOMAIN_NAME")]
		public const string KeyDomainName = "comms_dmn";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EFC']"
		[global::Android.Runtime.Register ("KEY_EFC")]
		public const string KeyEfc = "efc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EMPTY']"
		[global::Android.Runtime.Register ("KEY_EMPTY")]
		public const int KeyEmpty = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENABLE_CUSTOM_CT_ID']"
		[global::Android.Runtime.Register ("KEY_ENABLE_CUSTOM_CT_ID")]
		public const string KeyEnableCustomCtId = "getEnableCustomEvvaDorId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_CGK']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_CGK")]
		public const string KeyEncryptionCgk = "cgk";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_EMAIL']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_EMAIL")]
		public const string KeyEncryptionEmail = "Email";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_FLAG_STATUS']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_FLAG_STATUS")]
		public const string KeyEncryptionFlagStatus = "encryptionFlagStatus";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_IDENTITY']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_IDENTITY")]
		public const string KeyEncryptionIdentity = "Identity";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_INAPP_CS']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_INAPP_CS")]
		public const string KeyEncryptionInappCs = "cs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_INAPP_SS']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_INAPP_SS")]
		public const string KeyEncryptionInappSs = "ss";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_LEVEL']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_LEVEL")]
		public const string KeyEncryptionLevel = "encryptionLevel";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_MIGRATION']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_MIGRATION")]
		public const string KeyEncryptionMigration = "encryptionmigration";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_NAME']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_NAME")]
		public const string KeyEncryptionName = "Name";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ENCRYPTION_PHONE']"
		[global::Android.Runtime.Register ("KEY_ENCRYPTION_PHONE")]
		public const string KeyEncryptionPhone = "Phone";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EVENT_NAME']"
		[global::Android.Runtime.Register ("KEY_EVENT_NAME")]
		public const string KeyEventName = "eventName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EVENT_PROPERTIES']"
		[global::Android.Runtime.Register ("KEY_EVENT_PROPERTIES")]
		public const string KeyEventProperties = "eventProperties";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EVT_DATA']"
		[global::Android.Runtime.Register ("KEY_EVT_DATA")]
		public const string KeyEvtData = "evtData";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EVT_NAME']"
		[global::Android.Runtime.Register ("KEY_EVT_NAME")]
		public const string KeyEvtName = "evtName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_EXCLUDE_GLOBAL_CAPS']"
		[global::Android.Runtime.Register ("KEY_EXCLUDE_GLOBAL_CAPS")]
		public const string KeyExcludeGlobalCaps = "excludeGlobalFCaps";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_FALLBACK_NOTIFICATION_SETTINGS']"
		[global::Android.Runtime.Register ("KEY_FALLBACK_NOTIFICATION_SETTINGS")]
		public const string KeyFallbackNotificationSettings = "fbSettings";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_FCM_SENDER_ID']"
		[global::Android.Runtime.Register ("KEY_FCM_SENDER_ID")]
		public const string KeyFcmSenderId = "fcmSenderId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_FIRST_TS']"
		[global::Android.Runtime.Register ("KEY_FIRST_TS")]
		public const string KeyFirstTs = "comms_first_ts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_FREQUENCY']"
		[global::Android.Runtime.Register ("KEY_FREQUENCY")]
		public const string KeyFrequency = "frequency";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_GEO_RADIUS_PROPERTIES']"
		[global::Android.Runtime.Register ("KEY_GEO_RADIUS_PROPERTIES")]
		public const string KeyGeoRadiusProperties = "geoRadius";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_HAS_LINKS']"
		[global::Android.Runtime.Register ("KEY_HAS_LINKS")]
		public const string KeyHasLinks = "hasLinks";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_HAS_URL']"
		[global::Android.Runtime.Register ("KEY_HAS_URL")]
		public const string KeyHasUrl = "hasUrl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_HIDE_CLOSE']"
		[global::Android.Runtime.Register ("KEY_HIDE_CLOSE")]
		public const string KeyHideClose = "close";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_I']"
		[global::Android.Runtime.Register ("KEY_I")]
		public const string KeyI = "comms_i";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ICON']"
		[global::Android.Runtime.Register ("KEY_ICON")]
		public const string KeyIcon = "icon";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ID']"
		[global::Android.Runtime.Register ("KEY_ID")]
		public const string KeyId = "id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_IDENTITY_TYPES']"
		[global::Android.Runtime.Register ("KEY_IDENTITY_TYPES")]
		public const string KeyIdentityTypes = "identityTypes";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_IS_READ']"
		[global::Android.Runtime.Register ("KEY_IS_READ")]
		public const string KeyIsRead = "isRead";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_IS_TABLET']"
		[global::Android.Runtime.Register ("KEY_IS_TABLET")]
		public const string KeyIsTablet = "tablet";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ITEMS']"
		[global::Android.Runtime.Register ("KEY_ITEMS")]
		public const string KeyItems = "Items";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ITEM_PROPERTIES']"
		[global::Android.Runtime.Register ("KEY_ITEM_PROPERTIES")]
		public const string KeyItemProperties = "itemProperties";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_J']"
		[global::Android.Runtime.Register ("KEY_J")]
		public const string KeyJ = "comms_j";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_KEY']"
		[global::Android.Runtime.Register ("KEY_KEY")]
		public const string KeyKey = "key";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_KV']"
		[global::Android.Runtime.Register ("KEY_KV")]
		public const string KeyKv = "kv";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_LANDSCAPE']"
		[global::Android.Runtime.Register ("KEY_LANDSCAPE")]
		public const string KeyLandscape = "hasLandscape";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_LAST_TS']"
		[global::Android.Runtime.Register ("KEY_LAST_TS")]
		public const string KeyLastTs = "comms_last_ts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_LIMIT']"
		[global::Android.Runtime.Register ("KEY_LIMIT")]
		public const string KeyLimit = "limit";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_LINKS']"
		[global::Android.Runtime.Register ("KEY_LINKS")]
		public const string KeyLinks = "links";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_MAX_PER_DAY']"
		[global::Android.Runtime.Register ("KEY_MAX_PER_DAY")]
		public const string KeyMaxPerDay = "istmcd_inapp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_MEDIA']"
		[global::Android.Runtime.Register ("KEY_MEDIA")]
		public const string KeyMedia = "media";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_MEDIA_LANDSCAPE']"
		[global::Android.Runtime.Register ("KEY_MEDIA_LANDSCAPE")]
		public const string KeyMediaLandscape = "mediaLandscape";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_MESSAGE']"
		[global::Android.Runtime.Register ("KEY_MESSAGE")]
		public const string KeyMessage = "message";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_MSG']"
		[global::Android.Runtime.Register ("KEY_MSG")]
		public const string KeyMsg = "msg";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_MUTED']"
		[global::Android.Runtime.Register ("KEY_MUTED")]
		public const string KeyMuted = "comms_mtd";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_ORIENTATION']"
		[global::Android.Runtime.Register ("KEY_ORIENTATION")]
		public const string KeyOrientation = "orientation";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("KEY_PACKAGE_NAME")]
		public const string KeyPackageName = "packageName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_PERSONALIZATION']"
		[global::Android.Runtime.Register ("KEY_PERSONALIZATION")]
		public const string KeyPersonalization = "personalization";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_PORTRAIT']"
		[global::Android.Runtime.Register ("KEY_PORTRAIT")]
		public const string KeyPortrait = "hasPortrait";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_POSTER_URL']"
		[global::Android.Runtime.Register ("KEY_POSTER_URL")]
		public const string KeyPosterUrl = "poster";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_PROPERTY_VALUE']"
		[global::Android.Runtime.Register ("KEY_PROPERTY_VALUE")]
		public const string KeyPropertyValue = "propertyValue";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_PROXY_DOMAIN']"
		[global::Android.Runtime.Register ("KEY_PROXY_DOMAIN")]
		public const string KeyProxyDomain = "proxyDomain";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_RADIUS']"
		[global::Android.Runtime.Register ("KEY_RADIUS")]
		public const string KeyRadius = "radius";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_REQUEST_FOR_NOTIFICATION_PERMISSION']"
		[global::Android.Runtime.Register ("KEY_REQUEST_FOR_NOTIFICATION_PERMISSION")]
		public const string KeyRequestForNotificationPermission = "rfp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_SPIKY_PROXY_DOMAIN']"
		[global::Android.Runtime.Register ("KEY_SPIKY_PROXY_DOMAIN")]
		public const string KeySpikyProxyDomain = "spikyProxyDomain";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_SSL_PINNING']"
		[global::Android.Runtime.Register ("KEY_SSL_PINNING")]
		public const string KeySslPinning = "sslPinning";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_T']"
		[global::Android.Runtime.Register ("KEY_T")]
		public const string KeyT = "t";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TAGS']"
		[global::Android.Runtime.Register ("KEY_TAGS")]
		public const string KeyTags = "tags";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TDC']"
		[global::Android.Runtime.Register ("KEY_TDC")]
		public const string KeyTdc = "tdc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TEXT']"
		[global::Android.Runtime.Register ("KEY_TEXT")]
		public const string KeyText = "text";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TITLE']"
		[global::Android.Runtime.Register ("KEY_TITLE")]
		public const string KeyTitle = "title";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TLC']"
		[global::Android.Runtime.Register ("KEY_TLC")]
		public const string KeyTlc = "tlc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TRIGGERS_PER_INAPP']"
		[global::Android.Runtime.Register ("KEY_TRIGGERS_PER_INAPP")]
		public const string KeyTriggersPerInapp = "triggers_per_inapp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_TYPE']"
		[global::Android.Runtime.Register ("KEY_TYPE")]
		public const string KeyType = "type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_URL']"
		[global::Android.Runtime.Register ("KEY_URL")]
		public const string KeyUrl = "url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_USE_GOOGLE_AD_ID']"
		[global::Android.Runtime.Register ("KEY_USE_GOOGLE_AD_ID")]
		public const string KeyUseGoogleAdId = "useGoogleAdId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_VALUE']"
		[global::Android.Runtime.Register ("KEY_VALUE")]
		public const string KeyValue = "value";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_WZRK_PARAMS']"
		[global::Android.Runtime.Register ("KEY_WZRK_PARAMS")]
		public const string KeyWzrkParams = "wzrkParams";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='KEY_WZRK_TTL']"
		[global::Android.Runtime.Register ("KEY_WZRK_TTL")]
		public const string KeyWzrkTtl = "wzrk_ttl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_ACCOUNT_ID']"
		[global::Android.Runtime.Register ("LABEL_ACCOUNT_ID")]
		public const string LabelAccountId = "EVVADOR_ACCOUNT_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_BACKGROUND_SYNC']"
		[global::Android.Runtime.Register ("LABEL_BACKGROUND_SYNC")]
		public const string LabelBackgroundSync = "EVVADOR_BACKGROUND_SYNC";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_BETA']"
		[global::Android.Runtime.Register ("LABEL_BETA")]
		public const string LabelBeta = "EVVADOR_BETA";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_CUSTOM_ID']"
		[global::Android.Runtime.Register ("LABEL_CUSTOM_ID")]
		public const string LabelCustomId = "EVVADOR_USE_CUSTOM_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_DEFAULT_CHANNEL_ID']"
		[global::Android.Runtime.Register ("LABEL_DEFAULT_CHANNEL_ID")]
		public const string LabelDefaultChannelId = "EVVADOR_DEFAULT_CHANNEL_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_DISABLE_APP_LAUNCH']"
		[global::Android.Runtime.Register ("LABEL_DISABLE_APP_LAUNCH")]
		public const string LabelDisableAppLaunch = "EVVADOR_DISABLE_APP_LAUNCHED";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_ENCRYPTION_LEVEL']"
		[global::Android.Runtime.Register ("LABEL_ENCRYPTION_LEVEL")]
		public const string LabelEncryptionLevel = "EVVADOR_ENCRYPTION_LEVEL";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_FCM_SENDER_ID']"
		[global::Android.Runtime.Register ("LABEL_FCM_SENDER_ID")]
		public const string LabelFcmSenderId = "FCM_SENDER_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_INAPP_EXCLUDE']"
		[global::Android.Runtime.Register ("LABEL_INAPP_EXCLUDE")]
		public const string LabelInappExclude = "EVVADOR_INAPP_EXCLUDE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_INTENT_SERVICE']"
		[global::Android.Runtime.Register ("LABEL_INTENT_SERVICE")]
		public const string LabelIntentService = "EVVADOR_INTENT_SERVICE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_NOTIFICATION_ICON']"
		[global::Android.Runtime.Register ("LABEL_NOTIFICATION_ICON")]
		public const string LabelNotificationIcon = "EVVADOR_NOTIFICATION_ICON";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LABEL_PACKAGE_NAME")]
		public const string LabelPackageName = "EVVADOR_APP_PACKAGE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_PROXY_DOMAIN']"
		[global::Android.Runtime.Register ("LABEL_PROXY_DOMAIN")]
		public const string LabelProxyDomain = "EVVADOR_PROXY_DOMAIN";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_REGION']"
		[global::Android.Runtime.Register ("LABEL_REGION")]
		public const string LabelRegion = "EVVADOR_REGION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_SPIKY_PROXY_DOMAIN']"
		[global::Android.Runtime.Register ("LABEL_SPIKY_PROXY_DOMAIN")]
		public const string LabelSpikyProxyDomain = "EVVADOR_SPIKY_PROXY_DOMAIN";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_SSL_PINNING']"
		[global::Android.Runtime.Register ("LABEL_SSL_PINNING")]
		public const string LabelSslPinning = "EVVADOR_SSL_PINNING";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_TOKEN']"
		[global::Android.Runtime.Register ("LABEL_TOKEN")]
		public const string LabelToken = "EVVADOR_TOKEN";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LABEL_USE_GOOGLE_AD_ID']"
		[global::Android.Runtime.Register ("LABEL_USE_GOOGLE_AD_ID")]
		public const string LabelUseGoogleAdId = "EVVADOR_USE_GOOGLE_AD_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LAST_SESSION_EPOCH']"
		[global::Android.Runtime.Register ("LAST_SESSION_EPOCH")]
		public const string LastSessionEpoch = "sexe";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LEGACY_IDENTITY_KEYS']"
		[global::Android.Runtime.Register ("LEGACY_IDENTITY_KEYS")]
		public static Java.Util.HashSet LegacyIdentityKeys {
			// Follows the same read-through pattern as AllIdentityKeys. When the Java field holds
			// null, the reference handle is zero and GetObject produces no wrapper. Callers
			// therefore need to handle a null result, even though the property type does not mark
			// it as nullable.
			get {
				// Keep this string in step with the name in the Register attribute above the
				// property, because both refer to the same Java field. Renaming the Java field
				// means changing both together.
				const string __id = "LEGACY_IDENTITY_KEYS.Ljava/util/HashSet;";
				// The binding's Java.Util.HashSet is not generic, so the elements it holds come
				// back as Java.Lang.Object values rather than typed managed strings. Code checking
				// membership works with Java objects on both sides.
				return global::Java.Lang.Object.GetObject<Java.Util.HashSet> (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LIGHT_BLUE']"
		[global::Android.Runtime.Register ("LIGHT_BLUE")]
		public const string LightBlue = "#818ce5";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LOCATION_PING_INTERVAL_IN_SECONDS']"
		[global::Android.Runtime.Register ("LOCATION_PING_INTERVAL_IN_SECONDS")]
		public const int LocationPingIntervalInSeconds = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LOG_TAG_GEOFENCES']"
		[global::Android.Runtime.Register ("LOG_TAG_GEOFENCES")]
		public const string LogTagGeofences = "Geofences : ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LOG_TAG_INAPP']"
		[global::Android.Runtime.Register ("LOG_TAG_INAPP")]
		public const string LogTagInapp = "InApp : ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LOG_TAG_PRODUCT_CONFIG']"
		[global::Android.Runtime.Register ("LOG_TAG_PRODUCT_CONFIG")]
		public const string LogTagProductConfig = "Product Config : ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='LOG_TAG_SIGNED_CALL']"
		[global::Android.Runtime.Register ("LOG_TAG_SIGNED_CALL")]
		public const string LogTagSignedCall = "SignedCall : ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MAX_DELAY_FREQUENCY']"
		[global::Android.Runtime.Register ("MAX_DELAY_FREQUENCY")]
		public const int MaxDelayFrequency = (int) 600000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MAX_KEY_LENGTH']"
		[global::Android.Runtime.Register ("MAX_KEY_LENGTH")]
		public const int MaxKeyLength = (int) 120;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MAX_MULTI_VALUE_ARRAY_LENGTH']"
		[global::Android.Runtime.Register ("MAX_MULTI_VALUE_ARRAY_LENGTH")]
		public const int MaxMultiValueArrayLength = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MAX_MULTI_VALUE_LENGTH']"
		[global::Android.Runtime.Register ("MAX_MULTI_VALUE_LENGTH")]
		public const int MaxMultiValueLength = (int) 512;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MAX_VALUE_LENGTH']"
		[global::Android.Runtime.Register ("MAX_VALUE_LENGTH")]
		public const int MaxValueLength = (int) 512;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MEDIUM_CRYPT_KEYS']"
		[global::Android.Runtime.Register ("MEDIUM_CRYPT_KEYS")]
		public static Java.Util.HashSet MediumCryptKeys {
			// A JNI local reference is valid only on the thread that received it, and only until
			// it is released. That is why the value is wrapped at once, inside the same expression
			// that fetched it, instead of keeping the raw handle.
			get {
				// MEDIUM_CRYPT_KEYS must be spelled exactly as in Java, since JNI field names are
				// case-sensitive. The descriptor again says the field is a java.util.HashSet.
				const string __id = "MEDIUM_CRYPT_KEYS.Ljava/util/HashSet;";
				// Ownership of the fetched local reference passes to the wrapper through
				// TransferLocalRef, so this getter leaves no references behind on the calling
				// thread.
				return global::Java.Lang.Object.GetObject<Java.Util.HashSet> (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MULTI_USER_PREFIX']"
		[global::Android.Runtime.Register ("MULTI_USER_PREFIX")]
		public const string MultiUserPrefix = "mt_";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='MULTI_VALUE_CHARS_LIMIT_EXCEEDED']"
		[global::Android.Runtime.Register ("MULTI_VALUE_CHARS_LIMIT_EXCEEDED")]
		public const int MultiValueCharsLimitExceeded = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NAMESPACE_IJ']"
		[global::Android.Runtime.Register ("NAMESPACE_IJ")]
		public const string NamespaceIj = "IJ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NETWORK_INFO']"
		[global::Android.Runtime.Register ("NETWORK_INFO")]
		public const string NetworkInfo = "NetworkInfo";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NONE_CRYPT_KEYS']"
		[global::Android.Runtime.Register ("NONE_CRYPT_KEYS")]
		public static Java.Util.HashSet NoneCryptKeys {
			// Each property does its own lookup, so a failure reading one field, such as a renamed
			// or retyped Java field, throws only from that property. The other properties stay
			// readable.
			get {
				// Same name-dot-descriptor key shape; NONE_CRYPT_KEYS is looked up as a static
				// HashSet field on the Java interface.
				const string __id = "NONE_CRYPT_KEYS.Ljava/util/HashSet;";
				// The wrapper returned here is created for this call. Holding it keeps the managed
				// side tied to the Java set object until the wrapper is released.
				return global::Java.Lang.Object.GetObject<Java.Util.HashSet> (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_CLICKED_EVENT_NAME']"
		[global::Android.Runtime.Register ("NOTIFICATION_CLICKED_EVENT_NAME")]
		public const string NotificationClickedEventName = "Notification Clicked";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_ID_TAG']"
		[global::Android.Runtime.Register ("NOTIFICATION_ID_TAG")]
		public const string NotificationIdTag = "wzrk_id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_ID_TAG_INTERVAL']"
		[global::Android.Runtime.Register ("NOTIFICATION_ID_TAG_INTERVAL")]
		public const int NotificationIdTagInterval = (int) 5000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_PERMISSION_REQUEST_CODE']"
		[global::Android.Runtime.Register ("NOTIFICATION_PERMISSION_REQUEST_CODE")]
		public const int NotificationPermissionRequestCode = (int) 102;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_RENDER_FALLBACK']"
		[global::Android.Runtime.Register ("NOTIFICATION_RENDER_FALLBACK")]
		public const string NotificationRenderFallback = "wzrk_fallback";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_TAG']"
		[global::Android.Runtime.Register ("NOTIFICATION_TAG")]
		public const string NotificationTag = "wzrk_pn";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_VIEWED_DISABLED']"
		[global::Android.Runtime.Register ("NOTIFICATION_VIEWED_DISABLED")]
		public const int NotificationViewedDisabled = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_VIEWED_EVENT_NAME']"
		[global::Android.Runtime.Register ("NOTIFICATION_VIEWED_EVENT_NAME")]
		public const string NotificationViewedEventName = "Notification Viewed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIFICATION_VIEWED_ID_TAG_INTERVAL']"
		[global::Android.Runtime.Register ("NOTIFICATION_VIEWED_ID_TAG_INTERVAL")]
		public const int NotificationViewedIdTagInterval = (int) 2000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIF_ICON']"
		[global::Android.Runtime.Register ("NOTIF_ICON")]
		public const string NotifIcon = "ico";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIF_MSG']"
		[global::Android.Runtime.Register ("NOTIF_MSG")]
		public const string NotifMsg = "nm";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIF_PRIORITY']"
		[global::Android.Runtime.Register ("NOTIF_PRIORITY")]
		public const string NotifPriority = "pr";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NOTIF_TITLE']"
		[global::Android.Runtime.Register ("NOTIF_TITLE")]
		public const string NotifTitle = "nt";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NULL_STRING_ARRAY']"
		[global::Android.Runtime.Register ("NULL_STRING_ARRAY")]
		public static IList<string> NullStringArray {
			// Array-valued field: the result is exposed as IList<string> rather than a Java
			// collection wrapper. Element access therefore uses ordinary managed indexing.
			get {
				// [Ljava/lang/String; is the JNI descriptor for a one-dimensional array of
				// java.lang.String; the leading bracket marks one array dimension. Declaring the
				// field with a different element type on the Java side would make this lookup
				// fail.
				const string __id = "NULL_STRING_ARRAY.[Ljava/lang/String;";
				// JavaArray<string>.FromJniHandle turns the array reference into a managed string
				// list. With TransferLocalRef it also takes over the local reference, so the
				// getter does not release it itself.
				return JavaArray<string>.FromJniHandle (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='NV_EVENT']"
		[global::Android.Runtime.Register ("NV_EVENT")]
		public const int NvEvent = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='OBJECT_VALUE_NOT_PRIMITIVE']"
		[global::Android.Runtime.Register ("OBJECT_VALUE_NOT_PRIMITIVE")]
		public const int ObjectValueNotPrimitive = (int) 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='OBJECT_VALUE_NOT_PRIMITIVE_PROFILE']"
		[global::Android.Runtime.Register ("OBJECT_VALUE_NOT_PRIMITIVE_PROFILE")]
		public const int ObjectValueNotPrimitiveProfile = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='OMR_INVOKE_TIME_IN_MILLIS']"
		[global::Android.Runtime.Register ("OMR_INVOKE_TIME_IN_MILLIS")]
		public const string OmrInvokeTimeInMillis = "omr_invoke_time_in_millis";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ONE_DAY_IN_MILLIS']"
		[global::Android.Runtime.Register ("ONE_DAY_IN_MILLIS")]
		public const long OneDayInMillis = 86400000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='ONE_MIN_IN_MILLIS']"
		[global::Android.Runtime.Register ("ONE_MIN_IN_MILLIS")]
		public const long OneMinInMillis = 60000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PAGE_EVENT']"
		[global::Android.Runtime.Register ("PAGE_EVENT")]
		public const int PageEvent = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='piiDBKeys']"
		[global::Android.Runtime.Register ("piiDBKeys")]
		public static Java.Util.HashSet PiiDBKeys {
			// The Java field name here is the lower camel case piiDBKeys, unlike the upper-case
			// names of the other fields. The C# property name does not decide what is read; only
			// the __id string does.
			get {
				// The case must match exactly: PIIDBKEYS or piiDbKeys would name a different,
				// non-existent field, and the read would throw.
				const string __id = "piiDBKeys.Ljava/util/HashSet;";
				// Follows the same local-reference handover as the other HashSet getters, so the
				// calling thread is left holding no extra references.
				return global::Java.Lang.Object.GetObject<Java.Util.HashSet> (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PING_EVENT']"
		[global::Android.Runtime.Register ("PING_EVENT")]
		public const int PingEvent = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PIVOT_IDENTIFIER']"
		[global::Android.Runtime.Register ("PIVOT_IDENTIFIER")]
		public const string PivotIdentifier = "pivot";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PN_IMAGE_CONNECTION_TIMEOUT_IN_MILLIS']"
		[global::Android.Runtime.Register ("PN_IMAGE_CONNECTION_TIMEOUT_IN_MILLIS")]
		public const int PnImageConnectionTimeoutInMillis = (int) 1000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PN_IMAGE_DOWNLOAD_TIMEOUT_IN_MILLIS']"
		[global::Android.Runtime.Register ("PN_IMAGE_DOWNLOAD_TIMEOUT_IN_MILLIS")]
		public const long PnImageDownloadTimeoutInMillis = 5000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PN_IMAGE_READ_TIMEOUT_IN_MILLIS']"
		[global::Android.Runtime.Register ("PN_IMAGE_READ_TIMEOUT_IN_MILLIS")]
		public const int PnImageReadTimeoutInMillis = (int) 5000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PN_LARGE_ICON_DOWNLOAD_TIMEOUT_IN_MILLIS']"
		[global::Android.Runtime.Register ("PN_LARGE_ICON_DOWNLOAD_TIMEOUT_IN_MILLIS")]
		public const long PnLargeIconDownloadTimeoutInMillis = 2000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PREFS_EVALUATED_INAPP_KEY_SS']"
		[global::Android.Runtime.Register ("PREFS_EVALUATED_INAPP_KEY_SS")]
		public const string PrefsEvaluatedInappKeySs = "evaluated_ss";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PREFS_INAPP_KEY_CS']"
		[global::Android.Runtime.Register ("PREFS_INAPP_KEY_CS")]
		public const string PrefsInappKeyCs = "inapp_notifs_cs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PREFS_INAPP_KEY_SS']"
		[global::Android.Runtime.Register ("PREFS_INAPP_KEY_SS")]
		public const string PrefsInappKeySs = "inapp_notifs_ss";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PREFS_SUPPRESSED_INAPP_KEY_CS']"
		[global::Android.Runtime.Register ("PREFS_SUPPRESSED_INAPP_KEY_CS")]
		public const string PrefsSuppressedInappKeyCs = "suppressed_ss";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PRIMARY_DOMAIN']"
		[global::Android.Runtime.Register ("PRIMARY_DOMAIN")]
		public const string PrimaryDomain = "analytics-prod.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PRIORITY_HIGH']"
		[global::Android.Runtime.Register ("PRIORITY_HIGH")]
		public const string PriorityHigh = "high";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PRIORITY_MAX']"
		[global::Android.Runtime.Register ("PRIORITY_MAX")]
		public const string PriorityMax = "max";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PRIORITY_NORMAL']"
		[global::Android.Runtime.Register ("PRIORITY_NORMAL")]
		public const string PriorityNormal = "normal";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PRIORITY_UNKNOWN']"
		[global::Android.Runtime.Register ("PRIORITY_UNKNOWN")]
		public const string PriorityUnknown = "fcm_unknown";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PROFILE_EVENT']"
		[global::Android.Runtime.Register ("PROFILE_EVENT")]
		public const int ProfileEvent = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PROP_VALUE_NOT_PRIMITIVE']"
		[global::Android.Runtime.Register ("PROP_VALUE_NOT_PRIMITIVE")]
		public const int PropValueNotPrimitive = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PT_INPUT_KEY']"
		[global::Android.Runtime.Register ("PT_INPUT_KEY")]
		public const string PtInputKey = "pt_input_reply";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PT_NOTIF_ID']"
		[global::Android.Runtime.Register ("PT_NOTIF_ID")]
		public const string PtNotifId = "notificationId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PUSH_DELAY_MS']"
		[global::Android.Runtime.Register ("PUSH_DELAY_MS")]
		public const int PushDelayMs = (int) 1000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='PUSH_KEY_EMPTY']"
		[global::Android.Runtime.Register ("PUSH_KEY_EMPTY")]
		public const int PushKeyEmpty = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='RAISED_EVENT']"
		[global::Android.Runtime.Register ("RAISED_EVENT")]
		public const int RaisedEvent = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='REGION_EUROPE']"
		[global::Android.Runtime.Register ("REGION_EUROPE")]
		public const string RegionEurope = "eu1";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='REGION_INDIA']"
		[global::Android.Runtime.Register ("REGION_INDIA")]
		public const string RegionIndia = "in1";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='REMOTE_CONFIG_FLAG_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("REMOTE_CONFIG_FLAG_JSON_RESPONSE_KEY")]
		public const string RemoteConfigFlagJsonResponseKey = "pc_notifs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='REQUEST_VARIABLES_JSON_RESPONSE_KEY']"
		[global::Android.Runtime.Register ("REQUEST_VARIABLES_JSON_RESPONSE_KEY")]
		public const string RequestVariablesJsonResponseKey = "vars";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='RESTRICTED_EVENT_NAME']"
		[global::Android.Runtime.Register ("RESTRICTED_EVENT_NAME")]
		public const int RestrictedEventName = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='RESTRICTED_MULTI_VALUE_KEY']"
		[global::Android.Runtime.Register ("RESTRICTED_MULTI_VALUE_KEY")]
		public const int RestrictedMultiValueKey = (int) 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SC_CAMPAIGN_OPT_OUT_EVENT_NAME']"
		[global::Android.Runtime.Register ("SC_CAMPAIGN_OPT_OUT_EVENT_NAME")]
		public const string ScCampaignOptOutEventName = "SCCampaignOptOut";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SC_END_EVENT_NAME']"
		[global::Android.Runtime.Register ("SC_END_EVENT_NAME")]
		public const string ScEndEventName = "SCEnd";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SC_INCOMING_EVENT_NAME']"
		[global::Android.Runtime.Register ("SC_INCOMING_EVENT_NAME")]
		public const string ScIncomingEventName = "SCIncoming";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SC_OUTGOING_EVENT_NAME']"
		[global::Android.Runtime.Register ("SC_OUTGOING_EVENT_NAME")]
		public const string ScOutgoingEventName = "SCOutgoing";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SEPARATOR_COMMA']"
		[global::Android.Runtime.Register ("SEPARATOR_COMMA")]
		public const string SeparatorComma = ",";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SESSION_ID_LAST']"
		[global::Android.Runtime.Register ("SESSION_ID_LAST")]
		public const string SessionIdLast = "lastSessionId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SESSION_LENGTH_MINS']"
		[global::Android.Runtime.Register ("SESSION_LENGTH_MINS")]
		public const int SessionLengthMins = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SPIKY_HEADER_DOMAIN_NAME']"
		[global::Android.Runtime.Register ("SPIKY_HEADER_DOMAIN_NAME")]
		public const string SpikyHeaderDomainName = "X-WZRK-SPIKY-RD";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SPIKY_KEY_DOMAIN_NAME']"
		[global::Android.Runtime.Register ("SPIKY_KEY_DOMAIN_NAME")]
		public const string SpikyKeyDomainName = "comms_dmn_spiky";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SP_KEY_PROFILE_IDENTITIES']"
		[global::Android.Runtime.Register ("SP_KEY_PROFILE_IDENTITIES")]
		public const string SpKeyProfileIdentities = "SP_KEY_PROFILE_IDENTITIES";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='SYSTEM_EVENTS']"
		[global::Android.Runtime.Register ("SYSTEM_EVENTS")]
		public static IList<string> SystemEvents {
			// Second array-valued field: read-through like the others, with its content decided
			// entirely by the Java side at the moment of the read.
			get {
				// SYSTEM_EVENTS is read as a String array field, using the same descriptor format
				// as NULL_STRING_ARRAY.
				const string __id = "SYSTEM_EVENTS.[Ljava/lang/String;";
				// Converts the Java array to IList<string> and transfers the local reference, so
				// each access yields a list reflecting the Java field at that moment.
				return JavaArray<string>.FromJniHandle (_members.StaticFields.GetObjectValue (
					__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='TAG_FEATURE_IN_APPS']"
		[global::Android.Runtime.Register ("TAG_FEATURE_IN_APPS")]
		public const string TagFeatureInApps = "TAG_FEATURE_IN_APPS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='TEST_IDENTIFIER']"
		[global::Android.Runtime.Register ("TEST_IDENTIFIER")]
		public const string TestIdentifier = "0_0";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='TYPE_EMAIL']"
		[global::Android.Runtime.Register ("TYPE_EMAIL")]
		public const string TypeEmail = "Email";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='TYPE_IDENTITY']"
		[global::Android.Runtime.Register ("TYPE_IDENTITY")]
		public const string TypeIdentity = "Identity";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='TYPE_PHONE']"
		[global::Android.Runtime.Register ("TYPE_PHONE")]
		public const string TypePhone = "Phone";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='UNABLE_TO_SET_CT_CUSTOM_ID']"
		[global::Android.Runtime.Register ("UNABLE_TO_SET_CT_CUSTOM_ID")]
		public const int UnableToSetCtCustomId = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='USE_CUSTOM_ID_FALLBACK']"
		[global::Android.Runtime.Register ("USE_CUSTOM_ID_FALLBACK")]
		public const int UseCustomIdFallback = (int) 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='USE_CUSTOM_ID_MISSING_IN_MANIFEST']"
		[global::Android.Runtime.Register ("USE_CUSTOM_ID_MISSING_IN_MANIFEST")]
		public const int UseCustomIdMissingInManifest = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='VALUE_CHARS_LIMIT_EXCEEDED']"
		[global::Android.Runtime.Register ("VALUE_CHARS_LIMIT_EXCEEDED")]
		public const int ValueCharsLimitExceeded = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='variablePayloadType']"
		[global::Android.Runtime.Register ("variablePayloadType")]
		public const string VariablePayloadType = "varsPayload";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='VIDEO_THUMBNAIL']"
		[global::Android.Runtime.Register ("VIDEO_THUMBNAIL")]
		public const string VideoThumbnail = "ct_video_1";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WHITE']"
		[global::Android.Runtime.Register ("WHITE")]
		public const string White = "#FFFFFF";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_ACCT_ID_KEY']"
		[global::Android.Runtime.Register ("WZRK_ACCT_ID_KEY")]
		public const string WzrkAcctIdKey = "wzrk_acct_id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_ACTIONS']"
		[global::Android.Runtime.Register ("WZRK_ACTIONS")]
		public const string WzrkActions = "wzrk_acts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_BADGE_COUNT']"
		[global::Android.Runtime.Register ("WZRK_BADGE_COUNT")]
		public const string WzrkBadgeCount = "wzrk_bc";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_BADGE_ICON']"
		[global::Android.Runtime.Register ("WZRK_BADGE_ICON")]
		public const string WzrkBadgeIcon = "wzrk_bi";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_BIG_PICTURE']"
		[global::Android.Runtime.Register ("WZRK_BIG_PICTURE")]
		public const string WzrkBigPicture = "wzrk_bp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_BPDS']"
		[global::Android.Runtime.Register ("WZRK_BPDS")]
		public const string WzrkBpds = "wzrk_bpds";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_CHANNEL_ID']"
		[global::Android.Runtime.Register ("WZRK_CHANNEL_ID")]
		public const string WzrkChannelId = "wzrk_cid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_COLLAPSE']"
		[global::Android.Runtime.Register ("WZRK_COLLAPSE")]
		public const string WzrkCollapse = "wzrk_ck";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_COLOR']"
		[global::Android.Runtime.Register ("WZRK_COLOR")]
		public const string WzrkColor = "wzrk_clr";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_FETCH']"
		[global::Android.Runtime.Register ("WZRK_FETCH")]
		public const string WzrkFetch = "wzrk_fetch";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_FROM']"
		[global::Android.Runtime.Register ("WZRK_FROM")]
		public const string WzrkFrom = "CTPushNotificationReceiver";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_FROM_KEY']"
		[global::Android.Runtime.Register ("WZRK_FROM_KEY")]
		public const string WzrkFromKey = "wzrk_from";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_MSG_SUMMARY']"
		[global::Android.Runtime.Register ("WZRK_MSG_SUMMARY")]
		public const string WzrkMsgSummary = "wzrk_nms";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_PN_PRT']"
		[global::Android.Runtime.Register ("WZRK_PN_PRT")]
		public const string WzrkPnPrt = "wzrk_pn_prt";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_PREFIX']"
		[global::Android.Runtime.Register ("WZRK_PREFIX")]
		public const string WzrkPrefix = "wzrk_";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_PUSH_ID']"
		[global::Android.Runtime.Register ("WZRK_PUSH_ID")]
		public const string WzrkPushId = "wzrk_pid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_PUSH_SILENT']"
		[global::Android.Runtime.Register ("WZRK_PUSH_SILENT")]
		public const string WzrkPushSilent = "wzrk_pn_s";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_RNV']"
		[global::Android.Runtime.Register ("WZRK_RNV")]
		public const string WzrkRnv = "wzrk_rnv";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_SOUND']"
		[global::Android.Runtime.Register ("WZRK_SOUND")]
		public const string WzrkSound = "wzrk_sound";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_SUBTITLE']"
		[global::Android.Runtime.Register ("WZRK_SUBTITLE")]
		public const string WzrkSubtitle = "wzrk_st";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_TIME_TO_LIVE']"
		[global::Android.Runtime.Register ("WZRK_TIME_TO_LIVE")]
		public const string WzrkTimeToLive = "wzrk_ttl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_TIME_TO_LIVE_OFFSET']"
		[global::Android.Runtime.Register ("WZRK_TIME_TO_LIVE_OFFSET")]
		public const string WzrkTimeToLiveOffset = "wzrk_ttl_offset";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/field[@name='WZRK_TSR_FB']"
		[global::Android.Runtime.Register ("WZRK_TSR_FB")]
		public const string WzrkTsrFb = "wzrk_tsr_fb";

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk']/interface[@name='Constants']/interface[@name='Constants.IdentityType']"
		[global::Android.Runtime.Register ("com/evvador/android/sdk/Constants$IdentityType", DoNotGenerateAcw = true)]
		internal class IIdentityTypeInvoker : global::Java.Lang.Object, global::Java.Lang.Annotation.IAnnotation, global::Com.Evvador.Android.Sdk.IConstants.IIdentityType {

			/// <summary>
			/// Separate member table for the nested IdentityType Java type. The dollar sign is how
			/// JNI names a nested class, so this binds Constants$IdentityType rather than
			/// Constants. Its managed peer type is this class itself, which is what ThresholdType
			/// later reports.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/Constants$IdentityType", typeof (global::Com.Evvador.Android.Sdk.IConstants.IIdentityTypeInvoker));

			/// <summary>
			/// Handle of the statically known IdentityType class, taken from the peer table.
			/// Validate tests incoming objects against it. It is read from _members on every access
			/// and never deleted here, unlike class_ref, which each instance owns.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					// PeerReference is the class reference kept by the peer table. Only its raw
					// Handle is handed out, so callers must not delete it; doing so would break
					// later lookups that share the table.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns this class's own member table, so the base wrapper uses the IdentityType
			/// table instead of one belonging to its base type or to the outer Constants interface.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Reports class_ref, the runtime class captured in the constructor. For an object of a
			/// class implementing IdentityType, this is that concrete class rather than
			/// IdentityType itself. After Dispose it reports zero.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the managed peer type recorded in _members, which is this class, as passed
			/// to its constructor.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to this object's own Java class, created in the constructor and
			/// deleted in Dispose. It is an instance field because objects wrapped by this class
			/// may have different runtime classes. IntPtr.Zero means either not yet set or already
			/// released. Every method ID below is looked up against it.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Hides the base GetObject so the result is typed as IIdentityType. The work is done
			/// by Java.Lang.Object.GetObject, which finds or creates the managed wrapper for the
			/// handle. The return type is nullable because a zero handle yields no object.
			/// </summary>
			public static new IIdentityType? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// The transfer argument is passed through unchanged. A caller passing
				// TransferLocalRef therefore gives up its local reference here, while
				// DoNotTransfer leaves ownership with the caller.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IConstants.IIdentityType> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so it executes before any base or
			/// instance state exists. A handle to an object that is not an IdentityType stops
			/// construction with an exception. Without this check, the wrapper's method calls would
			/// look up methods on the wrong class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The check is against java_class_ref, the declared type, so any subclass or
				// implementing class passes. Under the JNI rules a null reference counts as an
				// instance of every class, so a zero handle is not rejected by this test. The
				// exception message includes the real class name, taken from the object itself.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.Constants.IdentityType"));
				// The handle is returned unchanged, so the base constructor receives exactly what
				// the caller passed, along with the caller's transfer mode.
				return handle;
			}

			/// <summary>
			/// Releases the class reference owned by this instance, then lets the base class
			/// release the wrapped object. The disposing flag is not consulted, so class_ref is
			/// freed both on an explicit Dispose and on the finalizer path.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// Because the field is zeroed after the first release, this guard stops a second
				// Dispose from deleting the same global reference again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing also means ThresholdClass reports zero from now on, and a method-ID
				// lookup attempted after disposal would have no class to search.
				this.class_ref = IntPtr.Zero;
				// Base disposal comes after this class's own reference is dropped, following the
				// usual order of derived cleanup before base cleanup.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Construction order matters. Validate checks the handle first. The base constructor
			/// then adopts it according to transfer. Only after that is Handle usable for the class
			/// lookup in the body.
			/// </summary>
			public IIdentityTypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns the object's actual runtime class as a local reference,
				// which is valid only for the current native call on this thread.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoting it to a global reference lets class_ref outlive the current call and
				// be used from any thread, for every later method-ID lookup and ThresholdClass
				// read.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is deleted at once because the global one now keeps the
				// class alive. Leaving local references behind would fill the per-call local
				// reference table, which JNI limits in size.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the callback through which Java calls annotationType on a
			/// managed peer. Static, so every instance shares one delegate; it stays null until
			/// GetAnnotationTypeHandler first runs.
			/// </summary>
			static Delegate? cb_annotationType;
#pragma warning disable 0169
			/// <summary>
			/// Builds the callback delegate on the first request and returns the same one
			/// afterwards. Keeping it in a static field also keeps the delegate reachable, so the
			/// garbage collector cannot reclaim it while native code may still call through it.
			/// </summary>
			static Delegate GetAnnotationTypeHandler ()
			{
				// CreateDelegate wraps n_AnnotationType in a delegate of the marshal type given in
				// the cast. That type must match the method exactly: two pointer parameters and a
				// pointer result.
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
				return cb_annotationType;
			}

			/// <summary>
			/// Entry point for Java calling annotationType on a managed peer. jnienv is the calling
			/// thread's JNI environment, and native__this is the Java object being called on. The
			/// result must be a JNI handle that Java can read.
			/// </summary>
			static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
			{
				// Uses DoNotTransfer because the reference belongs to the calling Java frame, and
				// the wrapper must not delete it. The null-forgiving operator only silences the
				// compiler; it checks nothing at runtime.
				global::Com.Evvador.Android.Sdk.IConstants.IIdentityType __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IConstants.IIdentityType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle turns the managed Class result into a new local reference for
				// the return value, which Java then owns. A null result becomes a zero handle,
				// which Java sees as null.
				return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for annotationType. It is per instance because the ID is resolved
			/// against this instance's class_ref; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_annotationType;
			/// <summary>
			/// Calls Java's annotationType on the wrapped object. The method ID is found once using
			/// the exact JNI signature (no arguments, Class result). The call then dispatches
			/// virtually on Handle, so the runtime class's implementation runs.
			/// </summary>
			public unsafe global::Java.Lang.Class AnnotationType ()
			{
				// Lazy lookup: the first call pays for GetMethodID, and later calls on this
				// instance reuse the ID. If the name or descriptor did not match a method visible
				// from class_ref, the lookup would throw here, before any call is made.
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
				// CallObjectMethod returns a new local reference. TransferLocalRef lets the Class
				// wrapper take ownership of it and release it, so nothing is left on the calling
				// thread.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Cached delegate for Java calling equals on a managed peer. It is created on demand
			/// and shared by every instance, in the same way as the annotationType handler.
			/// </summary>
			static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Wraps n_Equals_Ljava_lang_Object_, which takes three pointer parameters and returns
			/// a bool, matching the marshal delegate type it is cast to.
			/// </summary>
			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
				return cb_equals_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java-to-managed equals. native_obj is the argument Java passed, and it may be a null
			/// reference.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				// Resolves the managed peer for the receiver without taking ownership of the
				// caller's reference.
				global::Com.Evvador.Android.Sdk.IConstants.IIdentityType __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IConstants.IIdentityType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument is also wrapped with DoNotTransfer. A zero handle here gives a null
				// obj, which is passed on as null rather than failing.
				global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
				// The comparison is whatever the peer's Equals does. The bool it returns goes back
				// to Java as the boolean result of equals.
				return __this.Equals (obj);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the equals method ID, resolved against class_ref like the
			/// other IDs in this class.
			/// </summary>
			IntPtr id_equals_Ljava_lang_Object_;
			/// <summary>
			/// Managed-to-Java equals. The argument is packed into a one-element JValue array, and
			/// the wrapped object's Java equals decides the result.
			/// </summary>
			public unsafe bool Equals (global::Java.Lang.Object? obj)
			{
				// The descriptor (Ljava/lang/Object;)Z is Java's equals signature: one Object
				// parameter and a boolean return. A narrower parameter type would not match.
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
				// stackalloc puts the argument array on the stack, so it needs no freeing and
				// exists only for this call; this pointer use is why the method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				// JValue takes the object's JNI handle. A null obj becomes a null Java argument,
				// so equals(null) reaches Java like any other call.
				__args [0] = new JValue (obj);
				try {
					// CallBooleanMethod converts Java's boolean to a C# bool. The args pointer is
					// read only during the call, while the stack space is still valid.
					return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for Java calling hashCode on a managed peer. It is created on first
			/// use and reused afterwards.
			/// </summary>
			static Delegate? cb_hashCode;
#pragma warning disable 0169
			/// <summary>
			/// The same lazy pattern as the other handlers. The delegate kept in the static field
			/// stays reachable for as long as the class is loaded.
			/// </summary>
			static Delegate GetGetHashCodeHandler ()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
				return cb_hashCode;
			}

			/// <summary>
			/// Returns the managed peer's GetHashCode result to Java as its int hash, with no
			/// conversion.
			/// </summary>
			static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Evvador.Android.Sdk.IConstants.IIdentityType __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IConstants.IIdentityType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetHashCode ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the hashCode method ID.
			/// </summary>
			IntPtr id_hashCode;
			/// <summary>
			/// Asks Java for the wrapped object's hashCode, so the value comes from the Java
			/// implementation rather than from the managed wrapper's identity.
			/// </summary>
			public unsafe int GetHashCode ()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
				// CallIntMethod returns the int directly. No reference is created, so there is
				// nothing to release.
				return JNIEnv.CallIntMethod (Handle, id_hashCode);
			}

			/// <summary>
			/// Cached delegate for Java calling toString on a managed peer.
			/// </summary>
			static Delegate? cb_toString;
#pragma warning disable 0169
			static Delegate GetToStringHandler ()
			{
				// Builds the delegate around n_ToString on first request; its marshal type must
				// match the two pointer parameters and pointer result of n_ToString.
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
				return cb_toString;
			}

			/// <summary>
			/// Java-to-managed toString. The managed text has to be handed back as a Java string
			/// reference, not as a managed object.
			/// </summary>
			static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Evvador.Android.Sdk.IConstants.IIdentityType __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.IConstants.IIdentityType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// NewString creates a Java string from the managed text and returns its local
				// reference for Java to take over. The managed string itself is not kept.
				return JNIEnv.NewString (__this.ToString ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the toString method ID.
			/// </summary>
			IntPtr id_toString;
			/// <summary>
			/// Returns Java's toString text for the wrapped object as a managed string.
			/// </summary>
			public unsafe string ToString ()
			{
				// Descriptor ()Ljava/lang/String; means no parameters and a String return.
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// GetString copies the Java characters into a managed string and, with
				// TransferLocalRef, deletes the returned local reference afterwards. The
				// null-forgiving operator assumes Java did not return null; it does not check.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
			}

		}
	}
}
