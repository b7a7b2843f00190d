using System.Runtime.CompilerServices;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/interface[@name='CollectionContentRequestCallback']"
	[Register ("io/intercom/android/sdk/helpcenter/api/CollectionContentRequestCallback", "", "IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker")]
	partial interface ICollectionContentRequestCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/interface[@name='CollectionContentRequestCallback']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.helpcenter.sections.HelpCenterCollectionContent']]"
		[Register ("onComplete", "(Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;)V", "GetOnComplete_Lio_intercom_android_sdk_helpcenter_sections_HelpCenterCollectionContent_Handler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnComplete (global::IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent response);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/interface[@name='CollectionContentRequestCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onError", "(I)V", "GetOnError_IHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnError (int errorCode);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.api']/interface[@name='CollectionContentRequestCallback']/method[@name='onFailure' and count(parameter)=0]"
		[Register ("onFailure", "()V", "GetOnFailureHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionContentRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnFailure ();

	}
}
