/*
 * Collects an e-mail address, validates it as it is typed, and asks the user service to start
 * creating a personal account for it. On success it opens the phone number verification screen
 * with an empty phone number and this address. On failure it shows the error and stays open. The
 * command does nothing while the address fails the pattern check.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile.PhoneNumber;

namespace MelriFen.Core.ViewModels.Profile.SwitchUser
{
    /// <summary>
    /// A business user makes a personal account: the e-mail entered here gets a code, which the
    /// verification screen takes to finish the account.
    /// </summary>
    public class CreatePersonalUserEmailViewModel : BaseViewModel
    {
        private readonly IUserService _userService;
        private string _email;

        public CreatePersonalUserEmailViewModel(IUserService userService)
        {
            _userService = userService;
            StartPersonalUserCreateCommand = new AsyncCommand(StartPersonalUserCreateCommandBehaviour);
        }

        public string Title => "CreatePersonalUserEmailViewModel.Title".GetTranslated();
        public string Description => "CreatePersonalUserEmailViewModel.Description".GetTranslated();
        public string ButtonTitle => "CreatePersonalUserEmailViewModel.ButtonTitle".GetTranslated();
        public string InputPlaceholder => "CreatePersonalUserEmailViewModel.InputPlaceholder".GetTranslated();

        public string Email
        {
            get => _email;
            set
            {
                SetProperty(ref _email, value);
                // IsValid depends on Email, so it is raised after each set so that bindings on it
                // follow.
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool IsValid => !string.IsNullOrEmpty(Email)
                               && Regex.IsMatch(Email, RegexPatterns.Email, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));

        public AsyncCommand StartPersonalUserCreateCommand { get; }

        private async Task StartPersonalUserCreateCommandBehaviour()
        {
            if (!IsValid)
            {
                return;
            }

            // The address is validated before this call, so the service is never asked with an
            // empty or malformed value from this screen.
            var response = await _userService.StartCreatePersonalAccount(Email);
            if (!response.Success)
            {
                await CommonService.NotificationService.ErrorAsync(response);
                return;
            }

            await Navigation.Navigate<PhoneNumberVerificationViewModel, PhoneNumberVerificationViewModel.NavParameter>(
                new PhoneNumberVerificationViewModel.NavParameter(string.Empty, Email));
        }
    }
}
