/*
 * Collects and checks an email address during sign-up, then submits it together with the phone
 * number received on navigation. Prepare starts the registration time limit, which both this step
 * and the name step check through RegistrationDurationHelper.CanContinue. The command submits only
 * when the email passes validation and that limit has not run out. It then opens the name step
 * with the same phone number.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;

namespace MelriFen.Core.ViewModels.Registration
{
    /// <summary>
    /// First sign-up step. The navigation parameter is the phone number, which is passed on
    /// unchanged to the next step.
    /// </summary>
    public class EnterEmailViewModel : BaseViewModel<string>
    {
        private readonly IRegistrationService _registrationService;
        /// <summary>
        /// Phone number from Prepare; it keys the SetEmail call and is forwarded unchanged to the
        /// next step.
        /// </summary>
        private string _phone;
        private string _email;
        private readonly AsyncCommand _setEmailCommand;

        public EnterEmailViewModel(IRegistrationService registrationService)
        {
            _registrationService = registrationService;
            _setEmailCommand = new AsyncCommand(SetEmailCommandBehaviour);
        }

        public override CloseBehaviourEnum CloseBehaviour => CloseBehaviourEnum.StackUntilRoot;

        public string Email
        {
            get => _email;
            private set
            {
                SetProperty(ref _email, value);
                // IsValid is computed and has no backing field, so each email change must announce
                // it for bound state to follow the text.
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// The empty check short-circuits, so the regex never sees null; a match running past 250
        /// ms throws RegexMatchTimeoutException rather than returning false.
        /// </summary>
        public bool IsValid => !string.IsNullOrEmpty(Email)
                               && Regex.IsMatch(Email, RegexPatterns.Email, RegexOptions.IgnoreCase, new TimeSpan(0, 0, 0, 0, 250));

        public AsyncCommand SetEmailCommand => _setEmailCommand;

        public override void Prepare(string parameter)
        {
            base.Prepare();
            // Opens the sign-up time window; once CanContinue turns false, neither the email step
            // nor the name step will proceed.
            RegistrationDurationHelper.Start(AppSettingsViewModel.Instance.MaxRegistrationTimeInMinutes);
            _phone = parameter;
        }
        public override void ViewAppeared()
        {
            base.ViewAppeared();
            // Re-announces IsValid each time the view appears, so bindings re-read it.
            RaisePropertyChanged(() => IsValid);

        }
        public async Task SetEmailCommandBehaviour()
        {
            // Invalid input makes the command a silent no-op, with no message shown.
            if (IsValid)
            {
                if (!RegistrationDurationHelper.CanContinue)
                {
                    await CommonService.NotificationService.ErrorAsync(Strings.RegistrationDurationError.GetTranslated());
                    return;
                }

                var response = await _registrationService.SetEmail(_phone, Email);

                // A rejection from the service shows its message and keeps the user on this
                // screen.
                if (!response.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(response.Message);
                    return;
                }

                // The next step receives the phone number, as its own parameter.
                await Navigation.Navigate<EnterNameAndSurnameViewModel, string>(_phone);
                await Task.Delay(200);
            }
        }
    }
}
