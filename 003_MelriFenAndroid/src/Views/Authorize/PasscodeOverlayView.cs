/*
 * Runs a full-screen, non-cancelable dialog that lets the user type a passcode on a ten-digit
 * keypad, or enter a six-digit confirmation code, while a PasscodeOverlayViewModel holds all state
 * and decides what each input means. OnCreate inflates the layout and calls Initialize, which
 * looks up every view, writes the view model's current values into them, and then subscribes to
 * PropertyChanged and StateChanged. From then on taps and typed text go to view model commands and
 * properties, and the handlers refresh only the views that depend on the property that changed.
 * ViewModel_StateChanged switches between the keypad and the confirmation panel, animating the
 * panel and moving the soft keyboard. The helper methods share the button, bullet and container
 * fields, so they must not run before Initialize has filled them.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Authorize;
using MvvmCross.Commands;
using System;

namespace MelriFen.Android.Views.Authorize
{
    /// <summary>
    /// Stays a thin view: it never checks or stores a passcode itself and only mirrors ViewModel
    /// values into widgets.
    /// </summary>
    public class PasscodeOverlayView : Dialog
    {
        #region fields

        /// <summary>
        /// Length in milliseconds of the fade used when the confirmation panel is shown or hidden,
        /// passed to AutoTransition.SetDuration.
        /// </summary>
        const long TransitionDuration = 200;

        /// <summary>
        /// These three colors are read as strings and turned into colors with Color.ParseColor each
        /// time they are used, so the string resources must hold text that ParseColor accepts or
        /// coloring throws.
        /// </summary>
        readonly string _gsLight;
        readonly string _gsBase;
        readonly string _gsDarkest;

        /// <summary>
        /// Indicator bullets for the passcode digits; SetBulletsColor darkens one per entered
        /// character, starting at index 0.
        /// </summary>
        TextView[] _numberBullets;
        /// <summary>
        /// Indexed by the digit each button enters, so _numberButtons[7] is the button that sends
        /// 7.
        /// </summary>
        TextView[] _numberButtons;
        /// <summary>
        /// Single input that feeds ViewModel.ConfirmationCode and takes the keyboard focus in the
        /// ConfirmationCode state.
        /// </summary>
        EditText _codeEditText;

        /// <summary>
        /// Scene root for the fade transitions, so changes inside it animate when the confirmation
        /// panel appears or disappears.
        /// </summary>
        ConstraintLayout _rootContainer;
        ConstraintLayout _confirmationCodeContainer;
        #endregion
        /// <summary>
        /// Runs before OnCreate, when the layout is not yet inflated, so it only sets window
        /// options and reads resources; view lookups wait for Initialize.
        /// </summary>
        public PasscodeOverlayView(Context context, PasscodeOverlayViewModel viewModel, int themeResId)
            : base(context, themeResId)
        {
            Context = context;
            ViewModel = viewModel;

            // Back presses and outside taps do not close the dialog; back is handled only by the
            // OnBackPressed override.
            SetCancelable(false);

            Window.Attributes.WindowAnimations = Resource.Style.PasscodeOverlayViewAnimation;

            //colors
            _gsLight = Context.Resources.GetString(Resource.String.gsLight);
            _gsBase = Context.Resources.GetString(Resource.String.gsBase);
            _gsDarkest = Context.Resources.GetString(Resource.String.gsDarkest);
        }

        #region Properties
        /// <summary>
        /// Context the dialog was built with, used for resources, color state lists and the input
        /// method service.
        /// </summary>
        public Context Context { get; private set; }

        public PasscodeOverlayViewModel ViewModel { get; private set; }
        #endregion

        #region Lifecycle
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Initialize must follow SetContentView, because every FindViewById call in it needs
            // the inflated layout and would return null before it.
            SetContentView(Resource.Layout.full_screen_dialog);

            Initialize();
        }

        /// <summary>
        /// Does not call base, so back does nothing unless the view model is in the
        /// ConfirmationCode state, where it runs the same command as the on-screen back button.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ViewModel.State == PasscodeOverlayState.ConfirmationCode)
            {
                ViewModel.ConfirmationCodeBackCommand?.Execute();
            }
        }
        #endregion

        #region Initialize

        /// <summary>
        /// Runs once per OnCreate. Each button's click handler captures its own digit literal, and
        /// the later PropertyChanged lambda captures the local views found here, so those views are
        /// reachable only through that closure.
        /// </summary>
        private void Initialize()
        {
            // Ten slots, one per digit 0 to 9, filled in order below.
            _numberButtons = new TextView[10];

            var numberButton0 = FindViewById<TextView>(Resource.Id.numberButton0);
            numberButton0.Click += (_, __) =>
            {
                OnNumberButtonClick(0);
            };
            _numberButtons[0] = numberButton0;

            var numberButton1 = FindViewById<TextView>(Resource.Id.numberButton1);
            numberButton1.Click += (_, __) =>
            {
                OnNumberButtonClick(1);
            };
            _numberButtons[1] = numberButton1;

            var numberButton2 = FindViewById<TextView>(Resource.Id.numberButton2);
            numberButton2.Click += (_, __) =>
            {
                OnNumberButtonClick(2);
            };
            _numberButtons[2] = numberButton2;

            var numberButton3 = FindViewById<TextView>(Resource.Id.numberButton3);
            numberButton3.Click += (_, __) =>
            {
                OnNumberButtonClick(3);
            };
            _numberButtons[3] = numberButton3;

            var numberButton4 = FindViewById<TextView>(Resource.Id.numberButton4);
            numberButton4.Click += (_, __) =>
            {
                OnNumberButtonClick(4);
            };
            _numberButtons[4] = numberButton4;

            var numberButton5 = FindViewById<TextView>(Resource.Id.numberButton5);
            numberButton5.Click += (_, __) =>
            {
                OnNumberButtonClick(5);
            };
            _numberButtons[5] = numberButton5;

            var numberButton6 = FindViewById<TextView>(Resource.Id.numberButton6);
            numberButton6.Click += (_, __) =>
            {
                OnNumberButtonClick(6);
            };
            _numberButtons[6] = numberButton6;

            var numberButton7 = FindViewById<TextView>(Resource.Id.numberButton7);
            numberButton7.Click += (_, __) =>
            {
                OnNumberButtonClick(7);
            };
            _numberButtons[7] = numberButton7;

            var numberButton8 = FindViewById<TextView>(Resource.Id.numberButton8);
            numberButton8.Click += (_, __) =>
            {
                OnNumberButtonClick(8);
            };
            _numberButtons[8] = numberButton8;

            var numberButton9 = FindViewById<TextView>(Resource.Id.numberButton9);
            numberButton9.Click += (_, __) =>
            {
                OnNumberButtonClick(9);
            };
            _numberButtons[9] = numberButton9;

            //actionButton
            var actionButton = FindViewById<FrameLayout>(Resource.Id.actionButton);
            // One button for two jobs: SetActionButtonIcon shows a backspace or biometrics icon,
            // and the view model's command decides what a tap means.
            actionButton.Click += (_, __) =>
            {
                ViewModel.ActionButtonCommand?.Execute();
            };

            //forgotPasscode
            var forgotPasscode = FindViewById<TextView>(Resource.Id.forgotPasscode);
            // The label text comes from a translation key, not from a layout string.
            forgotPasscode.Text = "PasscodeOverlayViewModel.ForgotPasscode".GetTranslated();
            // Casts to MvxAsyncCommand so the handler can await ExecuteAsync instead of firing the
            // command without waiting.
            forgotPasscode.Click += async (_, __) =>
            {
                await ((MvxAsyncCommand)ViewModel.ForgotPasscodeCommand)?.ExecuteAsync();
            };
            //confirmation code back
            var confirmationCodeBack = FindViewById<ImageButton>(Resource.Id.confirmationCodeBack);
            confirmationCodeBack.Click += (_, __) =>
            {
                ViewModel.ConfirmationCodeBackCommand?.Execute();
            };

            var confirmationCodeDescription = FindViewById<TextView>(Resource.Id.confirmationCodeDescription);
            confirmationCodeDescription.Text = ViewModel.ConfirmationCodeDescription;

            var isConfirmationRunning = FindViewById<ProgressBar>(Resource.Id.isConfirmationRunning);
            // Alpha is used instead of visibility, so the progress bar keeps its layout space and
            // nothing around it shifts when it appears.
            isConfirmationRunning.Alpha = ViewModel.IsCodeConfirmationRunning ? 1 : 0;

            var isConfirmationRunningText = FindViewById<TextView>(Resource.Id.isConfirmationRunningText);
            isConfirmationRunningText.Text = "PasscodeOverlayViewModel.Verify".GetTranslated();
            isConfirmationRunningText.Alpha = ViewModel.IsCodeConfirmationRunning ? 1 : 0;

            // Six read-only style digit fields showing the view model's individual confirmation
            // digits; they are written from the view model, not read back.
            var firstEditText = FindViewById<EditText>(Resource.Id.firstDigitEditText);
            firstEditText.Text = ViewModel.ConfirmationCodeDigit1;

            var secondEditText = FindViewById<EditText>(Resource.Id.secondDigitEditText);
            secondEditText.Text = ViewModel.ConfirmationCodeDigit2;

            var thirdEditText = FindViewById<EditText>(Resource.Id.thirdDigitEditText);
            thirdEditText.Text = ViewModel.ConfirmationCodeDigit3;

            var fourthEditText = FindViewById<EditText>(Resource.Id.fourthDigitEditText);
            fourthEditText.Text = ViewModel.ConfirmationCodeDigit4;

            var fifthEditText = FindViewById<EditText>(Resource.Id.fifthDigitEditText);
            fifthEditText.Text = ViewModel.ConfirmationCodeDigit5;

            var sixthDigitButton = FindViewById<EditText>(Resource.Id.sixthDigitEditText);
            sixthDigitButton.Text = ViewModel.ConfirmationCodeDigit6;

            _codeEditText = FindViewById<EditText>(Resource.Id.codeEditText);
            _codeEditText.Text = ViewModel.ConfirmationCode;
            // Each edit pushes the full current text to the view model, which then raises its own
            // ConfirmationCode and digit changes.
            _codeEditText.AfterTextChanged += (_, e) =>
            {
                ViewModel.ConfirmationCode = e.Editable.ToString();
            };

            var isRunning = FindViewById<ProgressBar>(Resource.Id.isRunning);
            var title = FindViewById<TextView>(Resource.Id.title);
            var digitWrapper = FindViewById<ConstraintLayout>(Resource.Id.digitWrapper);

            var tooManyAttemps = FindViewById<TextView>(Resource.Id.tooManyAttemps);
            var actionButtonImage = FindViewById<AppCompatImageView>(Resource.Id.actionButtonImage);

            _rootContainer = FindViewById<ConstraintLayout>(Resource.Id.rootContainer);
            _confirmationCodeContainer = FindViewById<ConstraintLayout>(Resource.Id.confirmationCodeContainer);

            var confirmationNumberBullet1 = FindViewById<TextView>(Resource.Id.confirmationNumberBullet1);
            var confirmationNumberBullet2 = FindViewById<TextView>(Resource.Id.confirmationNumberBullet2);
            var confirmationNumberBullet3 = FindViewById<TextView>(Resource.Id.confirmationNumberBullet3);
            var confirmationNumberBullet4 = FindViewById<TextView>(Resource.Id.confirmationNumberBullet4);
            var confirmationNumberBullet5 = FindViewById<TextView>(Resource.Id.confirmationNumberBullet5);
            var confirmationNumberBullet6 = FindViewById<TextView>(Resource.Id.confirmationNumberBullet6);

            // Each watcher pairs one digit field with one placeholder bullet, hiding the bullet
            // while its field has text.
            firstEditText.AddTextChangedListener(new ConfirmationEditTextWatcher(confirmationNumberBullet1));
            secondEditText.AddTextChangedListener(new ConfirmationEditTextWatcher(confirmationNumberBullet2));
            thirdEditText.AddTextChangedListener(new ConfirmationEditTextWatcher(confirmationNumberBullet3));
            fourthEditText.AddTextChangedListener(new ConfirmationEditTextWatcher(confirmationNumberBullet4));
            fifthEditText.AddTextChangedListener(new ConfirmationEditTextWatcher(confirmationNumberBullet5));
            sixthDigitButton.AddTextChangedListener(new ConfirmationEditTextWatcher(confirmationNumberBullet6));

            //bullets
            _numberBullets = new TextView[]
            {
                FindViewById<TextView>(Resource.Id.numberBullet1),
                FindViewById<TextView>(Resource.Id.numberBullet2),
                FindViewById<TextView>(Resource.Id.numberBullet3),
                FindViewById<TextView>(Resource.Id.numberBullet4),
            };

            //set initial values
            title.Text = ViewModel.Title;
            tooManyAttemps.Text = ViewModel.RetryInTimerText;

            // Locked means the action button is disabled; SetActionButtonState also sets its
            // Clickable flag from the same value.
            actionButton.Enabled = ViewModel.IsLocked == false;

            SetBulletsColor();
            ResetBulletsColor();
            SetNumberButtonsColor();
            SetActionButtonIcon(actionButtonImage);
            SetActionButtonState(actionButton);
            SetForgotPasscodeVisibility(forgotPasscode);
            // SetProccessingState and SetRetryLimitReachedState both set digitWrapper's
            // visibility, and the one called last wins; here the retry-limit state decides the
            // initial visibility.
            SetProccessingState(isRunning, digitWrapper);
            SetRetryLimitReachedState(tooManyAttemps, digitWrapper);

            // Screen switches come through StateChanged, while field-level updates come through
            // PropertyChanged below.
            ViewModel.StateChanged += ViewModel_StateChanged;

            // Handles only the property names listed; any other property change is ignored. The
            // first matching branch wins, so a name is handled by at most one branch.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(PasscodeOverlayViewModel.Title))
                {
                    title.Text = ViewModel.Title;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.IsLocked))
                {
                    // Locking affects three things at once: the button's enabled flag, the keypad
                    // colors and clickability, and the icon tint.
                    actionButton.Enabled = ViewModel.IsLocked == false;
                    SetNumberButtonsColor();
                    SetActionButtonIcon(actionButtonImage);
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.BiometricsIcon))
                {
                    // The icon choice also changes whether the action button is shown, so both are
                    // refreshed.
                    SetActionButtonIcon(actionButtonImage);
                    SetActionButtonState(actionButton);
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.RetryInTimerText))
                {
                    tooManyAttemps.Text = ViewModel.RetryInTimerText;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.IsProccessingCode))
                {
                    SetProccessingState(isRunning, digitWrapper);
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.IsRetryLimitReached))
                {
                    SetRetryLimitReachedState(tooManyAttemps, digitWrapper);
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.IsForgotPasscodeVisible))
                {
                    SetForgotPasscodeVisibility(forgotPasscode);
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.Passcode) || e.PropertyName == nameof(PasscodeOverlayViewModel.IsRetryLimitReached))
                {
                    // Resetting first clears bullets beyond the new length; for example, going
                    // from three entered digits to two turns bullet 3 back to gsBase, after which
                    // SetBulletsColor darkens bullets 1 and 2.
                    ResetBulletsColor();
                    SetBulletsColor();

                    // Visibility depends on the passcode length, so an empty passcode with no
                    // biometrics hides the button again.
                    SetActionButtonState(actionButton);
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.IsCodeConfirmationRunning))
                {
                    // While confirmation runs, the code field stops accepting clicks and the
                    // spinner and its label fade in.
                    _codeEditText.Clickable = !ViewModel.IsCodeConfirmationRunning;
                    isConfirmationRunning.Alpha = ViewModel.IsCodeConfirmationRunning ? 1 : 0;
                    isConfirmationRunningText.Alpha = ViewModel.IsCodeConfirmationRunning ? 1 : 0;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCodeDigit1))
                {
                    firstEditText.Text = ViewModel.ConfirmationCodeDigit1;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCodeDigit2))
                {
                    secondEditText.Text = ViewModel.ConfirmationCodeDigit2;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCodeDigit3))
                {
                    thirdEditText.Text = ViewModel.ConfirmationCodeDigit3;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCodeDigit4))
                {
                    fourthEditText.Text = ViewModel.ConfirmationCodeDigit4;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCodeDigit5))
                {
                    fifthEditText.Text = ViewModel.ConfirmationCodeDigit5;
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCodeDigit6))
                {

                    sixthDigitButton.Text = ViewModel.ConfirmationCodeDigit6;
                    // Once the sixth digit is filled the code is complete, so the keyboard is
                    // dismissed.
                    if (!string.IsNullOrEmpty(ViewModel.ConfirmationCodeDigit6))
                        HideKeyboard();
                }
                else if (e.PropertyName == nameof(PasscodeOverlayViewModel.ConfirmationCode) && _codeEditText.Text != ViewModel.ConfirmationCode)
                {
                    _codeEditText.Text = ViewModel.ConfirmationCode;
                }

            };
        }


        /// <summary>
        /// AdjustNothing keeps the keypad still when the keyboard is not needed; AdjustPan lets the
        /// window shift so the focused code field stays visible above the keyboard. The visibility
        /// checks stop a fade from running again when the panel is already in the target state.
        /// </summary>
        private void ViewModel_StateChanged(object sender, PasscodeOverlayState state)
        {
            switch (state)
            {
                case PasscodeOverlayState.EnterPasscode:
                    HideKeyboard();
                    Window.SetSoftInputMode(SoftInput.AdjustNothing);
                    if (_confirmationCodeContainer.Visibility != ViewStates.Gone)
                        FadeOutConfirmationCodeContainer();
                    break;
                case PasscodeOverlayState.CreatePasscode:
                    HideKeyboard();
                    Window.SetSoftInputMode(SoftInput.AdjustNothing);
                    if (_confirmationCodeContainer.Visibility != ViewStates.Gone)
                        FadeOutConfirmationCodeContainer();
                    break;
                case PasscodeOverlayState.ConfirmationCode:
                    Window.SetSoftInputMode(SoftInput.AdjustPan);

                    if (_confirmationCodeContainer.Visibility != ViewStates.Visible)
                        FadeInConfirmationCodeContainer();
                    // Called after the panel is made visible, so the code field can take focus.
                    ShowKeyboard(_codeEditText);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// BeginDelayedTransition records the current layout and animates the change made right
        /// after it, so the Visibility assignment must come after this call in the same pass.
        /// </summary>
        private void FadeInConfirmationCodeContainer()
        {
            global::Android.Transitions.TransitionManager.BeginDelayedTransition(_rootContainer, new global::Android.Transitions.AutoTransition()
                .SetDuration(TransitionDuration));
            _confirmationCodeContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Gone removes the panel from layout, so the keypad underneath takes back its space as the
        /// transition runs.
        /// </summary>
        private void FadeOutConfirmationCodeContainer()
        {
            global::Android.Transitions.TransitionManager.BeginDelayedTransition(_rootContainer, new global::Android.Transitions.AutoTransition()
                .SetDuration(TransitionDuration));
            _confirmationCodeContainer.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Invisible rather than Gone, so hiding the link keeps its space and does not move the
        /// layout.
        /// </summary>
        private void SetForgotPasscodeVisibility(TextView forgotPasscode)
        {
            forgotPasscode.Visibility = ViewModel.IsForgotPasscodeVisible
                ? ViewStates.Visible
                : ViewStates.Invisible;
        }

        /// <summary>
        /// The message uses Gone while the digits use Invisible, so the digit area keeps its size
        /// when the message replaces it.
        /// </summary>
        private void SetRetryLimitReachedState(TextView tooManyAttemps, ConstraintLayout digitWrapper)
        {
            tooManyAttemps.Visibility = ViewModel.IsRetryLimitReached
                ? ViewStates.Visible
                : ViewStates.Gone;

            digitWrapper.Visibility = ViewModel.IsRetryLimitReached
                ? ViewStates.Invisible
                : ViewStates.Visible;
        }

        /// <summary>
        /// While a code is being processed the spinner takes the digits' place; digitWrapper keeps
        /// its space because it becomes Invisible, not Gone.
        /// </summary>
        private void SetProccessingState(ProgressBar isRunning, ConstraintLayout digitWrapper)
        {
            isRunning.Visibility = ViewModel.IsProccessingCode
                ? ViewStates.Visible
                : ViewStates.Invisible;

            digitWrapper.Visibility = ViewModel.IsProccessingCode
                ? ViewStates.Invisible
                : ViewStates.Visible;
        }

        /// <summary>
        /// Locked buttons get the flat light color and stop taking clicks; unlocked buttons get a
        /// color state list, so their text color can follow the pressed state.
        /// </summary>
        private void SetNumberButtonsColor()
        {
            if (ViewModel.IsLocked)
            {
                var gsLightColor = Color.ParseColor(_gsLight);

                foreach (var item in _numberButtons)
                {
                    item.SetTextColor(gsLightColor);
                    item.Clickable = false;
                }
            }
            else
            {
                var activeButtonTextColor = Context.GetColorStateList(Resource.Drawable.active_button_text_color);

                foreach (var item in _numberButtons)
                {
                    item.SetTextColor(activeButtonTextColor);
                    item.Clickable = true;
                }
            }
        }

        private void OnNumberButtonClick(int number)
        {
            // The digit is passed as the command parameter; the view model decides whether to
            // append it.
            ViewModel.NumberSelectedCommand?.Execute(number);
        }

        /// <summary>
        /// The icon is chosen by BiometricsIcon and the tint by IsLocked independently, so a locked
        /// screen shows either icon in the light color.
        /// </summary>
        private void SetActionButtonIcon(AppCompatImageView actionButtonImage)
        {
            if (ViewModel.BiometricsIcon == PasscodeBiometricsIcon.None)
            {
                actionButtonImage.SetImageResource(Resource.Drawable.backspace_icon);
            }
            else
            {
                actionButtonImage.SetImageResource(Resource.Drawable.touchid_icon_filled);
            }

            if (ViewModel.IsLocked)
            {
                actionButtonImage.SetColorFilter(Color.ParseColor(_gsLight));
            }
            else
            {
                actionButtonImage.SetColorFilter(Color.ParseColor(_gsDarkest));
            }
        }

        private void SetActionButtonState(View actionButton)
        {
            // Hidden only when there is no biometrics icon and nothing has been typed. For
            // example, None with "" gives Gone, None with "12" gives Visible as backspace, and any
            // biometrics icon gives Visible. A null Passcode counts as empty here.
            actionButton.Visibility = ViewModel.BiometricsIcon == PasscodeBiometricsIcon.None && !(ViewModel.Passcode?.Length > 0)
                ? ViewStates.Gone
                : ViewStates.Visible;

            actionButton.Clickable = ViewModel.IsLocked == false;
        }

        /// <summary>
        /// Sets all four bullets to the base color, clearing any earlier highlighting.
        /// </summary>
        private void ResetBulletsColor()
        {
            foreach (var item in _numberBullets)
            {
                item.SetTextColor(Color.ParseColor(_gsBase));
            }
        }

        /// <summary>
        /// Darkens bullets 0 to Passcode.Length - 1; Passcode must be non-null and no longer than
        /// the four bullets.
        /// </summary>
        private void SetBulletsColor()
        {
            for (var i = 0; i < ViewModel.Passcode.Length; i++)
            {
                _numberBullets[i].SetTextColor(Color.ParseColor(_gsDarkest));
            }
        }

        /// <summary>
        /// Focus is requested first, so the forced soft input targets this field.
        /// </summary>
        private void ShowKeyboard(EditText editText)
        {
            editText.RequestFocus();
            var inputMethodManager = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
            inputMethodManager.ShowSoftInput(editText, ShowFlags.Forced);
        }

        private void HideKeyboard()
        {
            // The pattern match skips hiding when the service is not an InputMethodManager, and
            // the null-conditional token lets the call run even without a decor view.
            if (Context.GetSystemService(Context.InputMethodService) is InputMethodManager inputMethodManager)
            {
                inputMethodManager.HideSoftInputFromWindow(Window?.DecorView?.WindowToken, HideSoftInputFlags.None);
            }
        }
        #endregion
        /// <summary>
        /// Java-backed text watcher, so it derives from Java.Lang.Object to be passed to
        /// AddTextChangedListener.
        /// </summary>
        private sealed class ConfirmationEditTextWatcher : Java.Lang.Object, ITextWatcher
        {
            private readonly TextView _textView;

            public ConfirmationEditTextWatcher(TextView textField)
            {
                _textView = textField;
            }

            /// <summary>
            /// Any non-empty text hides the bullet and empty text shows it again; a null editable
            /// leaves the visibility unchanged.
            /// </summary>
            public void AfterTextChanged(IEditable? s)
            {
                if (s is not null && s.ToString().Length > 0)
                {
                    _textView.Visibility = ViewStates.Gone;
                }
                else if (s is not null && s.ToString().Length == 0)
                {
                    _textView.Visibility = ViewStates.Visible;
                }
            }

            /// <summary>
            /// Required by ITextWatcher; only AfterTextChanged matters here.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
            {

            }

            public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
            {

            }
        }
    }
}
