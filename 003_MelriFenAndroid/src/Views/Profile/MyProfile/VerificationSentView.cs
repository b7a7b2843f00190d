/*
 * Shows the screen confirming that a verification email was sent, as a fragment pushed onto the
 * back stack. OnCreateView inflates the bound layout and sets up the navigation bar. SetBindings
 * then binds localized texts and the open-mail and resend commands to the view model. The subtitle
 * is built once from a translated template with the view model's Email shown in bold black.
 */
using AndroidX.CardView.Widget;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = MelriFen.Android.Resource.Animation.anim_enter,
        ExitAnimation = MelriFen.Android.Resource.Animation.anim_exit_to_right_side,
        PopEnterAnimation = MelriFen.Android.Resource.Animation.anim_enter_from_left_side,
        PopExitAnimation = MelriFen.Android.Resource.Animation.anim_exit)]
    public class VerificationSentView : BaseFragment<VerificationSentViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_verification_sent, null);

            // A single space is passed as the toolbar title text.
            SetupNavigationBar(view, Resource.Id.toolbarTitle, Resource.Id.toolbarButton, " ", 2131363079);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<VerificationSentView, VerificationSentViewModel>();

            //Title
            var titleText = View.FindViewById<TextView>(Resource.Id.verification_sent_title);
            // No For is given, so the TextView's default binding target is used.
            set.Bind(titleText).ToFlyLocalizationId("Title");

            var subtitleText = View.FindViewById<TextView>(Resource.Id.verification_sent_subtitle);
            // The subtitle is assigned once, not bound, so it will not follow later Email changes.
            // The Spannable buffer type keeps the styling spans.
            subtitleText.SetText(GetSpannableSubtitleText(), TextView.BufferType.Spannable);

            //Go to email
            var goToEmailButton = View.FindViewById<MainButton>(Resource.Id.verification_sent_inbox);
            set.Bind(goToEmailButton).For(t => t.Text).ToFlyLocalizationId("GoToInbox");
            set.Bind(goToEmailButton).For(t => t.BindClick()).To(vm => vm.OpenMailAppCommand);

            //Resend
            var resendBtn = View.FindViewById<Button>(Resource.Id.verification_sent_resend);
            set.Bind(resendBtn).For(t => t.Text).ToFlyLocalizationId("Resend");
            set.Bind(resendBtn).For(t => t.BindClick()).To(vm => vm.ResendCommand);

            set.Apply();
        }

        SpannableString GetSpannableSubtitleText()
        {
            var textParts = "VerificationSentViewModel.Subtitle".GetTranslated();
            // Without a placeholder the translation is shown as is, with no styling.
            if (!textParts.Contains("{0}"))
                return new SpannableString(textParts);
            var texts = textParts.Split("{0}");
            var result = new SpannableString(texts[0] + ViewModel.Email + texts[1]);

            // ExclusiveExclusive keeps text inserted at either edge of the email from taking on
            // the bold or color style.
            result.SetSpan(new StyleSpan(TypefaceStyle.Bold), texts[0].Length, texts[0].Length + ViewModel.Email.Length, SpanTypes.ExclusiveExclusive);
            result.SetSpan(new ForegroundColorSpan(Color.Black), texts[0].Length, texts[0].Length + ViewModel.Email.Length, SpanTypes.ExclusiveExclusive);
            return result;
        }
    }
}
