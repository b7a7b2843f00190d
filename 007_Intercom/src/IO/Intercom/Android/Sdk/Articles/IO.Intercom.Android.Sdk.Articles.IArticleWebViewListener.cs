namespace IO.Intercom.Android.Sdk.Articles;

/// <java-name>io/intercom/android/sdk/articles/ArticleWebViewListener</java-name>
[global::Android.Runtime.Register("io/intercom/android/sdk/articles/ArticleWebViewListener", "", "IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker")]
public interface IArticleWebViewListener : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
	/// <java-name>articleNotFound</java-name>
	[global::Android.Runtime.Register ("articleNotFound", "()V", "GetArticleNotFoundHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Bindings.Android")]
	void ArticleNotFound ();

	/// <java-name>onArticleFinishedLoading</java-name>
	[global::Android.Runtime.Register ("onArticleFinishedLoading", "()V", "GetOnArticleFinishedLoadingHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Bindings.Android")]
	void OnArticleFinishedLoading ();

	/// <java-name>onArticleLoadingError</java-name>
	[global::Android.Runtime.Register ("onArticleLoadingError", "()V", "GetOnArticleLoadingErrorHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Bindings.Android")]
	void OnArticleLoadingError ();

	/// <java-name>onArticleStartedLoading</java-name>
	[global::Android.Runtime.Register ("onArticleStartedLoading", "()V", "GetOnArticleStartedLoadingHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Bindings.Android")]
	void OnArticleStartedLoading ();
}
