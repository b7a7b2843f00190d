/*
 * Java-callable object that forwards four listener callbacks to matching managed EventHandler
 * fields. Each handler receives the sender stored at construction and a new empty EventArgs. A
 * callback whose handler is null does nothing.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Articles
{
	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/articles/ArticleWebViewListenerImplementor")]
	internal sealed class IArticleWebViewListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Articles.IArticleWebViewListener
	{
		object sender;

		/// <summary>
		/// The Java peer is created through its no-argument constructor before sender is stored.
		/// </summary>
		public IArticleWebViewListenerImplementor (object sender)
			: base (((global::System.IntPtr) global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/articles/ArticleWebViewListenerImplementor", "()V")), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::System.IntPtr) (Handle)), "()V");
			this.sender = sender;
		}

		public EventHandler ArticleNotFoundHandler;
		public void ArticleNotFound ()
		{
			// Copying the field first means a handler removed on another thread between the check
			// and the call cannot cause a null invocation.
			var __h = ArticleNotFoundHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnArticleFinishedLoadingHandler;
		public void OnArticleFinishedLoading ()
		{
			var __h = OnArticleFinishedLoadingHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnArticleLoadingErrorHandler;
		public void OnArticleLoadingError ()
		{
			var __h = OnArticleLoadingErrorHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler OnArticleStartedLoadingHandler;
		public void OnArticleStartedLoading ()
		{
			var __h = OnArticleStartedLoadingHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// True only when all four handlers are null; adding a callback needs a matching check
		/// here.
		/// </summary>
		internal static bool __IsEmpty (IArticleWebViewListenerImplementor value)
		{
			return value.ArticleNotFoundHandler == null && value.OnArticleFinishedLoadingHandler == null && value.OnArticleLoadingErrorHandler == null && value.OnArticleStartedLoadingHandler == null;
		}
	}
}
