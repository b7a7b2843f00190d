/*
 * Declares the outcomes Java reports for a help center article search. The third Register argument
 * names the ISearchRequestCallbackInvoker handler that forwards each Java call to the managed
 * method.
 */
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Helpcenter.Api {
	// Written from its invoker, ISearchRequestCallbackInvoker: the Java callback of a help center article search.
	[Register ("io/intercom/android/sdk/helpcenter/api/SearchRequestCallback", "", "IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker")]
	public partial interface ISearchRequestCallback : IJavaObject {

		/// <summary>
		/// Receives the matching articles; the list may be null.
		/// </summary>
		[Register ("onComplete", "(Ljava/util/List;)V", "GetOnComplete_Ljava_util_List_Handler:IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnComplete (global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Helpcenter.Api.HelpCenterArticleSearchResult>? response);

		[Register ("onError", "(I)V", "GetOnError_IHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnError (int errorCode);

		/// <summary>
		/// Reports a failed search with no error code, unlike OnError.
		/// </summary>
		[Register ("onFailure", "()V", "GetOnFailureHandler:IO.Intercom.Android.Sdk.Helpcenter.Api.ISearchRequestCallbackInvoker, Intercom.Bindings.Android.Base")]
		void OnFailure ();

	}
}
