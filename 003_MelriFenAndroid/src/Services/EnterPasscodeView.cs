/*
 * Runs the passcode entry screen as a portrait-only activity whose digit, action and
 * forgot-passcode controls forward to commands on EnterPasscodeViewModel. SetBindings wires the
 * views and pushes the view model's current state into them. A PropertyChanged handler then
 * re-applies only the parts tied to each changed property. Four bullets show how many digits are
 * typed, and the view model's locked, processing and retry-limit flags switch colors, clickability
 * and visibility. The activity publishes itself through a static Instance and ignores the back
 * button. When destroyed without finishing, it logs an error and requests a process restart.
 */
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Authorize;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Services
{
    [MvxActivityPresentation]
    [Activity(
        Name = "melrifen.EnterPasscode",
        Theme = "@style/MyTheme",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class EnterPasscodeView : BaseActivity<EnterPasscodeViewModel>
    {
        /// <summary>
        /// Points at the most recently created screen. It is assigned only in OnCreate.
        /// </summary>
        public static EnterPasscodeView? Instance { get; private set; }

        /// <summary>
        /// Color strings read from color resources; they are parsed with Color.ParseColor each time
        /// they are applied.
        /// </summary>
        private string _gsLight;
        private string _gsBase;
        private string _gsDarkest;
        /// <summary>
        /// One bullet per passcode digit. With four entries, Passcode must never be longer than
        /// four characters, or SetBulletsColor indexes past the array.
        /// </summary>
        private TextView[] _numberBullets;
        /// <summary>
        /// Indexed by digit, so _numberButtons[n] is the button that sends n.
        /// </summary>
        private TextView[] _numberButtons;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate runs, so any view lookup made during base
            // creation finds the passcode views.
            Instance = this;
            SetContentView(Resource.Layout.view_passcode);

            base.OnCreate(savedInstanceState);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // A finishing activity is a normal exit. Any other destroy is logged and followed by a
            // restart request.
            if (IsFinishing)
            {
                return;
            }

            Logger.Error("Passcode activity got destroyed due to configuration change, attempting to restart");
            AndroidSelfProcessRestart.TriggerRestart(this);
        }

        /// <summary>
        /// Bindings are made by hand in Initialize through FindViewById and event handlers.
        /// </summary>
        protected override void SetBindings()
        {
            Initialize();
        }

        public override void OnBackPressed()
        {
            // Returning without calling the base method keeps the back button from closing the
            // screen.
            return;
        }

        private void Initialize()
        {
            _numberButtons = new TextView[10];
            var button0 = FindViewById<TextView>(Resource.Id.passcode_button_0);
            button0.Click += (_, __) => OnNumberButtonClick(0);
            _numberButtons[0] = button0;

            var button1 = FindViewById<TextView>(Resource.Id.passcode_button_1);
            button1.Click += (_, __) => OnNumberButtonClick(1);
            _numberButtons[1] = button1;

            var button2 = FindViewById<TextView>(Resource.Id.passcode_button_2);
            button2.Click += (_, __) => OnNumberButtonClick(2);
            _numberButtons[2] = button2;

            var button3 = FindViewById<TextView>(Resource.Id.passcode_button_3);
            button3.Click += (_, __) => OnNumberButtonClick(3);
            _numberButtons[3] = button3;

            var button4 = FindViewById<TextView>(Resource.Id.passcode_button_4);
            button4.Click += (_, __) => OnNumberButtonClick(4);
            _numberButtons[4] = button4;

            var button5 = FindViewById<TextView>(Resource.Id.passcode_button_5);
            button5.Click += (_, __) => OnNumberButtonClick(5);
            _numberButtons[5] = button5;

            var button6 = FindViewById<TextView>(Resource.Id.passcode_button_6);
            button6.Click += (_, __) => OnNumberButtonClick(6);
            _numberButtons[6] = button6;

            var button7 = FindViewById<TextView>(Resource.Id.passcode_button_7);
            button7.Click += (_, __) => OnNumberButtonClick(7);
            _numberButtons[7] = button7;

            var button8 = FindViewById<TextView>(Resource.Id.passcode_button_8);
            button8.Click += (_, __) => OnNumberButtonClick(8);
            _numberButtons[8] = button8;

            var button9 = FindViewById<TextView>(Resource.Id.passcode_button_9);
            button9.Click += (_, __) => OnNumberButtonClick(9);
            _numberButtons[9] = button9;

            var actionButton = FindViewById<FrameLayout>(Resource.Id.actionButton);
            actionButton.Click += (_, __) =>
            {
                ViewModel.ActionButtonCommand?.Execute();
            };

            var forgotPasscode = FindViewById<TextView>(Resource.Id.forgotPasscode);
            forgotPasscode.Text = "EnterPasscodeViewModel.ForgotPasscode".GetTranslated();
            forgotPasscode.Click += async (_, __) => await ViewModel.ForgotPasscodeCommand?.ExecuteAsync();

            var isRunning = FindViewById<ProgressBar>(Resource.Id.passcode_is_running);
            var title = FindViewById<TextView>(Resource.Id.title);
            var digitWrapper = FindViewById<ConstraintLayout>(Resource.Id.digitsWrapper);
            var tooManyAttemps = FindViewById<TextView>(Resource.Id.too_many_attempts);
            var actionButtonImage = FindViewById<AppCompatImageView>(Resource.Id.actionButtonImage);

            _numberBullets = new[]
            {
                FindViewById<TextView>(Resource.Id.passcode_bullet_0),
                FindViewById<TextView>(Resource.Id.passcode_bullet_1),
                FindViewById<TextView>(Resource.Id.passcode_bullet_2),
                FindViewById<TextView>(Resource.Id.passcode_bullet_3)
            };

            // Colors are read once here as strings; the methods below parse them on each use.
            _gsLight = Resources.GetString(Resource.Color.gs_light);
            _gsBase = Resources.GetString(Resource.Color.gs_base);
            _gsDarkest = Resources.GetString(Resource.Color.gs_darkest);

            // The view model's current state is pushed into the views once, before change
            // notifications take over.
            title.Text = ViewModel.Title;
            tooManyAttemps.Text = ViewModel.RetryInTimerText;
            actionButton.Enabled = !ViewModel.IsLocked;

            SetBulletsColor();
            ResetBulletsColor();
            SetNumberButtonsColor();
            SetActionButtonIcon(actionButtonImage);
            SetActionButtonState(actionButton);
            SetForgotPasscodeVisibility(forgotPasscode);
            // SetProccessingState and SetRetryLimitReachedState both write digitWrapper's
            // visibility, so the one called last wins. Here the retry-limit state decides when
            // both flags are set.
            SetProccessingState(isRunning, digitWrapper);
            SetRetryLimitReachedState(tooManyAttemps, digitWrapper);

            // Each property change updates only the views tied to that property. The handler
            // captures the local view references found above.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(EnterPasscodeViewModel.Title))
                {
                    title.Text = ViewModel.Title;
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.IsLocked))
                {
                    // Locking disables the action button and greys out the digits and the action
                    // icon together.
                    actionButton.Enabled = !ViewModel.IsLocked;
                    SetNumberButtonsColor();
                    SetActionButtonIcon(actionButtonImage);
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.BiometricsIcon))
                {
                    SetActionButtonIcon(actionButtonImage);
                    SetActionButtonState(actionButton);
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.RetryInTimerText))
                {
                    tooManyAttemps.Text = ViewModel.RetryInTimerText;
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.IsProccessingCode))
                {
                    SetProccessingState(isRunning, digitWrapper);
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.IsRetryLimitReached))
                {
                    SetRetryLimitReachedState(tooManyAttemps, digitWrapper);
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.IsForgotPasscodeVisible))
                {
                    SetForgotPasscodeVisibility(forgotPasscode);
                }
                else if (e.PropertyName == nameof(EnterPasscodeViewModel.Passcode) ||
                        e.PropertyName == nameof(EnterPasscodeViewModel.IsRetryLimitReached))
                {
                    // Reset comes before set, so bullets for removed digits return to the base
                    // color. For Passcode "12", bullets 0 and 1 end darkest and bullets 2 and 3
                    // end base.
                    ResetBulletsColor();
                    SetBulletsColor();
                    SetActionButtonState(actionButton);
                }
            };
        }

        private void SetForgotPasscodeVisibility(TextView forgotPasscode)
        {
            // Invisible rather than Gone keeps the link's space, so the layout does not shift.
            forgotPasscode.Visibility = ViewModel.IsForgotPasscodeVisible ? ViewStates.Visible : ViewStates.Invisible;
        }

        private void SetRetryLimitReachedState(TextView tooManyAttemps, ConstraintLayout digitWrapper)
        {
            // When the limit is reached, the digit row turns Invisible, keeping its space, and the
            // timer text appears.
            tooManyAttemps.Visibility = ViewModel.IsRetryLimitReached ? ViewStates.Visible : ViewStates.Gone;
            digitWrapper.Visibility = ViewModel.IsRetryLimitReached ? ViewStates.Invisible : ViewStates.Visible;
        }

        private void SetProccessingState(ProgressBar isRunning, ConstraintLayout digitWrapper)
        {
            // While a code is being processed, the spinner replaces the digit row.
            isRunning.Visibility = ViewModel.IsProccessingCode ? ViewStates.Visible : ViewStates.Invisible;
            digitWrapper.Visibility = ViewModel.IsProccessingCode ? ViewStates.Invisible : ViewStates.Visible;
        }

        private void SetNumberButtonsColor()
        {
            // When locked, digits are tinted light and made unclickable. Otherwise they use the
            // gs_darkest_list color state list and become clickable again.
            if (ViewModel.IsLocked)
            {
                var color = Color.ParseColor(_gsLight);
                foreach (var btn in _numberButtons)
                {
                    btn.SetTextColor(color);
                    btn.Clickable = false;
                }
            }
            else
            {
                var color = GetColorStateList(Resource.Color.gs_darkest_list);
                foreach (var btn in _numberButtons)
                {
                    btn.SetTextColor(color);
                    btn.Clickable = true;
                }
            }
        }

        private void OnNumberButtonClick(int number)
        {
            ViewModel.NumberSelectedCommand?.Execute(number);
        }

        private void SetActionButtonIcon(AppCompatImageView actionButtonImage)
        {
            // The arrow shows when the biometrics icon is None and the fingerprint shows
            // otherwise. The tint follows the locked flag.
            if (ViewModel.BiometricsIcon == PasscodeBiometricsIcon.None)
            {
                actionButtonImage.SetImageResource(Resource.Drawable.ic_arrow_right);
            }
            else
            {
                actionButtonImage.SetImageResource(Resource.Drawable.ic_fingerprint);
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
            // The button hides only when there is neither a biometrics icon nor any typed digit.
            // For example, None with Passcode "" gives Gone, while one typed digit makes it
            // visible.
            actionButton.Visibility = ViewModel.BiometricsIcon == PasscodeBiometricsIcon.None && string.IsNullOrEmpty(ViewModel.Passcode) ? ViewStates.Gone : ViewStates.Visible;
            actionButton.Clickable = !ViewModel.IsLocked;
        }

        private void ResetBulletsColor()
        {
            foreach (var bullet in _numberBullets)
            {
                // Every bullet returns to the base color before SetBulletsColor darkens the typed
                // ones.
                bullet.SetTextColor(Color.ParseColor(_gsBase));
            }
        }

        private void SetBulletsColor()
        {
            // Passcode must be non-null. Its length gives how many leading bullets turn darkest.
            for (var i = 0; i < ViewModel.Passcode.Length; i++)
            {
                _numberBullets[i].SetTextColor(Color.ParseColor(_gsDarkest));
            }
        }
    }
}
