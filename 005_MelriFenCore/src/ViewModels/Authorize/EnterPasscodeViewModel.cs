/*
 * Drives a four-digit passcode keypad that either checks an entered code with the server or
 * creates a new one in two passes. Key presses arrive through NumberSelectedCommand and build up
 * Passcode. At four digits, the Enter action goes to ValidatePasscode; in create mode the first
 * entry is kept in _passcodeForMatch and ConfirmPasscode compares the second entry with it.
 * Prepare must run before the view events, because Title, IsForgotPasscodeVisible and
 * NumberSelected read Parameter. Initialize and a failed login can lock the keypad until a time
 * given by the server, and a one-second timer counts down and clears that lock. Biometric login
 * reads the stored passcode from secure storage and sends it through the same validation path.
 */
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Utils;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Timers;
using Timer = System.Timers.Timer;
using MelriFen.Core.Services.Internal.Biometrics;
using static MelriFen.Core.Language.en.TranslateKeys;
using Xamarin.Essentials;
using Connectivity = Xamarin.Essentials.Connectivity;
using NetworkAccess = Xamarin.Essentials.NetworkAccess;
using Preferences = Xamarin.Essentials.Preferences;
using SecureStorage = Xamarin.Essentials.SecureStorage;
using MelriFen.Core.ViewModels.UserAccount;
using MelriFen.Core.ViewModels.Registration;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Authorize
{
    /// <summary>
    /// The bool result and NameForNavResult belong to the base class; Prepare copies the result
    /// name from the navigation parameter.
    /// </summary>
    public class EnterPasscodeViewModel : BaseViewModel<EnterPasscodeViewModel.NavParameter, bool>
    {
        private readonly IPasscodeService _passcodeService;
        private readonly IBiometricsService _biometricsService;
        private readonly IUserProfileService _userProfileService;

        /// <summary>
        /// True while the server's retry window is open. IsLocked includes it, so digit input and
        /// the special button are ignored during that time.
        /// </summary>
        private bool _isRetryLimitReached;
        /// <summary>
        /// Makes Title show the confirm text. It is set after the first four digits in create mode
        /// and cleared when the entries differ or creation fails.
        /// </summary>
        private bool _isPasscodeConfirmationStage;
        private NavParameter _parameter;
        /// <summary>
        /// True while the next four digits form the first entry of a new passcode. Prepare sets it
        /// from Parameter.Action, and it is set back to true whenever creation restarts.
        /// </summary>
        private bool _isCreatingPasscode;
        /// <summary>
        /// Holds the first entry during creation so ConfirmPasscode can compare the second entry
        /// with it. It is set to null on a mismatch or a failure.
        /// </summary>
        private string _passcodeForMatch;
        /// <summary>
        /// Loaded once in Initialize. When it is false, BiometricsIcon is None.
        /// </summary>
        private bool _hasDevicePasscodeCreated;
        private bool _isProccessingCode;
        /// <summary>
        /// The moment the lock ends. RetryInTimerText counts down to it, and the timer clears the
        /// lock once it has passed. It holds the construction time until a retry time is received.
        /// </summary>
        private DateTime _enableTimer = DateTime.Now;
        /// <summary>
        /// Starts empty rather than null, because NumberSelected and SpecialButtonClick read its
        /// Length.
        /// </summary>
        private string _passcode = string.Empty;
        /// <summary>
        /// Created once per lock by InitializeRetryTimer and set to null when the lock ends, so a
        /// later lock can create a new timer.
        /// </summary>
        private Timer _retryInTimer;
        /// <summary>
        /// Limits the automatic biometric prompt in ViewAppeared to the first appearance.
        /// </summary>
        private bool _isFirstLoad = true;

        public EnterPasscodeViewModel(IPasscodeService passcodeService,
            IBiometricsService biometricsService,
            IUserProfileService userProfileService)
        {
            // The static Instance points to the most recently constructed screen and replaces any
            // earlier one.
            Instance = this;

            _passcodeService = passcodeService;
            _biometricsService = biometricsService;
            _userProfileService = userProfileService;

            ActionButtonCommand = new MvxCommand(SpecialButtonClick);
            ForgotPasscodeCommand = new AsyncCommand(ForgotPasscodeCommandImplementation);
            NumberSelectedCommand = new MvxCommand<int>(NumberSelected);
        }

        private BiometricsType _biometryType;

        /// <summary>
        /// Static, so every instance shares it and it reflects the last view event of any of them.
        /// </summary>
        private static bool _viewIsVisible;

        private static EnterPasscodeViewModel _instance;

        public static bool ViewIsVisible { get => _viewIsVisible; private set => _viewIsVisible = value; }

        public static EnterPasscodeViewModel Instance { get => _instance; private set => _instance = value; }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        public string Passcode
        {
            get => _passcode;
            // Setting the code also refreshes BiometricsIcon, because the icon hides as soon as
            // any digit is present.
            set
            {
                _passcode = value;

                RaisePropertyChanged(nameof(Passcode));
                RaisePropertyChanged(nameof(BiometricsIcon));
            }
        }

        public NavParameter Parameter
        {
            get => _parameter;
            // Title depends on Parameter.Action, so it is refreshed whenever the parameter
            // changes.
            set
            {
                _parameter = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public PasscodeBiometricsIcon BiometricsIcon
        {
            get
            {
                // The icon is hidden when digits are entered, in create mode, when no passcode is
                // saved on the device, or when biometrics permission is not granted. Otherwise
                // FaceId gives the FaceId icon and any other detected type gives FingerId.
                if (Passcode?.Length > 0 || Parameter?.Action == PasscodeActionType.Create || !_hasDevicePasscodeCreated || !_biometricsService.IsUserGrantedAccessToUseBiometrics())
                    return PasscodeBiometricsIcon.None;

                if (_biometryType == BiometricsType.FaceId)
                    return PasscodeBiometricsIcon.FaceId;

                return PasscodeBiometricsIcon.FingerId;
            }
        }

        /// <summary>
        /// Reads Parameter without a null check, so Prepare must have run first.
        /// </summary>
        public bool IsForgotPasscodeVisible => Parameter.Action != PasscodeActionType.Create;

        public string RetryInTimerText
        {
            get
            {
                // Time left until _enableTimer. Hours appear only when at least one remains: 1h 5m
                // 3s left shows 01:05:03, while 4m 9s shows 04:09.
                var result = _enableTimer.Subtract(DateTime.Now);
                return ProfileScreen.GetTranslated() + ": " + (result.Hours > 0 ? result.ToString(@"hh\:mm\:ss") : result.ToString(@"mm\:ss"));
            }
        }

        public string Title
        {
            get
            {
                // Enter uses the enter title. Every other action uses the create or confirm title,
                // depending on the stage.
                switch (Parameter.Action)
                {
                    case PasscodeActionType.Enter:
                        return EnterPasscode.GetTranslated();
                    default:
                        if (!_isPasscodeConfirmationStage)
                        {
                            return CreatePasscode.GetTranslated();
                        }
                        else
                        {
                            return MelriFen.Core.Language.en.TranslateKeys.ConfirmPasscode.GetTranslated();
                        }
                }
            }
        }

        public IMvxCommand<int> NumberSelectedCommand { get; set; }

        public IMvxCommand ActionButtonCommand { get; set; }

        public AsyncCommand ForgotPasscodeCommand { get; }

        public bool IsRetryLimitReached { get => _isRetryLimitReached; private set
            {
                // IsLocked is raised here as well, so bindings on the combined flag stay current.
                SetProperty(ref _isRetryLimitReached, value, nameof(IsRetryLimitReached));
                RaisePropertyChanged(nameof(IsLocked));
            } }

        public bool IsProccessingCode { get => _isProccessingCode; private set
            { 
                _isProccessingCode = value;

                RaisePropertyChanged(nameof(IsProccessingCode));
                RaisePropertyChanged(nameof(IsLocked));
            } }

        /// <summary>
        /// Either flag blocks digit input and the special button.
        /// </summary>
        public bool IsLocked => IsRetryLimitReached || IsProccessingCode;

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

        public override void ViewDisappeared()
        {
            ViewIsVisible = false;

            base.ViewDisappeared();
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            RaisePropertyChanged(nameof(BiometricsIcon));

            // The automatic biometric prompt runs only in Enter mode and only once per instance.
            if (Parameter?.Action == PasscodeActionType.Enter && _isFirstLoad)
            {
                _isFirstLoad = false;

                // Not awaited, so the prompt continues after the appearance handling has returned.
                OpenBiometrics();
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Clears processing so that IsLocked afterwards reflects only the retry lock.
            IsProccessingCode = false;
            base.ViewDestroy(viewFinishing);
        }

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            Parameter = parameter;
            // Create mode starts in the first-entry stage.
            _isCreatingPasscode = parameter.Action == PasscodeActionType.Create;
        }

        public override async Task Initialize()
        {
            // This value and the biometry type below feed BiometricsIcon, which is refreshed at
            // the end.
            _hasDevicePasscodeCreated = await _passcodeService.IsPasscodeSavedOnThisDevice();
            _biometryType = await _biometricsService.IsBiometricsPossible();

            // Asks the server for the lock state, using the current user's refresh token.
            var response = await _passcodeService.GetPasscodeStatus(CommonService.AuthorizeService.CurrentUser.RefreshToken);

            // A retry time still in the future locks the keypad and starts the countdown. A past
            // or missing time unlocks it.
            if (response.Result?.PasscodeRetryDateTime != null && response.Result?.PasscodeRetryDateTime > DateTime.Now)
            {
                _enableTimer = response.Result.PasscodeRetryDateTime.Value;
                IsRetryLimitReached = true;
                InitializeRetryTimer();

                RaisePropertyChanged(nameof(IsLocked));
            }
            else
            {
                IsRetryLimitReached = false;
            }

            RaisePropertyChanged(nameof(RetryInTimerText));
            RaisePropertyChanged(nameof(BiometricsIcon));
        }

        protected override Task BackCommandBehaviour()
        {
            // Completes without navigating, so the back action does nothing on this screen.
            return Task.CompletedTask;
        }

        public async Task Close()
        {
            await Navigation.Close(this);
        }

        private void NumberSelected(int argument)
        {
            HapticsHelper.ClickFeedback();

            // Digits are appended as text, so "12" plus 3 gives "123". The length check caps the
            // code at four digits, and a lock ignores input.
            if (Passcode.Length != 4 && !IsLocked)
            {
                Passcode += argument;
            }

            // Once four digits are present and the screen is unlocked, Enter validates the code.
            // Create mode either moves to confirmation or compares the two entries.
            if (Passcode.Length == 4 && !IsLocked)
            {
                if (Parameter.Action == PasscodeActionType.Enter)
                {
                    // Started without awaiting. ValidatePasscode sets IsProccessingCode before its
                    // first await, which locks further input at once.
                    ValidatePasscode();
                }
                else
                {
                    if (_isCreatingPasscode)
                    {
                        // The first entry is kept and the keypad cleared, so the same digits must
                        // be entered again.
                        _isCreatingPasscode = false;

                        _passcodeForMatch = Passcode;
                        Passcode = string.Empty;
                        _isPasscodeConfirmationStage = true;
                        RaisePropertyChanged(nameof(Title));
                    }
                    else
                    {
                        ConfirmPasscode();
                    }
                }
            }
        }

        private async Task ValidatePasscode()
        {
            // Without internet access the entry is cleared and no server call is made.
            if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await CommonService.NotificationService.InfoAsync(CheckInternetConnection.GetTranslated());
                Passcode = string.Empty;
                return;
            }

            IsProccessingCode = true;

            var response = await _passcodeService.LoginWithPasscode(Passcode);

            // On success the screen closes first. The biometrics permission screen follows only
            // when permission is not granted, the device reports a biometric type and the user has
            // made no biometrics choice.
            if (response.Success)
            {
                await Navigation.Close(this);

                if (!_biometricsService.IsUserGrantedAccessToUseBiometrics() && await _passcodeService.GetBiometricsType() != BiometricsType.NoBiometrics && !_passcodeService.HasUserSelectedBiometricsSettings())
                {
                    await Navigation.Navigate<BiometryPermissionViewModel>();
                }
            }
            else
            {
                // A failure that reports the retry limit locks the keypad until the returned retry
                // time. It keeps the previous end time if none is sent and removes the stored
                // merge-profile preferences. Any other failure shows the message, clears the entry
                // and unlocks the keypad.
                if (response.Result?.IsRetryCountLimitReached ?? false)
                {
                    IsProccessingCode = false;

                    if (response.Result.PasscodeRetryDateTime != null)
                        _enableTimer = response.Result.PasscodeRetryDateTime.Value;

                    IsRetryLimitReached = true;
                    Passcode = string.Empty;

                    Preferences.Remove(Const.EmailToMergeProfilePrefKey);
                    Preferences.Remove(Const.EmailToMergeProfilePrefKeyHasMe1Account);

                    InitializeRetryTimer();

                    await RaisePropertyChanged(nameof(RetryInTimerText));
                    await CommonService.NotificationService.ErrorAsync(response.Message);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response.Message);
                    Passcode = string.Empty;
                    IsProccessingCode = false;
                }
            }
        }

        private void InitializeRetryTimer()
        {
            // An existing timer is reused, so repeated locks do not attach extra Elapsed handlers.
            if (_retryInTimer is object)
            {
                return;
            }

            // Enabled at construction and fires every second on a thread-pool thread. The handler
            // moves its work to the main thread.
            _retryInTimer = new Timer
            {
                Enabled = true,
                Interval = 1000,
            };

            _retryInTimer.Elapsed += RetryInTimer_Elapsed;
        }

        private async Task ConfirmPasscode()
        {
            if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await CommonService.NotificationService.InfoAsync(CheckInternetConnection.GetTranslated());
                Passcode = string.Empty;
                return;
            }

            // A mismatch restarts creation from the first entry.
            if (_passcodeForMatch != Passcode)
            {
                await CommonService.NotificationService.ErrorAsync(PasscodesDoNotMatch.GetTranslated());
                _isCreatingPasscode = true;
                _passcodeForMatch = null;
                Passcode = string.Empty;
                _isPasscodeConfirmationStage = false;
                RaisePropertyChanged(nameof(Title));
            }
            else
            {
                IsProccessingCode = true;

                // Once the passcode is stored, the screen closes and any cached registration
                // profile data is saved and cleared. The user then goes to the biometrics
                // permission screen or to the account completion screen.
                if (await _passcodeService.CreatePasscode(Passcode))
                {
                    await Navigation.Close(this);

                    if (RegistrationFlowDataCache.ProfileData != null)
                    {
                        await _userProfileService.UpdateProfileData(RegistrationFlowDataCache.ProfileData);
                        RegistrationFlowDataCache.ProfileData = null;
                    }

                    if (await _passcodeService.GetBiometricsType() != BiometricsType.NoBiometrics && !_passcodeService.HasUserSelectedBiometricsSettings())
                    {
                        await Navigation.Navigate<BiometryPermissionViewModel>();
                    }
                    else
                    {
                        await Navigation.Navigate<CompleteAccountViewModel>();
                    }
                }
                else
                {
                    // A failed creation also restarts from the first entry and unlocks the keypad.
                    await CommonService.NotificationService.UnknownErrorAsync();
                    _isCreatingPasscode = true;
                    _passcodeForMatch = null;
                    Passcode = string.Empty;
                    _isPasscodeConfirmationStage = false;
                    RaisePropertyChanged(nameof(Title));
                    IsProccessingCode = false;
                }
            }
        }

        private void DeleteLastNumber()
        {
            HapticsHelper.ClickFeedback();
            // Drops the last character. SpecialButtonClick calls this only when at least one digit
            // exists, because Remove with -1 on an empty string throws.
            Passcode = Passcode.Remove(Passcode.Length - 1);
            RaisePropertyChanged(nameof(Passcode));
        }

        /// <summary>
        /// Biometric login needs internet access, no active lock, a passcode saved on this device,
        /// granted permission and an available biometric type. After a successful biometric check,
        /// the stored passcode is loaded into Passcode and validated as if it had been typed.
        /// </summary>
        async Task OpenBiometrics()
        {
            if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await CommonService.NotificationService.InfoAsync(CheckInternetConnection.GetTranslated());
                Passcode = string.Empty;
                return;
            }

            if (_isRetryLimitReached)
            {
                return;
            }

            var isPasscodeSaved = await _passcodeService.IsPasscodeSavedOnThisDevice();

            if (_biometricsService.IsUserGrantedAccessToUseBiometrics() && isPasscodeSaved)
            {
                if (await _passcodeService.GetBiometricsType() != BiometricsType.NoBiometrics)
                {
                    if (await _passcodeService.LoginWithBiometrics())
                    {
                        Passcode = await SecureStorage.GetAsync(Const.PasscodeSecureStorageKey);
                        ValidatePasscode();
                    }
                }
            }
        }

        private void SpecialButtonClick()
        {
            // With digits entered, the button deletes one. With an empty code, it starts
            // biometrics when the icon is visible.
            if (Passcode.Length > 0 && !IsLocked)
            {
                DeleteLastNumber();
                return;
            }

            if (BiometricsIcon != PasscodeBiometricsIcon.None && !IsLocked)
            {
                OpenBiometrics();
            }
        }

        private async Task ForgotPasscodeCommandImplementation()
        {
            // A successful reset request opens the confirmation screen. When FailedToSend is
            // false, the server's message is shown. Otherwise the exception is logged and a
            // generic error is shown.
            var response = await _passcodeService.RequestResetPasscode();

            if (response.Success)
            {
                await Navigation.Navigate<ResetPasscodeConfirmationViewModel>();
            }
            else
            {
                if (!response.Success && !response.FailedToSend)
                {
                    CommonService.NotificationService.ErrorAsync(response.Message);
                }
                else
                {
                    Utils.Logger.Error(response.Exception);
                    CommonService.NotificationService.UnknownErrorAsync();
                }
            }
        }

        private void RetryInTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            InvokeOnMainThread(() =>
            {
                // Once the end time has passed, the lock clears and the timer is stopped, disposed
                // and set to null, so InitializeRetryTimer can create a new one. The countdown
                // text refreshes on every tick.
                if (_enableTimer.Subtract(DateTime.Now) < TimeSpan.Zero)
                {
                    IsRetryLimitReached = false;

                    _retryInTimer.Stop();
                    _retryInTimer.Dispose();

                    _retryInTimer = null;
                }

                RaisePropertyChanged(nameof(RetryInTimerText));
            });
        }

        /// <summary>
        /// Immutable navigation input that carries the action and a registration-flow flag. The
        /// shorter constructor passes an empty result name.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            private readonly PasscodeActionType _action;
            private readonly bool _isRegistrationFlow;

            public NavParameter(PasscodeActionType action, string nameForNavResult, bool isRegistrationFlow = false) : base(nameForNavResult)
            {
                _action = action;
                _isRegistrationFlow = isRegistrationFlow;
            }

            public NavParameter(PasscodeActionType action, bool isRegistrationFlow = false) : this(action, string.Empty, isRegistrationFlow) { }

            public PasscodeActionType Action => _action;

            public bool IsRegistrationFlow => _isRegistrationFlow;
        }
    }
}
