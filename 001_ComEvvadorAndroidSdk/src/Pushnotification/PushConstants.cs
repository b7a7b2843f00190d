/*
 * A C# binding for a Java class of push notification constants. Most members are C# constants
 * whose values the compiler copies into any calling code. FcmLogTag is the exception: each read
 * fetches it from the Java static field through JNI, using the lookup table held in _members. The
 * whole class is marked obsolete in favour of IPushConstants, and its internal constructor stops
 * code outside this assembly from creating or deriving from it.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Pushnotification {
	/// <summary>
	/// <para>Contains constants used for push notification processing </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/PushConstants", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants' type. This class will be removed in a future release.")]
	public abstract class PushConstants : global::Java.Lang.Object {
		/// <summary>
		/// Register ties each member to the Java field of that name. Because these are const,
		/// callers compiled against a value keep it even if it changes here or on the Java side, so
		/// the two sides must be kept equal and callers rebuilt after any change.
		/// </summary>
		[Register ("ADM_DELIVERY_TYPE")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.AdmDeliveryType'. This class will be removed in a future release.")]
		public const string AdmDeliveryType = (string) "adm";

		/// <summary>
		/// Each registration-id property is its delivery type plus "_token": "adm" gives
		/// "adm_token", "bps" gives "bps_token", "fcm" gives "fcm_token", and "hps" gives
		/// "hps_token".
		/// </summary>
		[Register ("ADM_PROPERTY_REG_ID")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.AdmPropertyRegId'. This class will be removed in a future release.")]
		public const string AdmPropertyRegId = (string) "adm_token";

		/// <summary>
		/// The SDK class values are dotted Java class names, unlike the slash-separated JNI path in
		/// the class's Register attribute.
		/// </summary>
		[Register ("ADM_SDK_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.AdmSdkClass'. This class will be removed in a future release.")]
		public const string AdmSdkClass = (string) "com.amazon.device.messaging.ADM";

		/// <summary>
		/// The two platform codes are distinct small integers: AndroidPlatform is 1 and
		/// AmazonPlatform is 2.
		/// </summary>
		[Register ("AMAZON_PLATFORM")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.AmazonPlatform'. This class will be removed in a future release.")]
		public const int AmazonPlatform = (int) 2;

		[Register ("ANDROID_PLATFORM")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.AndroidPlatform'. This class will be removed in a future release.")]
		public const int AndroidPlatform = (int) 1;

		[Register ("BAIDU_DELIVERY_TYPE")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.BaiduDeliveryType'. This class will be removed in a future release.")]
		public const string BaiduDeliveryType = (string) "bps";

		[Register ("BAIDU_SDK_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.BaiduSdkClass'. This class will be removed in a future release.")]
		public const string BaiduSdkClass = (string) "com.baidu.android.pushservice.PushMessageReceiver";

		[Register ("BPS_PROPERTY_REG_ID")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.BpsPropertyRegId'. This class will be removed in a future release.")]
		public const string BpsPropertyRegId = (string) "bps_token";

		/// <summary>
		/// The provider class values are also dotted Java class names, one for each delivery type
		/// declared here.
		/// </summary>
		[Register ("CT_ADM_PROVIDER_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.CtAdmProviderClass'. This class will be removed in a future release.")]
		public const string CtAdmProviderClass = (string) "com.evvador.android.adm.AmazonPushProvider";

		[Register ("CT_BAIDU_PROVIDER_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.CtBaiduProviderClass'. This class will be removed in a future release.")]
		public const string CtBaiduProviderClass = (string) "com.evvador.android.bps.BaiduPushProvider";

		[Register ("CT_FIREBASE_PROVIDER_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.CtFirebaseProviderClass'. This class will be removed in a future release.")]
		public const string CtFirebaseProviderClass = (string) "com.evvador.android.sdk.pushnotification.fcm.FcmPushProvider";

		[Register ("CT_HUAWEI_PROVIDER_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.CtHuaweiProviderClass'. This class will be removed in a future release.")]
		public const string CtHuaweiProviderClass = (string) "com.evvador.android.hms.HmsPushProvider";

		[Register ("FCM_DELIVERY_TYPE")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.FcmDeliveryType'. This class will be removed in a future release.")]
		public const string FcmDeliveryType = (string) "fcm";

		[Register ("FCM_PROPERTY_REG_ID")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.FcmPropertyRegId'. This class will be removed in a future release.")]
		public const string FcmPropertyRegId = (string) "fcm_token";

		[Register ("FIREBASE_SDK_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.FirebaseSdkClass'. This class will be removed in a future release.")]
		public const string FirebaseSdkClass = (string) "com.google.firebase.messaging.FirebaseMessagingService";

		/// <summary>
		/// The member name says Hms, but the value is "hps", which matches the HpsPropertyRegId
		/// prefix.
		/// </summary>
		[Register ("HMS_DELIVERY_TYPE")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.HmsDeliveryType'. This class will be removed in a future release.")]
		public const string HmsDeliveryType = (string) "hps";

		[Register ("HPS_PROPERTY_REG_ID")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.HpsPropertyRegId'. This class will be removed in a future release.")]
		public const string HpsPropertyRegId = (string) "hps_token";

		[Register ("HUAWEI_SDK_CLASS")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.HuaweiSdkClass'. This class will be removed in a future release.")]
		public const string HuaweiSdkClass = (string) "com.huawei.hms.push.HmsMessageService";

		[Register ("LOG_TAG")]
		[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.LogTag'. This class will be removed in a future release.")]
		public const string LogTag = (string) "PushProvider";

		/// <summary>
		/// An empty internal constructor means code outside this assembly can neither create nor
		/// subclass the type, even though it is abstract and public.
		/// </summary>
		internal PushConstants ()
		{
		}

		/// <summary>
		/// Unlike the constants above, this value is not copied at compile time. Each get makes a
		/// fresh JNI read of the Java static field.
		/// </summary>
		public static string FcmLogTag {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/class[@name='PushConstants']/field[@name='FCM_LOG_TAG']"
			[Register ("FCM_LOG_TAG")]
			[global::System.Obsolete ("Use 'Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.FcmLogTag'. This class will be removed in a future release.")]
			get {
				// The lookup key is the field name, a dot, and the JNI type descriptor. If the
				// descriptor does not match the Java field's type, the field lookup fails.
				const string __id = "FCM_LOG_TAG.Ljava/lang/String;";
			// This returns a JNI reference to the Java string that the field currently holds.
			var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets GetString take ownership of the local reference and
				// release it after copying the text into a .NET string, so the caller has nothing
				// to free.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The peer-members table resolves static fields against the Java class at this
		/// slash-separated path. The path must match the class's Register attribute for FcmLogTag's
		/// lookup to find the field.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/pushnotification/PushConstants", typeof (PushConstants));
	}
}
