/*
 * Declares the three outcomes Java reports for a help center collections request. Each outcome
 * reaches a managed implementation through the connector named in its Register attribute.
 */
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api {
	// Written from its invoker, ICollectionRequestCallbackInvoker: the Java callback of a help center collections request.
	[Register ("io/intercom/android/sdk/helpcenter/api/CollectionRequestCallback", "", "IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker")]
	public partial interface ICollectionRequestCallback : IJavaObject {

		/// <summary>
		/// Receives the collections on success; the list may be null.
		/// </summary>
		[Register ("onComplete", "(Ljava/util/List;)V", "GetOnComplete_Ljava_util_List_Handler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnComplete (global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Collections.HelpCenterCollection>? response);

		/// <summary>
		/// Called with a Java error code; OnFailure below carries none.
		/// </summary>
		[Register ("onError", "(I)V", "GetOnError_IHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnError (int errorCode);

		[Register ("onFailure", "()V", "GetOnFailureHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ICollectionRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnFailure ();

	}
}
