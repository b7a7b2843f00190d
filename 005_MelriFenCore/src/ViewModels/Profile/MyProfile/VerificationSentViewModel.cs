/*
 * A screen shown after a verification email is sent, from which the user can open the mail app or
 * resend the email. While the screen exists it listens to app state changes, attached in
 * Initialize and detached in ViewDestroy. Each time the app comes back to the foreground it waits
 * for the passcode flow to end, then shows a popover whose result tells whether the user is now
 * verified, and closes the screen if so.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Popover;

namespace MelriFen.Core.ViewModels.Profile.MyProfile
{
    public class VerificationSentViewModel : BaseViewModel<string>
    {
        private readonly IPopoverService _popoverService;
        private readonly IAppStateMachine _appStateMachine;
        private readonly IUserProfileService _userProfileService;
        private readonly IPasscodeOverlayService _passcodeOverlayService;
        private string _email;

        public VerificationSentViewModel(IAppStateMachine appStateMachine, IUserProfileService userProfileService,
            IPopoverService popoverService, IPasscodeOverlayService passcodeOverlayService)
        {
            _popoverService = popoverService;
            _appStateMachine = appStateMachine;
            _userProfileService = userProfileService;
            _passcodeOverlayService = passcodeOverlayService;
            ResendCommand = new AsyncCommand(ResendCommandBehaviour);
            OpenMailAppCommand = new AsyncCommand(OpenMailAppCommandBehaviour);
        }

        public AsyncCommand OpenMailAppCommand { get; }

        public AsyncCommand ResendCommand { get; }

        /// <summary>
        /// Closing always uses StackWithRoot for this screen.
        /// </summary>
        public override CloseBehaviourEnum CloseBehaviour => CloseBehaviourEnum.StackWithRoot;

        public override bool iOSCloseModalViewController => false;

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public override void Prepare(string parameter)
        {
            base.Prepare();
            Email = parameter;
        }

        public override Task Initialize()
        {
            _appStateMachine.StateChanged += AppStateMachine_StateChanged;
            return base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            _appStateMachine.StateChanged -= AppStateMachine_StateChanged;
            base.ViewDestroy(viewFinishing);
        }

        private async void AppStateMachine_StateChanged(object? sender, AppState e)
        {
            // Every state other than Foreground is ignored.
            if (e != AppState.Foreground)
                return;

            // The popover is held back until the passcode overlay is gone and the user is logged
            // in with a passcode.
            await WaitForPasscodeFlowToFinish();

            var isUserVerified =
                await _popoverService.ShowFloatingStatefulPopover(
                    ViewModelLoader.Load<VerifyingEmailPopoverViewModel>());

            if (isUserVerified)
                await Navigation.Close(this);
        }

        private async Task WaitForPasscodeFlowToFinish()
        {
            while (_passcodeOverlayService.IsVisible ||
                   CommonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                await Task.Delay(50);
            }
        }

        private async Task OpenMailAppCommandBehaviour()
        {
            // OpenMailApp returning false shows a translated error.
            var mailAppOpened = await AppOpener.OpenMailApp();
            if (!mailAppOpened)
                await CommonService.NotificationService.ErrorAsync(LanguageExtensions.GetTranslated("ApiErrorKeyDefault"),
                    LanguageExtensions.GetTranslated("VerificationSentViewModel.MailAppNotFound"));
        }

        private async Task ResendCommandBehaviour()
        {
            var result = await _userProfileService.ResendEmailConfirmation();

            // Only failures are reported; a successful resend gives no feedback here.
            if (!result.Success)
            {
                await CommonService.NotificationService.ErrorAsync(result);
            }
        }
    }
}
