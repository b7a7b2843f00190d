/*
 * Shows a six-digit confirmation-code screen as an MvvmCross fragment. The view model owns the
 * code and all texts. The fragment binds a hidden code field and six digit boxes to it, along with
 * the resend and help actions and the progress views. After binding, it posts a layout pass that
 * shrinks the digit boxes when the screen is too narrow for their default size. It also starts the
 * Play services SMS Retriever when the view is created, and it hides the keyboard whenever the
 * view model requests it or the fragment is destroyed.
 */
using System;
using System.Linq.Expressions;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Registration;
using Java.Lang;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Android.Gms.Auth.Api.Phone;
using Android.Gms.Tasks;
using Android.Content;
using static Android.Widget.TextView;

namespace MelriFen.Android.Views.Authorize
{
    using Object = Java.Lang.Object;

    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.fragment_enter,
        ExitAnimation = Resource.Animation.fragment_exit,
        PopEnterAnimation = Resource.Animation.fragment_pop_enter,
        PopExitAnimation = Resource.Animation.fragment_pop_exit)]
    public class EnterConfirmationCodeView : BaseFragment<EnterConfirmationCodeViewModel>
    {
        /// <summary>
        /// Layout sizes in dp: the number of digit boxes, the gap between neighbouring boxes, the
        /// margin on each side of the row, and the default box width and height.
        /// </summary>
        private const int DigitsCount = 6;
        private const int DigitsSpacins = 8;
        private const int DigitsMarginHorizontal = 20;
        private const int DigitDefaultHWidth = 49;
        private const int DigitDefaultHeight = 60;

        /// <summary>
        /// Holds the six digit boxes in display order. It is filled in SetBindings and read by
        /// AdjustDigitsSizeToFit.
        /// </summary>
        private global::Android.Widget.EditText[] _digitEditTexts;
        /// <summary>
        /// Holds the field that takes keyboard focus and is bound to the full code.
        /// </summary>
        private global::Android.Widget.EditText _hiddenCodeEditText;

        private IMvxInteraction _closeKeyboardInteraction;
        public IMvxInteraction CloseKeyboardInteraction
        {
            get => _closeKeyboardInteraction;
            // Unsubscribes the handler from the previous interaction before subscribing to the new
            // one, so a rebinding does not leave two handlers that both hide the keyboard.
            set
            {
                if (_closeKeyboardInteraction != null)
                    _closeKeyboardInteraction.Requested -= OnCloseKeyboardInteraction;

                _closeKeyboardInteraction = value;
                _closeKeyboardInteraction.Requested += OnCloseKeyboardInteraction;
            }
        }

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, global::Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflates with a null parent, so the layout is not attached to the container.
            var view = this.BindingInflate(Resource.Layout.page_enter_confirmation_code, null);

            SetupNavigationBar(view, 
                Resource.Id.navigation_bar,
                Resource.Id.action_left,
                " ",
                Resource.Id.action_right_button,
                navigationBarTitleAppearance: NavigationBarTitleAppearance.Large);

            // Starts the SMS Retriever client on the application context, which is not tied to
            // this fragment's lifetime. The two listeners receive the task's success or failure.
            var task = SmsRetriever.GetClient(Activity.ApplicationContext).StartSmsRetriever();
            task.AddOnSuccessListener(new SuccessListener());
            task.AddOnFailureListener(new FailureListener());

            return view;
        }

        public override void OnDestroy()
        {
            // Hides the keyboard before the base teardown so it does not stay open after the
            // screen goes away.
            HideKeyboard();
            base.OnDestroy();
        }

        protected override void SetBindings()
        {
            // Allocated here because SetBindings fills the array slot by slot below and the posted
            // resize reads it afterwards.
            _digitEditTexts = new EditText[DigitsCount];

            var set = this.CreateBindingSet<EnterConfirmationCodeView, EnterConfirmationCodeViewModel>();
            set.Bind(this)
                .For(v => v.CloseKeyboardInteraction)
                .To(vm => vm.CloseKeyboardInteraction)
                .OneWay();

            var titleView = View.FindViewById<TextView>(Resource.Id.tv_title);
            set.Bind(titleView)
                .ToFlyLocalizationId(nameof(EnterConfirmationCodeViewModel.Title));

            var subtitleView = View.FindViewById<TextView>(Resource.Id.tv_subtitle);
            // The subtitle is set once as a spannable and is not bound, so later changes to
            // PhoneNumber do not update it.
            subtitleView.SetText(GetSpannableSubtitleText(), BufferType.Spannable);

            _hiddenCodeEditText = View.FindViewById<EditText>(Resource.Id.et_hidden_code);
            set.Bind(_hiddenCodeEditText)
                .For(t => t.Text)
                .To(vm => vm.Code);

            // Each digit box is bound to its own view model property and also stored at index 0–5,
            // so the resize can walk the boxes in order.
            var digit1View = View.FindViewById<EditText>(Resource.Id.et_code_digit1);
            set.Bind(digit1View)
                .For(t => t.Text)
                .To(vm => vm.Digit1);
            _digitEditTexts[0] = digit1View;

            var digit2View = View.FindViewById<EditText>(Resource.Id.et_code_digit2);
            set.Bind(digit2View)
                .For(t => t.Text)
                .To(vm => vm.Digit2);
            _digitEditTexts[1] = digit2View;

            var digit3View = View.FindViewById<EditText>(Resource.Id.et_code_digit3);
            set.Bind(digit3View)
                .For(t => t.Text)
                .To(vm => vm.Digit3);
            _digitEditTexts[2] = digit3View;

            var digit4View = View.FindViewById<EditText>(Resource.Id.et_code_digit4);
            set.Bind(digit4View)
                .For(t => t.Text)
                .To(vm => vm.Digit4);
            _digitEditTexts[3] = digit4View;

            var digit5View = View.FindViewById<EditText>(Resource.Id.et_code_digit5);
            set.Bind(digit5View)
                .For(t => t.Text)
                .To(vm => vm.Digit5);
            _digitEditTexts[4] = digit5View;

            var digit6View = View.FindViewById<EditText>(Resource.Id.et_code_digit6);
            set.Bind(digit6View)
                .For(t => t.Text)
                .To(vm => vm.Digit6);
            _digitEditTexts[5] = digit6View;

            var timerTextView = View.FindViewById<TextView>(Resource.Id.tv_resend_text);
            set.Bind(timerTextView)
                .To(vm => vm.ResendTimerText);
            // The timer text stays visible while either the actions are visible or an action is
            // running. The two flags are combined with "Or" and then converted to a visibility.
            set.Bind(timerTextView)
                .For(t => t.Visibility)
                .ByCombining(
                    "Or",
                    new Expression<Func<EnterConfirmationCodeViewModel, object>>[]
                    {
                        vm => vm.IsActionsVisible,
                        vm => vm.IsActionRunning
                    })
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            var resendButton = View.FindViewById<Button>(Resource.Id.b_resend);
            set.Bind(resendButton)
                .For(t => t.Text)
                .ToFlyLocalizationId(nameof(EnterConfirmationCodeViewModel.Resend));
            set.Bind(resendButton).For(t => t.BindClick()).To(vm => vm.ResendCodeCommand);
            set.Bind(resendButton)
                .For(t => t.Visibility)
                .To(vm => vm.IsActionsVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var helpButton = View.FindViewById<Button>(Resource.Id.b_help);
            set.Bind(helpButton)
                .For(t => t.Text)
                .ToFlyLocalizationId(nameof(EnterConfirmationCodeViewModel.Help));
            set.Bind(helpButton)
                .For(t => t.Visibility)
                .To(vm => vm.IsActionsVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            // Help is wired by hand instead of bound, so the keyboard can be hidden and focus
            // cleared from the hidden field before GetHelpCommand runs.
            helpButton.Click += (_, __) =>
            {
                HideKeyboard();
                _hiddenCodeEditText.ClearFocus();
                ViewModel.GetHelpCommand.Execute();
            };

            var runningCommandTextView = View.FindViewById<TextView>(Resource.Id.tv_command_running);
            set.Bind(runningCommandTextView)
                .To(vm => vm.RunningCommandText);

            var actionRunningGroup = View.FindViewById<Group>(Resource.Id.g_action_running);
            set.Bind(actionRunningGroup)
                .For(t => t.Visibility)
                .To(vm => vm.IsActionRunning)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            set.Apply();

            // Focus and the keyboard are only requested the first time the view is created, not
            // when the fragment's view is rebuilt later.
            if (FirstTimeOnCreateView)
            {
                _hiddenCodeEditText.RequestFocus();
                ShowKeyboard(_hiddenCodeEditText);
            }

            // Posted so that it runs after layout, when View.Width holds the measured width.
            View.Post(AdjustDigitsSizeToFit);
        }

        private void AdjustDigitsSizeToFit()
        {
            // The posted action can run after the fragment's view is gone, and in that case there
            // is nothing to resize.
            if (View == null)
                return;
            
            // Usable width in dp is the view width minus both side margins and the five gaps
            // between six boxes. For example, a 400 dp view gives 400 − 40 − 40 = 320.
            var width = DensityHelper.PxToDp(View.Width, Context) - DigitsMarginHorizontal * 2 - DigitsSpacins * (DigitsCount - 1);
            // Each box gets an equal share of the width, capped at the default. For 320 dp the
            // share is over 49, so dWidth is 49, the ratio is 1 and the method returns without
            // changes.
            var dWidth = System.Math.Min(width / DigitsCount, DigitDefaultHWidth);
            var sizeRatio = dWidth / DigitDefaultHWidth;
            if (sizeRatio == 1)
                return;

            // The height is scaled by the same ratio as the width, so the boxes keep their default
            // proportions.
            var dHeight = DigitDefaultHeight * sizeRatio;

            var pxFromWidth = DensityHelper.DpToPx(dWidth, Context);
            var pxFromHeight = DensityHelper.DpToPx(dHeight, Context);

            // Assigning LayoutParameters back to each box is what makes the new size take effect
            // at the next layout.
            foreach (var digitEditText in _digitEditTexts)
            {
                var layoutParams = digitEditText.LayoutParameters; 
                layoutParams.Width = pxFromWidth;
                layoutParams.Height = pxFromHeight;
                digitEditText.LayoutParameters = layoutParams;
            }

            View.Invalidate();
        }

        private void OnCloseKeyboardInteraction(object sender, System.EventArgs e)
        {
            HideKeyboard();
            // The null-conditional allows the interaction to fire before SetBindings has found the
            // hidden field.
            _hiddenCodeEditText?.ClearFocus();
        }

        private SpannableString GetSpannableSubtitleText()
        {
            // Looks up a translated format by the key
            // "EnterConfirmationCodeViewModel.PhoneNumber". Without a "{0}" placeholder, the
            // format is shown as plain text.
            var format = $"{nameof(EnterConfirmationCodeViewModel)}.{nameof(EnterConfirmationCodeViewModel.PhoneNumber)}".GetTranslated();
            if (!format.Contains("{0}"))
                return new SpannableString(format);

            // The phone number goes between the text before the placeholder and the text after it.
            // For "Code sent to {0}", the parts are "Code sent to " and "", so the styles cover
            // positions 13 up to 13 plus the length of the number.
            var splitedParts = format.Split("{0}");
            var spannable = new SpannableString(string.Concat(splitedParts[0], ViewModel.PhoneNumber, splitedParts[1]));

            // Bold and a black foreground are applied over exactly the inserted number.
            // ExclusiveExclusive keeps both spans from growing if text is inserted at either edge.
            spannable.SetSpan(
                new global::Android.Text.Style.StyleSpan(global::Android.Graphics.TypefaceStyle.Bold), 
                splitedParts[0].Length, 
                splitedParts[0].Length + ViewModel.PhoneNumber.Length,
                global::Android.Text.SpanTypes.ExclusiveExclusive);

            spannable.SetSpan(new global::Android.Text.Style.ForegroundColorSpan(global::Android.Graphics.Color.Black), splitedParts[0].Length, splitedParts[0].Length + ViewModel.PhoneNumber.Length,
                global::Android.Text.SpanTypes.ExclusiveExclusive);
            return spannable;
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so that it can be handed to the Java Task API as a success
    /// callback.
    /// </summary>
    class SuccessListener : Object, IOnSuccessListener
    {
        public void OnSuccess(Object result)
        {
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so that it can be handed to the Java Task API as a failure
    /// callback.
    /// </summary>
    class FailureListener : Object, IOnFailureListener
    {
        public void OnFailure(Java.Lang.Exception e)
        {
        }
    }
}
