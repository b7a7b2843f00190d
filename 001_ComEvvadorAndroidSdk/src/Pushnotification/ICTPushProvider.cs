/*
 * Declares what managed code can ask of a Java CTPushProvider: availability and support flags, a
 * platform int, a PushType, an int from minSDKSupportVersionCode, and a requestToken call. Each
 * member is mapped to a Java method by its Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {

	/// <summary>
	/// Written from its invoker: the members are the ones the invoker forwards to Java.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/interface[@name='CTPushProvider']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/CTPushProvider", "", "Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker")]
	public partial interface ICTPushProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("minSDKSupportVersionCode", "()I", "GetMinSDKSupportVersionCodeHandler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker, EvvaDor.Bindings.Android")]
		int MinSDKSupportVersionCode ();

		/// <summary>
		/// Returns void, so any token must arrive some other way than this call's result.
		/// </summary>
		[global::Android.Runtime.Register ("requestToken", "()V", "GetRequestTokenHandler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker, EvvaDor.Bindings.Android")]
		void RequestToken ();

		/// <summary>
		/// Each property is bound to a Java getter: isAvailable and isSupported return a Java
		/// boolean (Z), and getPlatform returns a Java int (I).
		/// </summary>
		bool IsAvailable {
			[global::Android.Runtime.Register ("isAvailable", "()Z", "GetIsAvailableHandler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker, EvvaDor.Bindings.Android")]
			get;
		}

		bool IsSupported {
			[global::Android.Runtime.Register ("isSupported", "()Z", "GetIsSupportedHandler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker, EvvaDor.Bindings.Android")]
			get;
		}

		int Platform {
			[global::Android.Runtime.Register ("getPlatform", "()I", "GetGetPlatformHandler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker, EvvaDor.Bindings.Android")]
			get;
		}

		/// <summary>
		/// Typed with the nested PushType class from IPushConstants, matching
		/// PushConstants$PushType in the signature.
		/// </summary>
		global::Com.Evvador.Android.Sdk.Pushnotification.IPushConstants.PushType PushType {
			[global::Android.Runtime.Register ("getPushType", "()Lcom/evvador/android/sdk/pushnotification/PushConstants$PushType;", "GetGetPushTypeHandler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushProviderInvoker, EvvaDor.Bindings.Android")]
			get;
		}
	}
}
