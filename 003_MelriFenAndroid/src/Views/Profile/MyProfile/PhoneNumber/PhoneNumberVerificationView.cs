/*
 * Drives the screen where the user enters a six-digit verification code. OnCreateView inflates the
 * layout, sets up the navigation bar and starts the Play services SMS Retriever. SetBindings then
 * binds a code field and six digit fields to the view model, opens the keyboard on the code field
 * and queues a resize of the digit boxes. The view model closes the keyboard through the bound
 * CloseKeyboardInteraction, and OnDestroy hides it as well.
 */
using System;
using Android.Content;
using Android.Gms.Auth.Api.Phone;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.MyProfile.PhoneNumber;
using Java.Lang;
using AndroidText = Android.Text;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using AndroidX.ConstraintLayout.Widget;

namespace MelriFen.Android.Views.Profile.MyProfile.PhoneNumber
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_slide_in_right, ExitAnimation = Resource.Animation.abc_slide_out_left, PopEnterAnimation = Resource.Animation.abc_slide_in_left, PopExitAnimation = Resource.Animation.abc_slide_out_right)]
    public class PhoneNumberVerificationView : BaseFragment<PhoneNumberVerificationViewModel>
    {
        /// <summary>
        /// Sizes in dp. The digit boxes are resized only when the available width leaves less than
        /// 49 dp per digit, and the resize keeps the 60:49 proportion.
        /// </summary>
        private const int DigitsCount = 6;
        private const int DigitsSpacins = 8;
        private const int DigitsMarginHorizontal = 20;
        private const int DigitDefaultHWidth = 49;
        private const int DigitDefaultHeight = 60;

        /// <summary>
        /// Holds the six digit fields in order; SetBindings fills it, and AdjustDigitsSizeToFit
        /// reads it, so the resize must run after SetBindings.
        /// </summary>
        private EditText[] _digitEditTexts;
        private IMvxInteraction _closeKeyboardInteraction;

        public IMvxInteraction CloseKeyboardInteraction
        {
            get => _closeKeyboardInteraction;

            set
            {
                // Unsubscribing the previous interaction first stops an old view model's requests
                // from still closing the keyboard here. It also keeps a rebind of the same
                // instance from attaching the handler twice.
                if (_closeKeyboardInteraction is not null)
                {
                    _closeKeyboardInteraction.Requested -= OnCloseKeyboardInteraction;
                }

                _closeKeyboardInteraction = value;

                _closeKeyboardInteraction.Requested += OnCloseKeyboardInteraction;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_phone_number_verification, null);

            // A single space is passed as the bar title, so the bar shows no visible text; the
            // heading is bound from localization in SetBindings.
            SetupNavigationBar(view,
                Resource.Id.altBackBtn,
                Resource.Id.altBackIcon,
                " ",
                Resource.Id.textViewTitle,
                isExpanded: false,
                NavigationBarTitleAppearance.Large);

            // The returned Task only reports whether listening started, through the two listeners
            // below; an incoming message is not delivered through this Task.
            var client = SmsRetriever.GetClient(Activity.ApplicationContext);
            var task = client.StartSmsRetriever();

            // Listen for success/failure of the start Task.
            task.AddOnSuccessListener(new SuccessListener());
            task.AddOnFailureListener(new FailureListener());

            return view;
        }


        public override void OnDestroy()
        {
            // SetBindings opens the keyboard on the code field, so it is hidden here before the
            // fragment goes away.
            HideKeyboard();
            base.OnDestroy();
        }

        protected override void SetBindings()
        {

            _digitEditTexts = new EditText[DigitsCount];

            var set = this.CreateBindingSet<PhoneNumberVerificationView, PhoneNumberVerificationViewModel>();

            // OneWay: the view model supplies the interaction, and this fragment only listens to
            // its Requested event.
            set.Bind(this)
                .For(v => v.CloseKeyboardInteraction)
                .To(vm => vm.CloseKeyboardInteraction)
                .OneWay();

            var titleTxt = View.FindViewById<TextView>(Resource.Id.textView1);
            set.Bind(titleTxt).ToFlyLocalizationId("Title");

            var codeEditText = View.FindViewById<EditText>(Resource.Id.writeCodeEditText);

            // The subtitle is set once as a spannable string and is not bound, so later changes to
            // Email or PhoneNumber do not update it.
            View.FindViewById<TextView>(Resource.Id.textView2).SetText(GetSpannableSubtitleText(), TextView.BufferType.Spannable);

            set.Bind(codeEditText)
                .For(t => t.Text)
                .To(vm => vm.Code);


            var digit1EditText = View.FindViewById<EditText>(Resource.Id.digit1EditText);
            set.Bind(digit1EditText)
                .For(t => t.Text)
                .To(vm => vm.Digit1);
            _digitEditTexts[0] = digit1EditText;

            var digit2EditText = View.FindViewById<EditText>(Resource.Id.digit2EditText);
            set.Bind(digit2EditText)
                .For(t => t.Text)
                .To(vm => vm.Digit2);
            _digitEditTexts[1] = digit2EditText;

            var digit3EditText = View.FindViewById<EditText>(Resource.Id.digit3EditText);
            set.Bind(digit3EditText)
                .For(t => t.Text)
                .To(vm => vm.Digit3);
            _digitEditTexts[2] = digit3EditText;

            var digit4EditText = View.FindViewById<EditText>(Resource.Id.digit4EditText);
            set.Bind(digit4EditText)
                .For(t => t.Text)
                .To(vm => vm.Digit4);
            _digitEditTexts[3] = digit4EditText;

            var digit5EditText = View.FindViewById<EditText>(Resource.Id.digit5EditText);
            set.Bind(digit5EditText)
                .For(t => t.Text)
                .To(vm => vm.Digit5);
            _digitEditTexts[4] = digit5EditText;

            var digit6EditText = View.FindViewById<EditText>(Resource.Id.digit6EditText);
            set.Bind(digit6EditText)
                .For(t => t.Text)
                .To(vm => vm.Digit6);

            _digitEditTexts[5] = digit6EditText;

            var resendCodeTimerText = View.FindViewById<TextView>(Resource.Id.resendCodeTimerTextView);
            set.Bind(resendCodeTimerText)
                .To(vm => vm.ResendCodeTimerText);

            // The timer text's visibility comes from CanResendCode OR IsVerifying, passed through
            // the converter with parameter true. The resend button below uses the same converter
            // on CanResendCode alone.
            set.Bind(resendCodeTimerText)
                .For(t => t.Visibility)
                .ByCombining("Or",
                    vm => vm.CanResendCode,
                    vm => vm.IsVerifying)
                .WithConversion(new BooleanToVisibiltyValueConverter(), true);

            var resendCodeButton = View.FindViewById<Button>(Resource.Id.resendCodeButton);
            set.Bind(resendCodeButton)
                .For(t => t.Text)
                .ToFlyLocalizationId("ResendCode");
            set.Bind(resendCodeButton)
                .For(t => t.BindClick())
                .To(vm => vm.ResendCodeCommand);
            set.Bind(resendCodeButton)
                .For(t => t.Visibility)
                .To(vm => vm.CanResendCode)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var verifyingTextView = View.FindViewById<TextView>(Resource.Id.verifyingTextView);
            set.Bind(verifyingTextView).ToFlyLocalizationId("Verifying");

            var verifyingIndicatorGroup = View.FindViewById<Group>(Resource.Id.groupVerifyCode);
            set.Bind(verifyingIndicatorGroup)
                .For(t => t.Visibility)
                .To(vm => vm.IsVerifying)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            set.Apply();

            codeEditText.RequestFocus();

            ShowKeyboard(codeEditText);

            // Posted so it runs later on the UI thread, after this setup, when View.Width normally
            // holds the laid-out width rather than zero.
            View.Post(AdjustDigitsSizeToFit);
        }


        private void AdjustDigitsSizeToFit()
        {
            if (View is null)
            {
                return;
            }

            // Takes the available width in dp, subtracts 80 dp of margins, splits it over six
            // digits and caps the result at 49. A 320 dp view gives (320 − 80) / 6 = 40; a 400 dp
            // view gives about 53, which is capped to 49.
            var digitWidthFit = System.Math.Min(
                (DensityHelper.PxToDp(View.Width, Context) - 2 * DigitsMarginHorizontal - 2 * DigitsMarginHorizontal) / DigitsCount,
                DigitDefaultHWidth);

            var scaleFactor = (float)digitWidthFit / DigitDefaultHWidth;

            // At full size the layout sizes are left as they are; only a narrower fit triggers
            // resizing.
            if (scaleFactor == 1)
            {
                return;
            }

            // Height scales with width to keep the box proportion: a 40 dp width gives 60 × 40 /
            // 49 ≈ 49 dp of height.
            var digitHeightFit = DigitDefaultHeight * scaleFactor;

            var digitWidth = DensityHelper.DpToPx(digitWidthFit, Context);
            var digitHeight = DensityHelper.DpToPx(digitHeightFit, Context);

            foreach (var digit in _digitEditTexts)
            {
                var layoutParams = digit.LayoutParameters;
                layoutParams.Width = digitWidth;
                layoutParams.Height = digitHeight;
                digit.LayoutParameters = layoutParams;
            }

            View.Invalidate();
        }

        private void OnCloseKeyboardInteraction(object sender, EventArgs e)
        {
            HideKeyboard();
        }

        private SpannableString GetSpannableSubtitleText()
        {
            string translation = "PhoneNumberVerificationViewModel.Subtitle".GetTranslated();

            // A translation without the {0} placeholder is shown unchanged and unstyled.
            if (!translation.Contains("{0}"))
            {
                return new SpannableString(translation);
            }

            // Email takes precedence; the phone number is used only when Email is null or empty.
            var phone = string.IsNullOrEmpty(ViewModel.Email) ? ViewModel.PhoneNumber : ViewModel.Email;

            return GetPhoneNumberString(translation.Split("{0}"), phone);
        }

        private SpannableString GetPhoneNumberString(string[] translationSplit, string property)
        {
            // Only the first two pieces are joined around the value. For "Code sent to {0}." the
            // pieces are "Code sent to " and ".", and the value goes between them.
            var spannableString = new SpannableString(translationSplit[0] + property + translationSplit[1]);

            // Both spans cover exactly the inserted value, starting at the length of the first
            // piece. ExclusiveExclusive keeps text inserted later at either edge outside the bold
            // black style.
            spannableString.SetSpan(
                new AndroidText.Style.StyleSpan(global::Android.Graphics.TypefaceStyle.Bold),
                translationSplit[0].Length,
                translationSplit[0].Length + property.Length,
                AndroidText.SpanTypes.ExclusiveExclusive);

            spannableString.SetSpan(
                new AndroidText.Style.ForegroundColorSpan(global::Android.Graphics.Color.Black),
                translationSplit[0].Length,
                translationSplit[0].Length + property.Length,
                AndroidText.SpanTypes.ExclusiveExclusive);

            return spannableString;
        }
    }
}
