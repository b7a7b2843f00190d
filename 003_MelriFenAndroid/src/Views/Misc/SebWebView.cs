/*
 * Hosts a payment page in a WebView fragment and watches its requests for a redirect that marks
 * the card process as finished. SetBindings configures the WebView with a client holding this
 * fragment and the finish URL, loads the view model's payment link, and binds the back button. The
 * client runs the view model's CompleteCommand when a request URL starts with that finish URL. The
 * chrome client forwards the page's console messages to the trace log.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.Seb;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System;

namespace MelriFen.Android.Views.Misc
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_right,
        ExitAnimation = 2130772042,
        PopEnterAnimation = 2130772040,
        PopExitAnimation = Resource.Animation.slide_out_right
    )]
    public class SebWebView : BaseFragment<SebWebViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.view_seb_webview, null);
        }

        protected override void SetBindings()
        {
            // Returns without configuring or loading anything if either the view or the view model
            // is not yet available.
            if (View == null || ViewModel == null) return;

            WebView myWebView = View.FindViewById<WebView>(Resource.Id.webview);
            myWebView.Settings.JavaScriptEnabled = true;
            // The client keeps a reference to this fragment so it can reach ViewModel when the
            // redirect arrives.
            myWebView.SetWebViewClient(new SebWebViewClient(this, ViewModel.CardProcessFinishRedirectUrl));
            myWebView.SetWebChromeClient(new SebWebChromeClient());
            myWebView.LoadUrl(ViewModel.PaymentLink);

            var set = this.CreateBindingSet<SebWebView, SebWebViewModel>();

            var toolbarBack = View.FindViewById<ImageButton>(Resource.Id.toolbarBack);
            set.Bind(toolbarBack)
                .For(t => t.BindClick())
                .To(vm => vm.BackCommand);

            // Gives the back button a fixed, untranslated accessibility description.
            toolbarBack.ContentDescription = "backButton";

            set.Apply();
        }
    }




    public class SebWebViewClient : WebViewClient
    {
        private readonly SebWebView _sebWebView;
        private readonly string _cardFinishProcessRedirectUrl;

        public SebWebViewClient(SebWebView sebWebView, string cardProcessFinishRedirectUrl)
        {
            _sebWebView = sebWebView;
            _cardFinishProcessRedirectUrl = cardProcessFinishRedirectUrl;
        }

        /// <summary>
        /// Android calls this for each resource the page requests, on a worker thread rather than
        /// the UI thread. The base result is always returned, so requests load unchanged. Every
        /// request whose URL begins with the finish URL runs CompleteCommand, so several matching
        /// requests run it several times.
        /// </summary>
        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            // A null request or URL becomes an empty string so StartsWith has something to test.
            string url = request?.Url?.ToString() ?? string.Empty;

            if (url.StartsWith(_cardFinishProcessRedirectUrl))
            {
                _sebWebView.ViewModel.CompleteCommand.Execute();
            }

            return base.ShouldInterceptRequest(view, request);
        }
    }

    public class SebWebChromeClient : WebChromeClient
    {
        public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            // Each console message from the page goes to the trace log with a prefix naming its
            // source.
            Logger.Trace($"SebWebView: {consoleMessage.Message()}");

            return base.OnConsoleMessage(consoleMessage);
        }
    }
}
