/*
 * Shows the view model's monthly subscriptions page in a WebView and binds the toolbar back button
 * to BackCommand. OnCreateView inflates the layout, and SetBindings then looks up the WebView and
 * the button inside it, so it can only run once the view exists.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MelriFen.Core.ViewModels.Profile.Subscriptions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.Subscriptions
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_right,
        ExitAnimation = 2130772042,
        PopEnterAnimation = 2130772040,
        PopExitAnimation = Resource.Animation.slide_out_right
    )]
    public class SubscriptionsWebView : BaseFragment<SubscriptionsWebViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.SubscriptionsWebView, null);
        }

        protected override void SetBindings()
        {
            // Without a view there is no WebView to load, and without a view model there is
            // nothing to bind, so in either case nothing happens.
            if (View == null || ViewModel == null) return;

            WebView webView = View.FindViewById<WebView>(Resource.Id.webview);
            webView.Settings.JavaScriptEnabled = true;
            // With a client set, links followed inside the page load in this WebView instead of
            // being handed to another app.
            webView.SetWebViewClient(new WebViewClient());
            // The page is opened for the signed-in user: the token goes with the request.
            webView.LoadUrl(ViewModel.MonthlySubscriptionsUrl, new Dictionary<string, string> { { "Authorization", "Bearer " + ViewModel.Token } });

            var set = this.CreateBindingSet<SubscriptionsWebView, SubscriptionsWebViewModel>();

            var toolbarBack = View.FindViewById<ImageButton>(Resource.Id.toolbarBack);
            set.Bind(toolbarBack)
                .For(t => t.BindClick())
                .To(vm => vm.BackCommand);
            toolbarBack.ContentDescription = "backButton";

            set.Apply();
        }
    }
}
