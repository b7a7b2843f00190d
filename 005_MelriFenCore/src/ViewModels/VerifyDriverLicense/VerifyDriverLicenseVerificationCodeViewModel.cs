/*
 * Shows the control code of a started Mobile-ID or Smart-ID driver licence check and polls the
 * status until it succeeds, fails or the screen goes away. Prepare stores the navigation values,
 * Initialize starts polling and listens to app state changes, and ViewDestroy stops both. Polling
 * runs on a thread-pool task tied to a CancellationTokenSource, and each restart cancels the
 * previous source and replaces it. Setting State to Success starts a countdown that closes the
 * screen. Try again requests a fresh code with the stored values and restarts polling.
 */
using MelriFen.Api.Enum;
using System;
using System.Threading;
using System.Threading.Tasks;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Dokobit;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.VerifyDriverLicense
{
    public class VerifyDriverLicenseVerificationCodeViewModel : BaseViewModel<VerifyDriverLicenseVerificationCodeViewModel.NavParameter>
    {
        /// <summary>
        /// Start value of the success auto-close countdown. The titles show 5 down to 0, one second
        /// each, then the screen goes back, about six seconds in all.
        /// </summary>
        private const int AutoCloseSec = 5;
        /// <summary>
        /// Seconds to wait before each status request, including the first.
        /// </summary>
        private const int StatusCheckDelaySec = 3;

        /// <summary>
        /// Logged in place of an exception when neither response text nor an exception explains an
        /// error.
        /// </summary>
        private const string UnknownErrorLogKey = "UnkwownErrorPopover";

        private readonly IAppStateMachine _appStateMachine;
        private readonly IDokobitService _dokobitService;

        private string _code;
        private string _errorTitle;
        private string _cancelButtonTitle;
        private string _personalCode;
        /// <summary>
        /// Holds the phone number for Mobile-ID or the country code for Smart-ID. It is read only
        /// when the request is resent in TryAgainCommandBehavior.
        /// </summary>
        private string _retryParam;
        private string _driverLicenseNumber;
        private string _driverLicenseCountryCode;
        /// <summary>
        /// Progress is the enum's first member, so a new instance starts in Progress without any
        /// assignment.
        /// </summary>
        private VerificationCodeState _state;
        private DokobitVerificationType _verificationType;

        public VerifyDriverLicenseVerificationCodeViewModel(
            IAppStateMachine appStateMachine,
            IDokobitService dokobitService)
        {
            _appStateMachine = appStateMachine;
            _dokobitService = dokobitService;

            CancelCommand = new AsyncCommand(CancelCommandBehavior);
            TryAgainCommand = new AsyncCommand(TryAgainCommandBehavior);
        }

        public string Code
        {
            get { return _code; }
            private set { SetProperty(ref _code, value); }
        }

        public string ProgressTitle
        {
            get
            {
                // Any type other than MobileId, including SmartId, gets the Smart-ID text. The
                // three properties below choose their text the same way.
                return _verificationType == DokobitVerificationType.MobileId
                    ? LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.ProgressTitleMobileId")
                    : LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.ProgressTitleSmartId");
            }
        }

        public string ProgressSubtitle
        {
            get
            {
                return _verificationType == DokobitVerificationType.MobileId
                    ? LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.ProgressSubtitleMobileId")
                    : LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.ProgressSubtitleSmartId");
            }
        }

        public string SuccessTitle
        {
            get
            {
                return _verificationType == DokobitVerificationType.MobileId
                    ? LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.SuccessTitleMobileId")
                    : LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.SuccessTitleSmartId");
            }
        }

        public string SuccessMessage
        {
            get
            {
                return _verificationType == DokobitVerificationType.MobileId
                    ? LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.SuccessMessageMobileId")
                    : LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.SuccessMessageSmartId");
            }
        }

        public string ErrorTitle
        {
            get => _errorTitle;
            private set => SetProperty(ref _errorTitle, value);
        }

        public string CancelButtonTitle
        {
            get => _cancelButtonTitle;
            set => SetProperty(ref _cancelButtonTitle, value);
        }

        public VerificationCodeState State
        {
            get => _state;
            private set
            {
                // Success also switches the close behaviour to unwind to the root and starts the
                // auto-close countdown in the background, both before the change notification is
                // raised.
                if (value == VerificationCodeState.Success)
                {
                    CloseBehaviour = CloseBehaviourEnum.StackUntilRoot;
                    _ = Task.Run(async () => { await StartAutoCloseTimerTask(); });
                }

                SetProperty(ref _state, value);
            }
        }

        /// <summary>
        /// Replaced each time polling starts; cancelling it ends the loop that was given its token.
        /// </summary>
        public CancellationTokenSource DokobitStatusCancellationTokenSource { get; set; }

        public AsyncCommand CancelCommand { get; }
        public AsyncCommand TryAgainCommand { get; }

        public override void Prepare(NavParameter parameter)
        {
            Code = parameter.Code;
            _verificationType = parameter.VerificationType;
            _personalCode = parameter.PersonalCode;
            _retryParam = parameter.RetryParam;
            _driverLicenseNumber = parameter.DriverLicenseNumber;
            _driverLicenseCountryCode = parameter.DriverLicenseCountryCode;
        }

        public override Task Initialize()
        {
            base.Initialize();

            // Subscribed here and removed in ViewDestroy, so the handler does not outlive the
            // screen.
            _appStateMachine.StateChanged += AppStateMachine_StateChanged;
            StartDokobitStatusCheckTask();

            return Task.CompletedTask;
        }

        public override void ViewAppearing()
        {
            // Tells messenger subscribers that this screen's view type is showing;
            // ViewDisappearing resets it to None.
            CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.DokobitCodeVerification));

            base.ViewAppearing();
        }

        public override void ViewDisappearing()
        {
            CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.None));

            base.ViewDisappearing();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            _appStateMachine.StateChanged -= AppStateMachine_StateChanged;
            // Stops any running poll so it cannot change State after the screen is destroyed.
            DokobitStatusCancellationTokenSource?.Cancel();

            base.ViewDestroy(viewFinishing);
        }

        private async Task TryAgainCommandBehavior()
        {
            // A placeholder code is shown and the screen returns to Progress while a new code is
            // requested.
            Code = "----";
            State = VerificationCodeState.Progress;

            try
            {
                // The stored personal code, retry parameter and licence data are resent through
                // the start method that matches the original verification type.
                var response = _verificationType == DokobitVerificationType.MobileId
                    ? await _dokobitService.StartMobileIdVerification(
                        new MobileIdVerificationParamsModel
                        {
                            PersonalCode = _personalCode,
                            PhoneNumber = _retryParam,
                            DriverLicenseNumber = _driverLicenseNumber,
                            DriverLicenseCountryCode = _driverLicenseCountryCode
                        })
                    : await _dokobitService.StartSmartIdVerification(
                        new SmartIdVerificationParamsModel
                        {
                            PersonalCode = _personalCode,
                            SmartIdCountryCode = _retryParam,
                            DriverLicenseNumber = _driverLicenseNumber,
                            DriverLicenseCountryCode = _driverLicenseCountryCode
                        });

                // A null response also counts as a failure here, and its error title comes from
                // GetErrorTitleFromApiResponse.
                if (response?.Success != true)
                {
                    ErrorTitle = GetErrorTitleFromApiResponse(response);
                    State = VerificationCodeState.Error;
                    return;
                }

                Code = response.Result.Code;
                // The new code is shown before polling restarts. StartDokobitStatusCheckTask
                // cancels any earlier loop before it starts the new one.
                StartDokobitStatusCheckTask();
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                ErrorTitle = GetErrorTitleUnknown();
                State = VerificationCodeState.Error;
            }
        }

        private Task CancelCommandBehavior()
        {
            return BackCommandBehaviour();
        }

        private void AppStateMachine_StateChanged(object sender, AppState e)
        {
            // Polling stops in the background and starts again from zero on any other state while
            // the result is still pending, so the error count resets each time the app returns.
            if (e == AppState.Background)
            {
                DokobitStatusCancellationTokenSource?.Cancel();
                return;
            }

            // Outside Progress the result is already settled, so no new loop is started.
            if (State != VerificationCodeState.Progress)
            {
                return;
            }

            StartDokobitStatusCheckTask();
        }

        private void StartDokobitStatusCheckTask()
        {
            // The previous token is cancelled first so the earlier loop stops before the new
            // source replaces it.
            DokobitStatusCancellationTokenSource?.Cancel();
            DokobitStatusCancellationTokenSource = new CancellationTokenSource();

            _ = Task.Run(async () =>
                {
                    await CheckDokobitStatusAsync(DokobitStatusCancellationTokenSource.Token);
                },
                DokobitStatusCancellationTokenSource.Token);
        }

        private async Task CheckDokobitStatusAsync(CancellationToken cancellationToken)
        {
            var errorCounter = 0;
            while (!cancellationToken.IsCancellationRequested)
            {
                // The wait comes before the request, so the first check happens three seconds
                // after the loop starts.
                await Task.Delay(TimeSpan.FromSeconds(StatusCheckDelaySec), cancellationToken);

                var statusResponse = await _dokobitService.GetVerificationStatus();

                // Checked again after the request because cancellation can arrive while the
                // request runs. A late result then never changes State or ErrorTitle.
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                if (statusResponse.Success)
                {
                    // ATTRIBUTE_NOT_FOUND counts as still pending, so polling continues without
                    // adding to the error count. Any other status ends the check as a success.
                    if (statusResponse.Result.ValidationStatus != DriverLicenseStatus.ATTRIBUTE_NOT_FOUND)
                    {
                        State = VerificationCodeState.Success;
                        return;
                    }

                    continue;
                }

                // A DriverLicenseCheckNotFound failure ends polling at once and uses the server's
                // message as the error title.
                if (statusResponse.MessageKey == ApiMessageKey.DriverLicenseCheckNotFound.ToString())
                {
                    ErrorTitle = statusResponse.Message;
                    State = VerificationCodeState.Error;
                    return;
                }

                // Other failures are counted. Five are tolerated: the counter goes 0 to 5 over
                // five failures, the sixth failure finds it at 5, and the notification is shown
                // and polling ends without changing State.
                if (errorCounter >= 5)
                {
                    await CommonService.NotificationService.ErrorAsync(statusResponse, callerName: nameof(CheckDokobitStatusAsync));
                    return;
                }

                errorCounter++;
            }
        }

        private async Task StartAutoCloseTimerTask()
        {
            var seconds = AutoCloseSec;

            // Ticks 5, 4, 3, 2, 1 and 0 each show the count for one second. After the 0 tick the
            // screen goes back, seconds drops to -1 and the loop ends.
            while (seconds >= 0)
            {
                CancelButtonTitle = string.Format(
                    LanguageExtensions.GetTranslated("VerifyDriverLicenseVerificationCodeViewModel.ContinueTimer"),
                    seconds);

                await Task.Delay(1000);

                if (seconds == 0)
                {
                    await BackCommandBehaviour();
                }

                seconds--;
            }
        }

        /// <summary>
        /// The caller attributes record the call site, so the log points to the method that
        /// received the response rather than here.
        /// </summary>
        private string GetErrorTitleFromApiResponse(
            ApiResponse apiResponse,
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            // A non-blank server message comes first. Otherwise any exception is logged, a timeout
            // gets its own title, and everything else logs the unknown-error key and gets the
            // generic title. A timeout is therefore logged only as its exception.
            if (!string.IsNullOrWhiteSpace(apiResponse?.Message))
            {
                return apiResponse.Message;
            }

            if (apiResponse?.Exception != null)
            {
                Logger.Error(apiResponse.Exception, callerName, sourceFilePath, sourceLineNumber);
            }

            if (apiResponse?.Exception is TimeoutException)
            {
                return LanguageExtensions.GetTranslated("NotificationsTimeoutExceptionTitle");
            }

            Logger.Error(UnknownErrorLogKey, callerName, sourceFilePath, sourceLineNumber);

            return LanguageExtensions.GetTranslated("NotificationsUnknownError");
        }

        /// <summary>
        /// Used for exceptions caught in this class. It logs the unknown-error key at the caller's
        /// location and returns the generic title.
        /// </summary>
        private string GetErrorTitleUnknown(
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            Logger.Error(UnknownErrorLogKey, callerName, sourceFilePath, sourceLineNumber);

            return LanguageExtensions.GetTranslated("NotificationsUnknownError");
        }

        public enum VerificationCodeState
        {
            Progress,
            Error,
            Success
        }

        public class NavParameter
        {
            /// <summary>
            /// The Smart-ID screen builds this parameter and passes its selected country code as
            /// retryParam.
            /// </summary>
            public NavParameter(
                string code,
                DokobitVerificationType verificationType,
                string personalCode,
                string retryParam,
                string driverLicenseNumber,
                string driverLicenseCountryCode)
            {
                Code = code;
                VerificationType = verificationType;
                PersonalCode = personalCode;
                RetryParam = retryParam;
                DriverLicenseNumber = driverLicenseNumber;
                DriverLicenseCountryCode = driverLicenseCountryCode;
            }

            public string Code { get; }
            public DokobitVerificationType VerificationType { get; }

            public string PersonalCode { get; }
            public string RetryParam { get; }
            public string DriverLicenseNumber { get; }
            public string DriverLicenseCountryCode { get; }
        }
    }
}
