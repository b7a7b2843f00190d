/*
 * Drives the six-digit confirmation screen. Digits arrive by typing or by SmsReceivedMessage, are
 * split into six display slots, and a full code starts ConfirmCodeCommand without a tap.
 * Confirming first confirms the registration, then signs in with the phone number, then closes the
 * stack to its root and opens the marketing preferences. A two-minute resend wait starts in the
 * constructor and again after each successful resend. TimerTickMessage ticks update the countdown
 * text and unlock the resend and help actions. IsActionRunning hides those actions while either
 * command runs.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Registration
{
    /// <summary>
    /// Sign-in step after the phone number: the six digit code sent by SMS confirms the number (a
    /// new registration, or a known user on a new device). Once confirmed, the user is signed in
    /// and goes on to the marketing preferences. The code can be sent again after two minutes.
    /// </summary>
    public class EnterConfirmationCodeViewModel : BaseViewModel<EnterConfirmationCodeViewModel.NavParameter>
    {
        /// <summary>
        /// The length at which the Code setter starts confirmation automatically.
        /// </summary>
        private const int CodeLength = 6;

        public class NavParameter
        {
            public NavParameter(string phoneNumber, bool isDeviceVerification)
            {
                PhoneNumber = phoneNumber;
                IsDeviceVerification = isDeviceVerification;
            }

            public string PhoneNumber { get; }

            public bool IsDeviceVerification { get; }
        }

        private readonly IRegistrationService _registrationService;
        private readonly ICustomerSupportProvider _customerSupportProvider;
        /// <summary>
        /// Raised at the start of confirmation so the view can close the keyboard.
        /// </summary>
        private readonly MvxInteraction _closeKeyboardInteraction = new MvxInteraction();

        /// <summary>
        /// Starts empty and is never set to null, so the Digit getters can read Length from the
        /// start.
        /// </summary>
        private string _code = string.Empty;
        private string _resendTimerText;
        private string _runningCommandText;
        private bool _isActionRunning;
        private bool _canResend;
        private DateTime _resendExpirationDate;
        private MvxSubscriptionToken _timerMessageToken;
        private MvxSubscriptionToken _smsMessageToken;

        public EnterConfirmationCodeViewModel(IRegistrationService registrationService, ICustomerSupportProvider customerSupportProvider)
        {
            _registrationService = registrationService;
            _customerSupportProvider = customerSupportProvider;
            // The two-minute wait counts from construction, before Initialize or the first timer
            // tick.
            _resendExpirationDate = SystemDateTime.Now.AddMinutes(2);
            ResendCodeCommand = new AsyncCommand(ResendCodeCommandBehaviour);
            ConfirmCodeCommand = new AsyncCommand(ConfirmCodeCommandBehaviour);
            GetHelpCommand = new MvxCommand(() => _customerSupportProvider.OpenMessenger());
        }

        public string Title => "EnterConfirmationCodeViewModel.Title".GetTranslated();
        public string Resend => "EnterConfirmationCodeViewModel.Resend".GetTranslated();
        public string Help => "EnterConfirmationCodeViewModel.Help".GetTranslated();

        public string PhoneNumber { get; private set; }

        public bool IsDeviceVerification { get; private set; }

        /// <summary>
        /// Each slot shows one character or stays empty. With Code "123", Digit1 to Digit3 show 1,
        /// 2 and 3, and Digit4 to Digit6 are empty.
        /// </summary>
        public string Digit1 => Code.Length > 0 ? Code[0].ToString() : string.Empty;
        public string Digit2 => Code.Length > 1 ? Code[1].ToString() : string.Empty;
        public string Digit3 => Code.Length > 2 ? Code[2].ToString() : string.Empty;
        public string Digit4 => Code.Length > 3 ? Code[3].ToString() : string.Empty;
        public string Digit5 => Code.Length > 4 ? Code[4].ToString() : string.Empty;
        public string Digit6 => Code.Length > 5 ? Code[5].ToString() : string.Empty;

        public IMvxInteraction CloseKeyboardInteraction => _closeKeyboardInteraction;

        public AsyncCommand ResendCodeCommand { get; }

        public AsyncCommand ConfirmCodeCommand { get; }

        public IMvxCommand GetHelpCommand { get; }

        public string Code
        {
            get => _code;
            set
            {
                // Only digits are taken; anything else keeps the previous code.
                if (string.IsNullOrEmpty(value) || value.All(char.IsDigit))
                {
                    // Null becomes empty, so the Digit getters and the length check below never
                    // see null.
                    _code = value ?? string.Empty;
                }

                // All seven properties are raised even when the value was rejected, so a bound
                // input shows the kept code again.
                RaisePropertyChanged(nameof(Code));
                RaisePropertyChanged(nameof(Digit1));
                RaisePropertyChanged(nameof(Digit2));
                RaisePropertyChanged(nameof(Digit3));
                RaisePropertyChanged(nameof(Digit4));
                RaisePropertyChanged(nameof(Digit5));
                RaisePropertyChanged(nameof(Digit6));

                // Only a length of exactly six triggers confirmation; a longer string of digits is
                // stored but does not confirm by itself. The IsRunning check stops a second
                // confirmation while one is in flight, for example when an SMS code arrives after
                // the user has typed it. Clearing the code in the confirm command's finally block
                // runs this setter again, but with length 0 it does not trigger.
                if (_code.Length == CodeLength && !ConfirmCodeCommand.IsRunning)
                {
                    ConfirmCodeCommand.Execute();
                }
            }
        }

        public string ResendTimerText
        {
            get => _resendTimerText;
            set => SetProperty(ref _resendTimerText, value);
        }

        public string RunningCommandText
        {
            get => _runningCommandText;
            set => SetProperty(ref _runningCommandText, value);
        }

        public bool IsActionRunning
        {
            get => _isActionRunning;
            set
            {
                SetProperty(ref _isActionRunning, value);
                RaisePropertyChanged(nameof(IsActionsVisible));
            }
        }

        /// <summary>
        /// Resend and help show once the resend wait is over and nothing is running.
        /// </summary>
        public bool IsActionsVisible => _canResend && !IsActionRunning;

        public override void Prepare(NavParameter parameter)
        {
            PhoneNumber = parameter.PhoneNumber;
            IsDeviceVerification = parameter.IsDeviceVerification;
        }

        public override Task Initialize()
        {
            // With strong references the messenger keeps these handlers alive by itself. That is
            // why ViewDestroy must dispose the tokens; otherwise the handlers keep running after
            // the screen is gone.
            _timerMessageToken = CommonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTick, MvxReference.Strong);
            // An incoming SMS code goes through the Code setter, so the digit check and the
            // automatic confirmation apply to it as well.
            _smsMessageToken = CommonService.Messenger.Subscribe<SmsReceivedMessage>(message => Code = message.Parameter, MvxReference.Strong);
            // Sets the countdown text immediately instead of waiting for the first tick.
            FormatResendTimerText();
            return base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            _timerMessageToken?.Dispose();
            _smsMessageToken?.Dispose();
            base.ViewDestroy(viewFinishing);
        }

        private async Task ConfirmCodeCommandBehaviour()
        {
            _closeKeyboardInteraction.Raise();
            RunningCommandText = "EnterConfirmationCodeViewModel.Verifying".GetTranslated();
            IsActionRunning = true;
            try
            {
                // The registration is confirmed before sign-in. If confirmation fails, nothing is
                // signed in and the code is cleared for another try.
                var confirmResponse = await _registrationService.ConfirmRegistration(PhoneNumber, Code);
                if (!confirmResponse.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(confirmResponse);
                    return;
                }

                var loginResponse = await CommonService.AuthorizeService.LoginAsync(PhoneNumber);
                if (!loginResponse.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(loginResponse);
                    return;
                }

                // Only a new registration is tracked as a created user; a known user verifying a
                // new device is not.
                if (!IsDeviceVerification)
                {
                    EventTracker.UserCreated();
                }

                // CloseBehaviour is set before BackCommandBehaviour so that this close uses the
                // stack-with-root mode. Account selection ends with the same steps.
                CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                await BackCommandBehaviour();
                await Navigation.Navigate<MarketingPreferencesViewModel, MarketingPreferencesViewModel.NavParameter>(
                    new MarketingPreferencesViewModel.NavParameter(true, false));
            }
            finally
            {
                IsActionRunning = false;
                // Runs on every outcome, so a wrong code is wiped for retyping. Setting Code here
                // also re-raises the six digit slots.
                Code = string.Empty;
            }
        }

        private async Task ResendCodeCommandBehaviour()
        {
            RunningCommandText = "EnterConfirmationCodeViewModel.Sending".GetTranslated();
            IsActionRunning = true;
            try
            {
                var result = await _registrationService.ResendCode(PhoneNumber);
                if (result.Success)
                {
                    // A successful resend restarts the two-minute wait and hides the actions
                    // again. A failed resend keeps the old deadline and leaves _canResend true.
                    _resendExpirationDate = SystemDateTime.Now.AddMinutes(2);
                    _canResend = false;
                    FormatResendTimerText();
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(result);
                }
            }
            finally
            {
                IsActionRunning = false;
            }
        }

        private void OnTimerTick(TimerTickMessage message)
        {
            // Unlocks only once, on the first tick past the deadline; later ticks just update the
            // text. For example, a tick 121 seconds after construction, with no resend, sets
            // _canResend and shows the actions.
            if (!_canResend && SystemDateTime.Now > _resendExpirationDate)
            {
                _canResend = true;
                RaisePropertyChanged(nameof(IsActionsVisible));
            }

            FormatResendTimerText();
        }

        private void FormatResendTimerText()
        {
            var left = _resendExpirationDate - SystemDateTime.Now;
            // Shown as minutes and seconds while time remains, so 95 seconds left gives 01:35
            // inside the translated label. The text is empty once the wait is over.
            ResendTimerText = left > TimeSpan.Zero
                ? string.Format("PhoneNumberVerificationViewModel.ResendCodeTimerLabel".GetTranslated(), left.ToString("mm\\:ss"))
                : string.Empty;
        }
    }
}
