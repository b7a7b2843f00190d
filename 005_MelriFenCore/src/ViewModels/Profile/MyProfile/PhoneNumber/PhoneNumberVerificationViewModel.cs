/*
 * Confirms a six-digit code, either for a new phone number or, when an email is given, to complete
 * a personal account. Digits typed or delivered by SMS go into Code, which exposes one property
 * per digit and runs AttemptVerificationCommand on its own at six digits. The command branches to
 * phone or email verification depending on whether Email is set. In phone mode, Initialize
 * subscribes to timer ticks and SMS messages, the ticks drive a resend countdown, and ViewDestroy
 * disposes both subscriptions. Success closes the screen with StackWithRoot; failure shows the
 * error and clears the code.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Api.Helpers;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Extensions;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.PhoneNumber
{
    public class PhoneNumberVerificationViewModel : BaseViewModel<PhoneNumberVerificationViewModel.NavParameter>
    {
        public class NavParameter
        {
            /// <summary>
            /// Email defaults to empty, which selects phone mode throughout the view model.
            /// </summary>
            public NavParameter(string phoneNumber, string email = "")
            {
                PhoneNumber = phoneNumber;
                Email = email;
            }

            public string PhoneNumber { get; set; }

            public string Email { get; set; }
        }

        private readonly IUserService _userService;
        private readonly MvxInteraction _closeKeyboardInteraction;

        private bool _canResendCode;
        private bool _isVerifying;
        private string _code = string.Empty;
        private string _resendCodeTimerText;
        /// <summary>
        /// Set two minutes ahead at construction and after each successful resend; OnTimerTick
        /// enables resending once the current time passes it.
        /// </summary>
        private DateTime _resendExpirationDate;

        private MvxSubscriptionToken? _timerMessageToken;
        private MvxSubscriptionToken? _smsMessageToken;

        public PhoneNumberVerificationViewModel(IUserService userService)
        {
            _userService = userService;
            _resendExpirationDate = SystemDateTime.Now.AddMinutes(2);
            _closeKeyboardInteraction = new MvxInteraction();

            ResendCodeCommand = new AsyncCommand(ResendCodeCommandBehaviour);
            AttemptVerificationCommand = new AsyncCommand(AttemptVerificationCommandBehavior);
        }

        /// <summary>
        /// Each DigitN gives one character of Code or empty, e.g. Code "123" gives Digit3 "3" and
        /// Digit4 "".
        /// </summary>
        public string Digit1 => Code.Length > 0 ? Code[0].ToString() : string.Empty;

        public string Digit2 => Code.Length > 1 ? Code[1].ToString() : string.Empty;

        public string Digit3 => Code.Length > 2 ? Code[2].ToString() : string.Empty;

        public string Digit4 => Code.Length > 3 ? Code[3].ToString() : string.Empty;

        public string Digit5 => Code.Length > 4 ? Code[4].ToString() : string.Empty;

        public string Digit6 => Code.Length > 5 ? Code[5].ToString() : string.Empty;

        public IMvxInteraction CloseKeyboardInteraction => _closeKeyboardInteraction;

        public AsyncCommand ResendCodeCommand { get; private set; }

        public AsyncCommand AttemptVerificationCommand { get; private set; }

        public string PhoneNumber { get; private set; }

        public string Email { get; private set; }

        public string ResendCodeTimerText
        {
            get => _resendCodeTimerText;
            set => SetProperty(ref _resendCodeTimerText, value);
        }

        public bool CanResendCode
        {
            // Resending is hidden while verification runs, whatever the stored flag; because of
            // this, code that changes IsVerifying must raise CanResendCode itself.
            get => _canResendCode && !IsVerifying;
            set => SetProperty(ref _canResendCode, value);
        }

        public bool IsVerifying
        {
            get => _isVerifying;
            set => SetProperty(ref _isVerifying, value);
        }

        public string Code
        {
            get => _code;
            set
            {
                // Input that int.TryParse rejects, such as "12a", leaves _code unchanged, but the
                // notifications below still fire so a bound entry shows the kept value again.
                if (string.IsNullOrEmpty(value) || int.TryParse(value, out _))
                {
                    this._code = value;
                }

                RaisePropertyChanged(() => Code);
                RaisePropertyChanged(nameof(Digit1));
                RaisePropertyChanged(nameof(Digit2));
                RaisePropertyChanged(nameof(Digit3));
                RaisePropertyChanged(nameof(Digit4));
                RaisePropertyChanged(nameof(Digit5));
                RaisePropertyChanged(nameof(Digit6));

                // Submits automatically at exactly six characters unless a run is already in
                // progress; both verify methods reset Code to empty afterwards.
                if (_code.Length == 6 && !AttemptVerificationCommand.IsRunning)
                {
                    AttemptVerificationCommand.Execute();
                }
            }
        }

        public override Task Initialize()
        {
            if (string.IsNullOrEmpty(Email))
            {
                // Only in phone mode, so email mode has no countdown and no SMS fill-in; strong
                // references keep the handlers alive until ViewDestroy disposes the tokens.
                _timerMessageToken = CommonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTick, MvxReference.Strong);
                _smsMessageToken = CommonService.Messenger.Subscribe<SmsReceivedMessage>(OnSmsReceived, MvxReference.Strong);
            }

            return base.Initialize();
        }

        public override void Prepare(NavParameter parameter)
        {
            base.Prepare();

            // Empty parameter fields leave the matching property at its current value.
            if (!string.IsNullOrEmpty(parameter.PhoneNumber))
            {
                PhoneNumber = parameter.PhoneNumber;
            }

            if (!string.IsNullOrEmpty(parameter.Email))
            {
                Email = parameter.Email;
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            _timerMessageToken?.Dispose();
            _smsMessageToken?.Dispose();
            base.ViewDestroy(viewFinishing);
        }

        private async Task AttemptVerificationCommandBehavior()
        {
            if (string.IsNullOrEmpty(Email))
            {
                await VerifyPhoneNumberCommandBehavior();
            }
            else
            {
                await VerifyEmailAddressCommandBehavior();
            }
        }

        private async Task VerifyPhoneNumberCommandBehavior()
        {
            _closeKeyboardInteraction.Raise();
            IsVerifying = true;
            // CanResendCode is raised by hand because its getter depends on IsVerifying, which was
            // just set.
            await RaisePropertyChanged(nameof(CanResendCode));

            // The same ChangePhoneNumber call as the request step, now carrying the entered
            // ConfirmationCode.
            var result = await _userService.ChangePhoneNumber(new ChangePhoneNumberDto()
            {
                Phone = StringHelper.CleanNonDigits(PhoneNumber),
                ConfirmationCode = Code
            }).ConfigureAwait(false);

            if (result.Success)
            {
                // Set before Close so the close uses StackWithRoot.
                CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                await Navigation.Close(this);
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(result);
            }

            IsVerifying = false;
            // Clearing goes through the Code setter, which raises every digit property; a length
            // of 0 does not trigger another attempt.
            Code = string.Empty;
            await RaisePropertyChanged(nameof(CanResendCode));
        }

        private async Task VerifyEmailAddressCommandBehavior()
        {
            _closeKeyboardInteraction?.Raise();
            IsVerifying = true;

            var result = await _userService.CompleteCreatePersonalAccount(Email, Code);

            if (result.Success)
            {
                CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                await Navigation.Close(this);
                // Waits 100 ms after closing before publishing SwitchUserActionMessage.
                await Task.Delay(100);
                CommonService.Messenger.Publish(new SwitchUserActionMessage(this, true));
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(result);
            }

            IsVerifying = false;
            Code = string.Empty;
            await RaisePropertyChanged(nameof(CanResendCode));
        }

        private async Task ResendCodeCommandBehaviour()
        {
            var result = await _userService.ResendCode(new UserResendCodeDto()
            {
                NewPhone = StringHelper.CleanNonDigits(PhoneNumber),
            }).ConfigureAwait(false);

            if (result.Success)
            {
                // Restarts the two-minute countdown and refreshes the label at once rather than on
                // the next tick.
                _resendExpirationDate = SystemDateTime.Now.AddMinutes(2);
                FormatResendCodeTimerLabel();
                CanResendCode = false;
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(result);
            }
        }

        private void OnSmsReceived(SmsReceivedMessage message)
        {
            // The SMS text goes through the Code setter, so a numeric six-character value submits
            // on its own.
            Code = message.Parameter;
        }

        private void OnTimerTick(TimerTickMessage obj)
        {
            if (SystemDateTime.Now > _resendExpirationDate)
            {
                CanResendCode = true;
            }

            FormatResendCodeTimerLabel();
        }

        private void FormatResendCodeTimerLabel()
        {
            // Remaining time as minutes and seconds, e.g. 65 seconds left gives "01:05", placed
            // into the translated template.
            var time = (_resendExpirationDate - SystemDateTime.Now).ToString("mm\\:ss");
            ResendCodeTimerText = string.Format(LanguageExtensions.GetTranslated("PhoneNumberVerificationViewModel.ResendCodeTimerLabel"), time);
        }
    }
}
