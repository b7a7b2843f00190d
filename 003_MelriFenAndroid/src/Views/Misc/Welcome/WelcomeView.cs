/*
 * Shows the welcome fragment: a localised title, a get-started button bound to the view model's
 * continue command, and a list of story cards. Below them is a rules-and-agreements sentence in
 * which the terms-and-conditions and privacy-policy phrases are coloured and open their agreement
 * URLs in the browser. `SetBindings` fills the label with plain text. `SetClickableSpans`, run
 * when view state is restored and when the view model's `Agreements` property changes, converts
 * that text into spans.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.Welcome;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Linq;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Binding.BindingContext;
using LinkMovementMethod = Android.Text.Method.LinkMovementMethod;
using ForegroundColorSpan = Android.Text.Style.ForegroundColorSpan;
using Android.Text;

namespace MelriFen.Android.Views.Misc.Welcome
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animator.slide_in_right, ExitAnimation = Resource.Animator.slide_out_left, PopEnterAnimation = Resource.Animator.slide_in_left, PopExitAnimation = Resource.Animator.slide_out_right)]
    public class WelcomeView : BaseFragment<WelcomeViewModel>
    {
        private TextView _rulesAndAgreementsLabel;
        

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflates with MvvmCross binding support and no parent; the fragment container
            // attaches the returned view.
            return this.BindingInflate(Resource.Layout.fragment_welcome, null);
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            // Relies on `_rulesAndAgreementsLabel` having already been assigned in `SetBindings`.
            SetClickableSpans();
            base.OnViewStateRestored(savedInstanceState);
        }

        /// <summary>
        /// Once the label holds a SpannableString, later calls return immediately, so the spans are
        /// built at most once per label.
        /// </summary>
        private void SetClickableSpans()
        {
            if (_rulesAndAgreementsLabel.TextFormatted is ISpannable && _rulesAndAgreementsLabel.TextFormatted is SpannableString)
            {
                return;
            }

            var termsConditionsClick = new CustomClickableSpan();
            termsConditionsClick.Click += v =>
            {
                try
                {
                    // Agreements are looked up at click time, so an agreement list that arrives
                    // after the spans are built is still used.
                    var termsAndConditionsAgreement = ViewModel.Agreements?.FirstOrDefault(x =>
                        x.AgreementType == AgreementType.TermsAndConditions);

                    if (termsAndConditionsAgreement != null)
                    {
                        Browser.OpenAsync(termsAndConditionsAgreement.Url, BrowserLaunchMode.SystemPreferred);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Trace(ex.Message);
                }
            };

            var privacySpan = new CustomClickableSpan();
            privacySpan.Click += v =>
            {
                try
                {
                    AgreementDto? agreement = ViewModel.Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.PrivacyPolicy);
                    if (agreement != null)
                    {
                        Browser.OpenAsync(agreement.Url, BrowserLaunchMode.SystemPreferred);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Trace(ex.Message);
                }
            };

            // The offsets assume the text is: rules phrase, space, terms phrase, space, "and"
            // phrase, space, privacy phrase, with each phrase's length taken from its own
            // translation. For example, rules 10, terms 5 and "and" 3 give the terms span [11, 16)
            // and a privacy start of 10+1+5+1+3+1 = 21.
            var span = new SpannableString(ViewModel.RulesAndAgreementText);
            var rulesLength = "WelcomeViewModel.RulesAndAgreements".GetTranslated().Length;
            var termsLength = "WelcomeViewModel.TermsAndConditions".GetTranslated().Length;
            var privacyLenght = "WelcomeViewModel.PrivacyPolicy".GetTranslated().Length;

            span.SetSpan(termsConditionsClick, rulesLength + 1, rulesLength + termsLength + 1, SpanTypes.ExclusiveExclusive);
            span.SetSpan(
                new ForegroundColorSpan(global::Android.Graphics.Color.ParseColor(Resources.GetString(Resource.Color.primaryTextColorDarker))),
                rulesLength + 1, rulesLength + termsLength + 1, SpanTypes.ExclusiveInclusive);
            span.SetSpan(privacySpan, rulesLength + 1 + termsLength + 1 + "WelcomeViewModel.And".GetTranslated().Length + 1,
                rulesLength + 1 + termsLength + 1 + "WelcomeViewModel.And".GetTranslated().Length + 1 + privacyLenght, SpanTypes.ExclusiveInclusive);
            span.SetSpan(
                new ForegroundColorSpan(global::Android.Graphics.Color.ParseColor(Resources.GetString(Resource.Color.primaryTextColorDarker))),
                rulesLength + 1 + termsLength + 1 + "WelcomeViewModel.And".GetTranslated().Length + 1,
                rulesLength + 1 + termsLength + 1 + "WelcomeViewModel.And".GetTranslated().Length + 1 + privacyLenght,
                SpanTypes.ExclusiveExclusive);
            _rulesAndAgreementsLabel.TextFormatted = span;
            // Without LinkMovementMethod the TextView does not forward taps to the clickable
            // spans.
            _rulesAndAgreementsLabel.MovementMethod = new LinkMovementMethod();
        }
        
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<WelcomeView, WelcomeViewModel>();

            var continueButton = View.FindViewById<MainButton>(Resource.Id.continueButton);
            bindingSet.Bind(continueButton)
                .For(t => t.BindClick())
                .To(vm => vm.ContinueCommand);
            bindingSet.Bind(continueButton)
                .For(t => t.Text).ToFlyLocalizationId("GetStarted")
                .OneWay();
            
            var welcomeText = View.FindViewById<TextView>(Resource.Id.textTitle);
            bindingSet.Bind(welcomeText)
                .For(t => t.Text).ToFlyLocalizationId("WelcomeText");

            // Plain text set here is what `SetClickableSpans` later replaces with the styled
            // version.
            var rulesAndAgreementsText = ViewModel.RulesAndAgreementText;
            _rulesAndAgreementsLabel = View.FindViewById<TextView>(Resource.Id.rulesAndAgreementsText);
            _rulesAndAgreementsLabel.Text = rulesAndAgreementsText;

            var cardsView = View.FindViewById<MvxRecyclerView>(Resource.Id.recyclerView);
            cardsView.ItemTemplateId = Resource.Layout.view_welcome_recycler_item;
            bindingSet.Bind(cardsView)
                .For(t => t.ItemsSource).To(vm => vm.Stories);
            bindingSet.Bind(cardsView)
                .For(t => t.ItemClick).To(vm => vm.OpenStoryCommand);
            
            // Rebuilds the spans when agreements arrive, which applies only if the label does not
            // yet hold a SpannableString.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.Agreements))
                {
                    SetClickableSpans();
                }
            };
            bindingSet.Apply();
        }
    }
}
