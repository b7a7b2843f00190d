/*
 * View model for confirming a passcode reset with a six-digit code. The Code setter accepts input,
 * refreshes the six per-digit properties, and runs ConfirmCodeCommand itself once six characters
 * are stored. The command sends the code to IPasscodeService and then clears it. Static state
 * records the latest instance and whether its view is visible.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Passcode;
using MvvmCross.Localization;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Authorize
{
    public class ResetPasscodeConfirmationViewModel : BaseViewModel
    {
        #region Globals

        private readonly IPasscodeService passcodeService;

        private string code = string.Empty;

        private bool isRunning;

        /// <summary>
        /// This flag is shared by all instances and is set only by the view lifecycle overrides
        /// below.
        /// </summary>
        private static bool viewIsVisible;

        public static bool ViewIsVisible
        {
            get => viewIsVisible;
            private set => viewIsVisible = value;
        }

        /// <summary>
        /// Holds the most recently constructed instance; nothing shown here ever clears it.
        /// </summary>
        private static ResetPasscodeConfirmationViewModel instance;

        public static ResetPasscodeConfirmationViewModel Instance
        {
            get => instance;
            private set => instance = value;
        }

        #endregion

        public ResetPasscodeConfirmationViewModel(IPasscodeService passcodeService)
        {
            // Initialize static variables
            Instance = this;

            // Set up service
            this.passcodeService = passcodeService;

            confirmCodeCommand = new AsyncCommand(ConfirmCodeExecute);
        }

        #region Variables

        public bool IsRunning
        {
            get => isRunning;
            set => SetProperty(ref isRunning, value);
        }

        public string Code
        {
            get => code;
            set
            {
                // Set code only if all characters are digits
                if (string.IsNullOrEmpty(value) || int.TryParse(value, out var int_value))
                {
                    code = value ?? string.Empty;
                }

                RaisePropertyChanged(() => Code);
                RaisePropertyChanged(() => Digit1);
                RaisePropertyChanged(() => Digit2);
                RaisePropertyChanged(() => Digit3);
                RaisePropertyChanged(() => Digit4);
                RaisePropertyChanged(() => Digit5);
                RaisePropertyChanged(() => Digit6);

                // Typing the sixth digit starts the confirmation; the IsRunning check stops a
                // second request while one is still in progress.
                if (code.Length == 6 && !ConfirmCodeCommand.IsRunning)
                {
                    ConfirmCodeCommand.Execute(null);
                }
            }
        }

        public async Task Close() => await Navigation.Close(this);

        /// <summary>
        /// Each property exposes one character of Code for its own box, giving an empty string
        /// while the code is shorter; for "12", Digit3 to Digit6 are empty.
        /// </summary>
        public string Digit1 => Code.Length >= 1 ? Code[0].ToString() : string.Empty;
        public string Digit2 => Code.Length >= 2 ? Code[1].ToString() : string.Empty;
        public string Digit3 => Code.Length >= 3 ? Code[2].ToString() : string.Empty;
        public string Digit4 => Code.Length >= 4 ? Code[3].ToString() : string.Empty;
        public string Digit5 => Code.Length >= 5 ? Code[4].ToString() : string.Empty;
        public string Digit6 => Code.Length >= 6 ? Code[5].ToString() : string.Empty;

        #endregion

        #region Commands

        AsyncCommand confirmCodeCommand;
        public AsyncCommand ConfirmCodeCommand => confirmCodeCommand;
        #endregion

        #region Methods
        /// <summary>
        /// Clearing Code goes through the setter, which refreshes the digit boxes; with a length of
        /// zero it cannot start the command again.
        /// </summary>
        async Task ConfirmCodeExecute()
        {
            IsRunning = true;
            var result = await passcodeService.ResetPasscode(new ResetPasscodeRequestDto { ConfirmationCode = Code });
            IsRunning = false;
            Code = string.Empty;
        }

        #endregion

        /// <summary>
        /// Fills the translated template with the current username; with no current user the
        /// argument is null, which string.Format writes as an empty string.
        /// </summary>
        public string Explanation => string.Format(LanguageExtensions.GetTranslated(Texts.Reset_Passcode_Explanation), CommonService.AuthorizeService.CurrentUser?.Username);

        public override void ViewCreated()
        {
            ViewIsVisible = true;
            base.ViewCreated();
        }


        public override void ViewAppearing()
        {
            ViewIsVisible = true;
            base.ViewAppearing();
        }

        /// <summary>
        /// Unlike the two overrides above, this one marks the view as no longer visible.
        /// </summary>
        public override void ViewDisappearing()
        {
            ViewIsVisible = false;
            base.ViewDisappearing();
        }
    }
}
