/*
 * Collects a first and last name during sign-up and submits them with the phone number passed on
 * from the email step, then logs in with that phone number. A failed name submission stops with an
 * error message. Once the name is accepted, the flow moves on to marketing preferences whether
 * login succeeded or not, and only a successful login records the user-created event. The
 * registration time limit started in EnterEmailViewModel.Prepare is checked here but not
 * restarted.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile;

namespace MelriFen.Core.ViewModels.Registration
{
    public class EnterNameAndSurnameViewModel : BaseViewModel<string>
    {
        private readonly IRegistrationService _registrationService;
        /// <summary>
        /// Phone number from the email step; it is used for both SetName and LoginAsync.
        /// </summary>
        private string _phone;
        private string _firstName;
        private string _lastName;
        private readonly AsyncCommand _setNameCommand;

        public EnterNameAndSurnameViewModel(IRegistrationService registrationService)
        {
            _registrationService = registrationService;
            _setNameCommand = new AsyncCommand(SetNameCommandBehaviour);
        }

        public string FirstName
        {
            get => _firstName;
            private set
            {
                SetProperty(ref _firstName, value);
                // IsValid depends on both names, so each setter raises it.
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string LastName
        {
            get => _lastName;
            private set
            {
                SetProperty(ref _lastName, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Only null and empty are rejected, so a name made only of spaces passes this check.
        /// </summary>
        public bool IsValid => !string.IsNullOrEmpty(FirstName) && !string.IsNullOrEmpty(LastName);

        public AsyncCommand SetNameCommand => _setNameCommand;

        public override void Prepare(string parameter)
        {
            base.Prepare();
            // No timer starts here, so CanContinue still reflects the window opened by the email
            // step.
            _phone = parameter;
        }

        public async Task SetNameCommandBehaviour()
        {
            if (IsValid)
            {
                // Checked before the service call, so an expired window sends nothing to the
                // server.
                if (!RegistrationDurationHelper.CanContinue)
                {
                    await CommonService.NotificationService.ErrorAsync(Strings.RegistrationDurationError.GetTranslated());
                    return;
                }
                var response = await _registrationService.SetName(_phone, FirstName, LastName);

                if (!response.Success)
                {
                    await CommonService.NotificationService.ErrorAsync(response.Message);
                    return;
                }

                // Runs only after the name has been stored; a failed SetName returns above.
                var userDtoResponse = await CommonService.AuthorizeService.LoginAsync(_phone, true);
                if (userDtoResponse.Success)
                {
                    EventTracker.UserCreated();
                }
                else
                {
                    // A send failure gets a generic error, and any other failure shows the
                    // response's own message.
                    if (userDtoResponse.FailedToSend)
                    {
                        await CommonService.NotificationService.UnknownErrorAsync();
                    }
                    else
                    {
                        await CommonService.NotificationService.ErrorAsync(userDtoResponse.Message);
                    }
                }
                // Reached after login success or failure alike; only the early returns above keep
                // the user on this screen.
                await Navigation.Navigate<MarketingPreferencesViewModel, MarketingPreferencesViewModel.NavParameter>(new MarketingPreferencesViewModel.NavParameter(true, false));
            }
        }
    }
}
