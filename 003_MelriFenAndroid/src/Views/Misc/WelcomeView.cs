/*
 * Shows the welcome screen: a start button, a language picker and a rules-and-agreements line with
 * two tappable links. SetBindings wires the buttons and label to view-model commands, sets the
 * rules text as plain text, and subscribes to view-model property changes. Whenever Agreements
 * changes, SetClickableSpans rebuilds that text with link and colour spans whose offsets come from
 * the lengths of translated pieces. The activity also forwards permission results to two
 * permission helpers and ignores Back while a SelectUserView fragment is on top.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Plugin.CurrentActivity;
using Plugin.Permissions;

namespace MelriFen.Android.Views.Misc
{
    [Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [MvxActivityPresentation]
    public class WelcomeView : BaseActivity<WelcomeViewModel>
    {
        #region methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so any view lookups made during base
            // creation can find these views.
            this.SetContentView(Resource.Layout.activity_welcome);
            base.OnCreate(savedInstanceState);
            this.Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<WelcomeView, WelcomeViewModel>();

            var buttonNext = FindViewById<MainButton>(Resource.Id.welcome__additional_close_button);
            bindingSet.Bind(buttonNext).For("Click").To(vm => vm.BackCommand);
            var call = FindViewById<MainButton>(Resource.Id.welcome__button);
            bindingSet.Bind(call).For("Click").To(vm => vm.GoToEnterPhoneNumberCommand);
            bindingSet.Bind(call).For(t => t.Text).ToFlyLocalizationId("Button").OneWay();
            call.ContentDescription = "nextButton";

            var languageLabel = FindViewById<TextView>(Resource.Id.language__label);
            bindingSet.Bind(languageLabel).For("Click").To(vm => vm.GoToLanguageChange);
            bindingSet.Bind(languageLabel).For(l => l.Text).To(vm => vm.CurrentLanguageName);
            
            languageLabel.ContentDescription = "languageLabel";
            
            // The unstyled text is shown at once; links are added only after Agreements changes.
            var rulesAndAgreementText = ViewModel.RulesAndAgreementText;
            var rulesAndAgreementTextView = FindViewById<TextView>(Resource.Id.register__rules_text);

            rulesAndAgreementTextView.Text = rulesAndAgreementText;
            // Each change of Agreements rebuilds and reassigns the whole spannable, so earlier
            // spans are replaced rather than added to.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.Agreements))
                {
                    SetClickableSpans();
                }
            };

            bindingSet.Apply();
        }

        /// <summary>
        /// Builds the rules text with two tappable, purple ranges. The offsets assume the text is
        /// the translated RulesAndAgreements, TermsAndConditions, And and PrivacyPolicy pieces,
        /// each separated by one character. Example: with lengths 10, 5, 3 and 6, the terms span
        /// covers [11,16) and the privacy span covers [21,27).
        /// </summary>
        private void SetClickableSpans()
        {
            var termsAndConditionsClickable = new CustomClickableSpan
            {
                Click = v =>
                {
                    try
                    {
                        // The agreement is looked up when the link is tapped, so it uses the
                        // newest list; if no agreement of this type exists, nothing opens.
                        var privitionUrl = ViewModel.Agreements?.FirstOrDefault(x => x.AgreementType == AgreementType.TermsAndConditions);
                        if (privitionUrl != null)
                        {
                            Xamarin.Essentials.Browser.OpenAsync(privitionUrl.Url, Xamarin.Essentials.BrowserLaunchMode.External);
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures are only traced by message, so a failed tap does nothing
                        // visible.
                        Logger.Trace(e.Message);
                    }
                }
            };
            var privacyPolicyClickable = new CustomClickableSpan
            {
                Click = v =>
                {
                    try
                    {
                        var privitionUrl = ViewModel.Agreements.FirstOrDefault(x => x.AgreementType == AgreementType.PrivacyPolicy);
                        if (privitionUrl != null)
                        {
                            Xamarin.Essentials.Browser.OpenAsync(privitionUrl.Url, Xamarin.Essentials.BrowserLaunchMode.External);
                        } 
                    }
                    catch (Exception e)
                    {
                        Logger.Trace(e.Message);
                    }
                }
            };
            var rulesAndAgreements = 
                new SpannableString(ViewModel.RulesAndAgreementText);

            // Only the lengths of these translations are used, to locate the link ranges inside
            // RulesAndAgreementText.
            var rulesAndAgreementsLenth = "WelcomeViewModel.RulesAndAgreements".GetTranslated().Length;
            var termsAndConditionsLength = "WelcomeViewModel.TermsAndConditions".GetTranslated().Length;
            var privacyPolicy = "WelcomeViewModel.PrivacyPolicy".GetTranslated().Length;
            
            rulesAndAgreements.SetSpan(
                termsAndConditionsClickable,
                rulesAndAgreementsLenth + 1, 
                rulesAndAgreementsLenth + termsAndConditionsLength + 1,
                SpanTypes.ExclusiveExclusive);
            rulesAndAgreements.SetSpan(
                new ForegroundColorSpan
                (Color.ParseColor(Resources.GetString(Resource.Color.purple))),
                rulesAndAgreementsLenth + 1,
                rulesAndAgreementsLenth + termsAndConditionsLength + 1,
                SpanTypes.ExclusiveInclusive
            );
        
            // Start index skips the rules text, the terms text and the And word, plus one
            // separator after each.
            rulesAndAgreements.SetSpan(
                privacyPolicyClickable,
                rulesAndAgreementsLenth + 1 + 
                termsAndConditionsLength + 1 + 
                "WelcomeViewModel.And".GetTranslated().Length + 1, 
                rulesAndAgreementsLenth + 1 + 
                termsAndConditionsLength + 1 + 
                "WelcomeViewModel.And".GetTranslated().Length + 1 +
                privacyPolicy,
                SpanTypes.ExclusiveInclusive);
            rulesAndAgreements.SetSpan(
                new ForegroundColorSpan
                (Color.ParseColor(Resources.GetString(Resource.Color.purple))),
                rulesAndAgreementsLenth + 1 +
                termsAndConditionsLength + 1 + 
                "WelcomeViewModel.And".GetTranslated().Length + 1, 
                rulesAndAgreementsLenth + 1 + 
                termsAndConditionsLength + 1 + 
                "WelcomeViewModel.And".GetTranslated().Length + 1 +
                privacyPolicy,
                SpanTypes.ExclusiveExclusive);


            var rulesAndAgreementTextView = FindViewById<TextView>(Resource.Id.register__rules_text);

            rulesAndAgreementTextView.TextFormatted = rulesAndAgreements;
            // LinkMovementMethod is what makes the clickable spans receive taps.
            rulesAndAgreementTextView.MovementMethod = new LinkMovementMethod();
        }

        /// <summary>
        /// Forwards the result to Xamarin.Essentials and the Permissions plugin so their pending
        /// requests complete, then to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // When no fragment is present, LastOrDefault yields null, the comparison is true and
            // Back works normally; only a SelectUserView on top swallows it.
            if (SupportFragmentManager.Fragments.LastOrDefault()?.GetType() != typeof(SelectUserView))
            {
                base.OnBackPressed();
            }
        }

        #endregion

    }
}
