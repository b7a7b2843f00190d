/*
 * Shows the user's referral code and description from the view model and lets the user share or
 * copy the code. A binding set ties the labels and the share button to view-model properties and
 * the share command. Copying is done in the view through the platform clipboard, and only then is
 * the view model asked to show its copied message.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile
{
    /// <summary>
    /// The user's referral code and reward; the code can be shared, or copied by tapping it or the
    /// copy icon (the view model only shows the copied message).
    /// </summary>
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class ReferralView : BaseFragment<ReferralViewModel>
    {
        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.ReferralView, null);
            SetupNavigationBar(view, Resource.Id.toolbar, "ReferralViewModel.DriveForFree".GetTranslated());

            return view;
        }

        protected override void SetBindings()
        {
            // All bindings are collected on this set and only take effect when Apply runs at the
            // end.
            var set = this.CreateBindingSet<ReferralView, ReferralViewModel>();

            var codeLabel = View.FindViewById<TextView>(Resource.Id.ReferralCodeLabel);
            set.Bind(codeLabel).For(t => t.Text).To(vm => vm.ReferralCode);
            // The label and the copy icon both route to the same CopyCode path.
            codeLabel.Click += async (_, __) => await CopyCode();
            View.FindViewById<ImageView>(Resource.Id.CopyIcon).Click += async (_, __) => await CopyCode();

            set.Bind(View.FindViewById<TextView>(Resource.Id.ReferralDescriptionLabel))
               .For(t => t.Text)
               .To(vm => vm.ReferralDescriptionText);

            var shareButton = View.FindViewById<MainButton>(Resource.Id.ShareButton);
            // The button text comes from the localized "Share" entry rather than from a view-model
            // property.
            set.Bind(shareButton).For(t => t.Text).ToFlyLocalizationId("Share");
            set.Bind(shareButton).For(t => t.BindClick()).To(vm => vm.ShareCodeCommand);
            // IsRunning follows the share command's running state, so the button shows progress
            // while sharing is in progress.
            set.Bind(shareButton).For(t => t.IsRunning).To(vm => vm.ShareCodeCommand.IsCommandRunning);

            set.Apply();
        }

        private async Task CopyCode()
        {
            // A null or empty code copies nothing and shows no message.
            if (string.IsNullOrEmpty(ViewModel.ReferralCode))
                return;

            // This is awaited before the message, so the message only appears once the copy has
            // finished; if it throws, the message is skipped.
            await Clipboard.SetTextAsync(ViewModel.ReferralCode);
            ViewModel.ShowReferralCopiedToastCommand.Execute();
        }
    }
}
