/*
 * Edits the e-mail address passed in on navigation, checks it against the shared e-mail pattern as
 * it is typed, and sends it to the user API. On success it publishes EmailChangedMessage, closes
 * itself and opens the verification-sent screen with the new address. On failure it shows the
 * error and stays open.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.Profile.MyProfile
{
    /// <summary>
    /// Sets a new e-mail address; the server sends a confirmation message to it, and the screen that
    /// says so follows.
    /// </summary>
    public class ChangeEmailViewModel : BaseViewModel<ChangeEmailViewModel.NavParameter>
    {
        public class NavParameter
        {
            public string Email { get; set; }
        }

        private readonly IUserApi _userApi;
        private string _email;

        public ChangeEmailViewModel(IUserApi userApi)
        {
            _userApi = userApi;
            ChangeEmailCommand = new AsyncCommand(ChangeEmailCommandBehaviour);
        }

        public string Email
        {
            get => _email;
            set
            {
                SetProperty(ref _email, value);
                // IsValid is computed from Email, so it is raised by hand after every set to keep
                // dependent bindings current.
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool IsValid => !string.IsNullOrEmpty(Email)
                               && Regex.IsMatch(Email, RegexPatterns.Email, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));

        public AsyncCommand ChangeEmailCommand { get; }

        public override void Prepare(NavParameter parameter)
        {
            // A missing parameter or address starts with an empty field, which IsValid rejects.
            Email = parameter?.Email ?? string.Empty;
        }

        private async Task ChangeEmailCommandBehaviour()
        {
            if (!IsValid)
            {
                return;
            }

            var response = await _userApi.ChangeEmail(Email);
            if (!response.Success)
            {
                await CommonService.NotificationService.ErrorAsync(response);
                return;
            }

            CommonService.Messenger.Publish(new EmailChangedMessage(this, Email));
            // The close happens before the navigation, so the verification screen replaces this
            // one.
            await Navigation.Close(this);
            await Navigation.Navigate<VerificationSentViewModel, string>(Email);
        }
    }
}
