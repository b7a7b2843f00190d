/*
 * Drives a four-digit passcode overlay that can enter an existing passcode, create and confirm a
 * new one, or accept a six-digit confirmation code after a reset request. Keypad taps accumulate
 * in Passcode, and reaching four digits does one of three things: in state 0 it logs in through
 * the passcode service, on the first create entry it stores the digits for confirmation, and on
 * the second it compares the two entries and creates the passcode. Initialize loads the server's
 * retry lockout and local biometrics availability, and a one-second timer counts down an active
 * lockout. Biometric sign-in reads the stored passcode from secure storage and reuses the passcode
 * login path. Closing goes to the overlay service or, for the animated close, to a CloseRequested
 * handler that completes a task.
 */
using MelriFen.Api.Enum;
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Biometrics;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.UserAccount;
using MelriFen.Core.Utils;
using MvvmCross.Commands;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;
using System;
using MelriFen.Api.Interfaces;

namespace MelriFen.Core.ViewModels.Authorize;

public class PasscodeOverlayViewModel : BaseViewModel
{
    private readonly IPasscodeService _passcodeService;
    private readonly IBiometricsService _biometricsService;
    private readonly IUserProfileService _userProfileService;
    private readonly IPasscodeOverlayService _passcodeOverlayService;

    /// <summary>
    /// True between the first and second entries while creating a passcode. GetTitle uses it to
    /// switch from the create title to the confirm title.
    /// </summary>
    private bool _isConfirm;
    private bool _isRunning;
    /// <summary>
    /// True while the next four-digit entry is the first of the create-and-confirm pair. It is
    /// reset to true after a mismatch or a failed creation, and whenever the state becomes
    /// CreatePasscode.
    /// </summary>
    private bool _firstCodeCreate;
    private bool _isProccessingCode;
    /// <summary>
    /// Keeps the automatic biometric prompt in OnAppearedCommandBehavior to one run per view model
    /// instance.
    /// </summary>
    private bool _isFirstAppear = true;
    private bool _isRetryLimitReached;
    /// <summary>
    /// Cached in Initialize. When it is false the biometrics icon is hidden, because biometric
    /// sign-in replays the locally stored passcode.
    /// </summary>
    private bool _passcodeSavedOnThisDevice;
    private string _passcode = string.Empty;
    private string _code;
    /// <summary>
    /// First entry of the create flow, compared against the second entry in CreatePasscode.
    /// </summary>
    private string _firstEnteredPasscode;
    /// <summary>
    /// Non-null only while a lockout countdown runs. StartRetryCountDownTimer checks it so that a
    /// second timer is never started.
    /// </summary>
    private System.Timers.Timer _timer;
    private NavParameter _param;
    /// <summary>
    /// Moment the lockout ends. It starts at construction time, so no lockout time remains until
    /// Initialize or a failed login sets it.
    /// </summary>
    private DateTime _retryCountdownTimer = DateTime.Now;
    private BiometricsType _availableBiometrics;
    private PasscodeOverlayState _state;

    /// <summary>
    /// Navigation input carrying the state the overlay opens in and whether a created passcode
    /// should continue to account completion.
    /// </summary>
    public class NavParameter
    {
        public NavParameter(PasscodeOverlayState initialState, bool isRegistrationFlow)
        {
            InitialState = initialState;
            IsRegistrationFlow = isRegistrationFlow;
        }

        public PasscodeOverlayState InitialState { get; }

        public bool IsRegistrationFlow { get; }
    }

    public PasscodeOverlayViewModel(IPasscodeService passcodeService,
        IPasscodeOverlayService passcodeOverlayService,
        IBiometricsService biometricsService,
        IUserProfileService userProfileService)
    {
        _passcodeService = passcodeService;
        _biometricsService = biometricsService;
        _userProfileService = userProfileService;
        _passcodeOverlayService = passcodeOverlayService;

        OnAppearedCommand = new MvxCommand(OnAppearedCommandBehavior);

        ConfirmCodeCommand = new AsyncCommand(ConfirmCodeCommandBehavior);

        ActionButtonCommand = new MvxCommand(ActionButtonCommandBehavior);

        ForgotPasscodeCommand = new AsyncCommand(ForgotPasscodeCommandBehavior);

        NumberSelectedCommand = new MvxCommand<int>(NumberSelectedCommandBehavior);

        ConfirmationCodeBackCommand = new MvxCommand(ConfirmationCodeBackCommandBehavior);

        CloseWithAnimationCommand = new MvxAsyncCommand(CloseWithAnimationCommandBehavior);
    }

    public event EventHandler<PasscodeOverlayState> StateChanged;

    public event EventHandler<TaskCompletionSource<bool>> CloseRequested;

    public AsyncCommand ConfirmCodeCommand { get; }

    public AsyncCommand ForgotPasscodeCommand { get; }

    public IMvxCommand OnAppearedCommand { get; }

    public IMvxCommand ActionButtonCommand { get; set; }

    public IMvxCommand<int> NumberSelectedCommand { get; set; }

    public IMvxCommand ConfirmationCodeBackCommand { get; set; }

    public IMvxAsyncCommand CloseWithAnimationCommand { get; set; }

    public NavParameter Parameter
    {
        get => _param;
        set
        {
            _param = value;
            // Requires a non-null value. _firstCodeCreate is assigned after the state change
            // because SetState returns early when the state is unchanged and never sets the flag
            // back to false.
            State = value.InitialState;
            _firstCodeCreate = value.InitialState == PasscodeOverlayState.CreatePasscode;
            RaisePropertyChanged();
        }
    }

    public PasscodeOverlayState State { get => _state; set => SetState(value); }

    public string Passcode
    {
        get => _passcode;
        set
        {
            SetProperty(ref _passcode, value);
            // The biometrics icon hides as soon as any digit is typed, so it is re-evaluated on
            // every change.
            RaisePropertyChanged(nameof(BiometricsIcon));
        }
    }

    public PasscodeBiometricsIcon BiometricsIcon => GetPasscodeBiometricsIcon();

    public string Title => GetTitle();

    public string RetryInTimerText => GetRetryTimerText();

    public bool IsRetryLimitReached
    {
        get => _isRetryLimitReached;
        private set
        {
            SetProperty(ref _isRetryLimitReached, value);
            // IsLocked is derived from this property, so it is re-raised as well.
            RaisePropertyChanged(nameof(IsLocked));
        }
    }

    public bool IsProccessingCode
    {
        get => _isProccessingCode;
        private set
        {
            // Only IsLocked is raised here, so bindings to this property itself get no change
            // notification from this setter.
            _isProccessingCode = value;
            RaisePropertyChanged(nameof(IsLocked));
        }
    }

    public bool IsForgotPasscodeVisible => State == PasscodeOverlayState.EnterPasscode;

    /// <summary>
    /// Blocks keypad input and the action button while a lockout is active or a passcode request is
    /// in flight.
    /// </summary>
    public bool IsLocked => IsRetryLimitReached || IsProccessingCode;

    public string ConfirmationCodeDescription => GetConfirmationCodeDescription();

    public string ConfirmationCode
    {
        get => _code;
        set => SetConfirmationCode(value);
    }

    /// <summary>
    /// Each digit property exposes one character of the confirmation code to its own box; positions
    /// past the end read as empty.
    /// </summary>
    public string ConfirmationCodeDigit1 => GetDigitFromCode(1);

    public string ConfirmationCodeDigit2 => GetDigitFromCode(2);

    public string ConfirmationCodeDigit3 => GetDigitFromCode(3);

    public string ConfirmationCodeDigit4 => GetDigitFromCode(4);

    public string ConfirmationCodeDigit5 => GetDigitFromCode(5);

    public string ConfirmationCodeDigit6 => GetDigitFromCode(6);

    public bool IsCodeConfirmationRunning
    {
        get => _isRunning;
        set => SetProperty(ref _isRunning, value);
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // Clears processing when the view is destroyed, so IsLocked then depends only on the
        // lockout.
        IsProccessingCode = false;

        base.ViewDestroy(viewFinishing);
    }

    public override async Task Initialize()
    {
        // Loads the local passcode flag and biometrics type used by GetPasscodeBiometricsIcon,
        // then asks the server about a lockout for the current user's refresh token.
        _passcodeSavedOnThisDevice = await _passcodeService.IsPasscodeSavedOnThisDevice();

        _availableBiometrics = await _biometricsService.IsBiometricsPossible();
        ApiResponse<PasscodeResponseDto> apiResult = await _passcodeService.GetPasscodeStatus(CommonService.AuthorizeService.CurrentUser.RefreshToken);
        // Only a retry time still in the future locks the overlay; a null result or a past time
        // leaves it unlocked. Example: a retry time two minutes ahead becomes the deadline and
        // starts the timer, which shows 02:00 counting down.
        if (apiResult.Result?.PasscodeRetryDateTime is not null && apiResult.Result.PasscodeRetryDateTime > SystemDateTime.Now)
        {
            _retryCountdownTimer = apiResult.Result.PasscodeRetryDateTime.Value;
            IsRetryLimitReached = true;
            StartRetryCountDownTimer();
            RaisePropertyChanged(nameof(IsLocked));
        }
        else
        {
            IsRetryLimitReached = false;
        }

        // Raised after both branches so the countdown text and icon reflect the loaded values.
        RaisePropertyChanged(nameof(RetryInTimerText));
        RaisePropertyChanged(nameof(BiometricsIcon));
    }

    private void SetState(PasscodeOverlayState newState)
    {
        // Setting the current state again is a no-op and does not fire StateChanged.
        if (_state == newState)
        {
            return;
        }

        _state = newState;

        // Entering CreatePasscode, for example after a successful reset, makes the next four
        // digits the first entry.
        if (_state == PasscodeOverlayState.CreatePasscode)
        {
            _firstCodeCreate = true;
        }

        RaisePropertyChanged(nameof(Title));
        RaisePropertyChanged(nameof(BiometricsIcon));
        RaisePropertyChanged(nameof(IsForgotPasscodeVisible));

        StateChanged?.Invoke(this, newState);
    }

    private void SetConfirmationCode(string value)
    {
        // Only empty values or strings that int.TryParse accepts are stored. For any other value
        // the previous code is kept, but the notifications below still fire so bindings re-read
        // it.
        if (string.IsNullOrEmpty(value) || int.TryParse(value, out int _))
        {
            _code = value;
        }

        RaisePropertyChanged(nameof(ConfirmationCode));
        RaisePropertyChanged(nameof(ConfirmationCodeDigit1));
        RaisePropertyChanged(nameof(ConfirmationCodeDigit2));
        RaisePropertyChanged(nameof(ConfirmationCodeDigit3));
        RaisePropertyChanged(nameof(ConfirmationCodeDigit4));
        RaisePropertyChanged(nameof(ConfirmationCodeDigit5));
        RaisePropertyChanged(nameof(ConfirmationCodeDigit6));

        // Reaching six characters submits automatically. The IsRunning check stops a second
        // submission while one is in flight.
        if (_code?.Length == 6 && !ConfirmCodeCommand.IsRunning)
        {
            ConfirmCodeCommand.Execute();
        }
    }

    private string GetConfirmationCodeDescription()
    {
        return string.Format("PasscodeOverlayViewModel.Explanation".GetTranslated(), CommonService.AuthorizeService.CurrentUser?.Username);
    }

    private string GetDigitFromCode(int digit)
    {
        var digitIndex = digit - 1;
        // Example: code "123" gives "2" for digit 2 and an empty string for digit 5.
        var result = string.IsNullOrEmpty(ConfirmationCode) || ConfirmationCode.Length <= digitIndex
            ? string.Empty
            : ConfirmationCode[digitIndex].ToString();
        return result;
    }

    private PasscodeBiometricsIcon GetPasscodeBiometricsIcon()
    {
        // The icon is hidden while typing, during creation, when no passcode is stored locally, or
        // when biometrics access is not granted. Otherwise FaceId shows the Face ID icon and any
        // other value shows the fingerprint icon.
        if (Passcode?.Length > 0 ||
            State == PasscodeOverlayState.CreatePasscode ||
            !_passcodeSavedOnThisDevice ||
            !_biometricsService.IsUserGrantedAccessToUseBiometrics())
        {
            return PasscodeBiometricsIcon.None;
        }

        if (_availableBiometrics == BiometricsType.FaceId)
        {
            return PasscodeBiometricsIcon.FaceId;
        }

        return PasscodeBiometricsIcon.FingerId;
    }

    private string GetRetryTimerText()
    {
        var remainingTime = _retryCountdownTimer.Subtract(DateTime.Now);
        // Example: 1 h 5 min 3 s remaining uses hh:mm:ss and shows 01:05:03, while 4 min 7 s uses
        // mm:ss and shows 04:07.
        string timerFormat = remainingTime.Hours > 0 ? @"hh\:mm\:ss" : @"mm\:ss";
        var result = "PasscodeOverlayViewModel.RetryLimit".GetTranslated() + " " + remainingTime.ToString(timerFormat);
        return result;
    }

    private string GetTitle()
    {
        // State is compared by its underlying value 0. Any other state gets the create or confirm
        // title, depending on _isConfirm.
        if (State == 0)
        {
            return "PasscodeOverlayViewModel.EnterPasscode".GetTranslated();
        }

        if (!_isConfirm)
        {
            return "PasscodeOverlayViewModel.CreatePasscode".GetTranslated();
        }

        return "PasscodeOverlayViewModel.ConfirmPasscode".GetTranslated();
    }

    private void OnAppearedCommandBehavior()
    {
        RaisePropertyChanged(nameof(BiometricsIcon));

        // Starts biometric sign-in only on the first appearance of an overlay opened for entering
        // a passcode. The returned task is not awaited.
        if (Parameter?.InitialState == PasscodeOverlayState.EnterPasscode && _isFirstAppear)
        {
            _isFirstAppear = false;
            SignInWithOpenBiometrics();
        }
    }

    private void NumberSelectedCommandBehavior(int number)
    {
        HapticsHelper.ClickFeedback();

        // A fifth tap is ignored. Reaching four digits triggers the handling below.
        if (Passcode.Length != 4 && !IsLocked)
        {
            Passcode += number.ToString();
        }

        if (Passcode.Length == 4 && !IsLocked)
        {
            // In state 0 the four digits are sent for login. The task is not awaited, so the
            // handler returns while the request runs.
            if (State == 0)
            {
                AuthenticatePasscode();
                return;
            }

            // Create flow: the first entry is stored and the pad is cleared for confirmation,
            // while the second entry goes to CreatePasscode for comparison.
            if (_firstCodeCreate)
            {
                _firstCodeCreate = false;
                _firstEnteredPasscode = Passcode;
                Passcode = string.Empty;
                _isConfirm = true;
                RaisePropertyChanged(nameof(Title));
            }
            else
            {
                CreatePasscode();
            }
        }
    }

    private void ActionButtonCommandBehavior()
    {
        // Deletes the last digit when any are typed; otherwise it starts biometric sign-in when
        // the icon is shown. Nothing happens while locked.
        if (Passcode.Length > 0 && IsLocked == false)
        {
            DeleteNumber();
        }
        else if (BiometricsIcon != PasscodeBiometricsIcon.None && IsLocked == false)
        {
            SignInWithOpenBiometrics();
        }
    }

    private async Task ForgotPasscodeCommandBehavior()
    {
        var apiResponse = await _passcodeService.RequestResetPasscode();

        // A successful reset request moves to the confirmation-code state. A failure shows the API
        // error and keeps the current state.
        if (apiResponse.Success)
        {
            State =  PasscodeOverlayState.ConfirmationCode;
        }
        else
        {
            await CommonService.NotificationService.ErrorAsync(apiResponse);
        }
    }

    private void ConfirmationCodeBackCommandBehavior()
    {
        // Going back is blocked while a code is being verified.
        if (IsCodeConfirmationRunning == false)
        {
            State = PasscodeOverlayState.EnterPasscode;
        }
    }

    private async Task ConfirmCodeCommandBehavior()
    {
        IsCodeConfirmationRunning = true;

        bool apiResult = await _passcodeService.ResetPasscode(new ResetPasscodeRequestDto
        {
            ConfirmationCode = ConfirmationCode
        });

        // On success the overlay switches to creating a new passcode, which also resets
        // _firstCodeCreate through SetState.
        if (apiResult)
        {
            State = PasscodeOverlayState.CreatePasscode;
            await RaisePropertyChanged(nameof(Title));
        }

        // Both steps run whatever the result. Clearing the code re-enters SetConfirmationCode with
        // an empty value, which does not resubmit.
        IsCodeConfirmationRunning = false;
        ConfirmationCode = string.Empty;
    }

    private Task CloseWithAnimationCommandBehavior()
    {
        // RunContinuationsAsynchronously keeps the handler's completion from running this
        // command's continuation inline. The command finishes only when a CloseRequested handler
        // completes the source, so with no subscriber the returned task never completes.
        var closeTaskCompletionSource = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        CloseRequested?.Invoke(this, closeTaskCompletionSource);

        return closeTaskCompletionSource.Task;
    }

    private async Task AuthenticatePasscode()
    {
        // Without network the typed digits are discarded and nothing is sent.
        if (NetworkService.IsNetworkAvailable == false)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            Passcode = string.Empty;
            return;
        }

        // Locks the keypad until the response arrives. After a success it stays locked while the
        // overlay closes.
        IsProccessingCode = true;

        ApiResponse<PasscodeResponseDto> response = await _passcodeService.LoginWithPasscode(Passcode);

        if (response.Success)
        {
            // After a successful login, biometrics are offered only when access is not yet
            // granted, the service reports a biometrics type, and the user has not already chosen.
            // The choice is recorded whatever the outcome of UseBiometrics.
            bool needToShowBiometricsPopupAfterPasscodeAuthentication = _biometricsService.IsUserGrantedAccessToUseBiometrics() == false;
            if (needToShowBiometricsPopupAfterPasscodeAuthentication)
            {
                needToShowBiometricsPopupAfterPasscodeAuthentication = await _passcodeService.GetBiometricsType() != BiometricsType.None;
            }

            if (needToShowBiometricsPopupAfterPasscodeAuthentication && _passcodeService.HasUserSelectedBiometricsSettings() == false)
            {
                await _biometricsService.UseBiometrics(true);
                _passcodeService.UserSelectedBiometricsSettings();
                if (_biometricsService.IsUserGrantedAccessToUseBiometrics())
                {
                    EventTracker.BiometricsEnabled();
                }
            }

            _passcodeOverlayService.Close();
        }
        else
        {
            // A lockout response clears the pad, removes the stored biometrics preferences and
            // starts the countdown. If no retry time is sent, the previous deadline is kept.
            if (response.Result?.IsRetryCountLimitReached == true)
            {
                IsProccessingCode = false;

                if (response.Result.PasscodeRetryDateTime.HasValue)
                {
                    _retryCountdownTimer = response.Result.PasscodeRetryDateTime.Value;
                }

                IsRetryLimitReached = true;
                Passcode = string.Empty;
                Preferences.Remove("useBiometrics");
                Preferences.Remove("userSelectedBiometricsSettings");
                StartRetryCountDownTimer();
                await RaisePropertyChanged(nameof(RetryInTimerText));

                await CommonService.NotificationService.ErrorAsync(response);
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(response);
                Passcode = string.Empty;
                IsProccessingCode = false;
            }
        }
    }

    private void StartRetryCountDownTimer()
    {
        // Only one timer runs at a time. A new lockout during a countdown just moves the deadline
        // the running timer reads.
        if (_timer is not null)
        {
            return;
        }

        _timer = new System.Timers.Timer
        {
            Enabled = true,
            Interval = 1000,
        };

        // Ticks are marshalled to the main thread. Once the deadline passes, the lockout is lifted
        // and the timer is disposed and nulled so a later lockout can start a new one. The text
        // refreshes on every tick.
        _timer.Elapsed += (_, _) => InvokeOnMainThread(() =>
        {
            if (_retryCountdownTimer.Subtract(DateTime.Now) < TimeSpan.Zero)
            {
                IsRetryLimitReached = false;
                _timer?.Stop();
                _timer?.Dispose();
                _timer = null;
            }

            RaisePropertyChanged(nameof(RetryInTimerText));
        });
    }

    private async Task CreatePasscode()
    {
        if (NetworkService.IsNetworkAvailable == false)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            Passcode = string.Empty;
            return;
        }

        // A mismatch resets the whole create flow to its first entry, not just the confirmation.
        if (_firstEnteredPasscode != Passcode)
        {
            await CommonService.NotificationService.ErrorAsync("PasscodeOverlayViewModel.PasscodeDoesntMatchTitle".GetTranslated(), "PasscodeOverlayViewModel.PasscodeDoesntMatch".GetTranslated());
            _firstCodeCreate = true;
            _firstEnteredPasscode = null;
            Passcode = string.Empty;
            _isConfirm = false;
            RaisePropertyChanged(nameof(Title));
            return;
        }

        IsProccessingCode = true;

        bool passcodeCreated = await _passcodeService.CreatePasscode(Passcode);

        if (passcodeCreated)
        {
            // Biometrics are offered when a biometrics type is reported and the user has not
            // chosen yet.
            var passcodeShouldBeSavedOnDevice = await _passcodeService.GetBiometricsType() != BiometricsType.None && _passcodeService.HasUserSelectedBiometricsSettings() == false;
            if (passcodeShouldBeSavedOnDevice)
            {
                await _biometricsService.UseBiometrics(true);
                _passcodeService.UserSelectedBiometricsSettings();
                if (_biometricsService.IsUserGrantedAccessToUseBiometrics())
                {
                    EventTracker.BiometricsEnabled();
                }
            }

            // Profile data cached during registration is sent once the passcode exists, then
            // cleared so it is not sent again.
            if (RegistrationFlowDataCache.ProfileData is not null)
            {
                await _userProfileService.UpdateProfileData(RegistrationFlowDataCache.ProfileData);
                RegistrationFlowDataCache.ProfileData = null;
            }

            // In the registration flow, account completion opens first, then after 300 ms the
            // overlay closes. Otherwise the overlay closes first and account completion opens only
            // if the loaded profile is still pending.
            if (Parameter.IsRegistrationFlow)
            {
                await Navigation.Navigate<CompleteAccountViewModel>();
                await Task.Delay(300);
                _passcodeOverlayService.Close();
            }
            else
            {
                _passcodeOverlayService.Close();
                Logger.Trace("WaitForProfileData");

                // Polls every 100 ms with no timeout, so this path continues only after the
                // profile service holds profile data.
                await WaitForProfileData();

                if (IsAccountStatusPending(_userProfileService.ProfileData))
                {
                    await Navigation.Navigate<CompleteAccountViewModel>();
                }
            }
        }
        else
        {
            Logger.Error("Passcode was not created");
            await CommonService.NotificationService.UnknownErrorAsync();
            // Failed creation resets the flow like a mismatch and also unlocks the keypad.
            _firstCodeCreate = true;
            _firstEnteredPasscode = null;
            Passcode = string.Empty;
            _isConfirm = false;
            RaisePropertyChanged(nameof(Title));
            IsProccessingCode = false;
        }
    }

    private async Task WaitForProfileData()
    {
        while (_userProfileService.ProfileData is null)
        {
            await Task.Delay(100);
        }
    }

    private bool IsAccountStatusPending(ProfileDataDto profileData)
    {
        // A missing profile counts as not pending, so no navigation follows.
        if (profileData is null)
        {
            return false;
        }

        // Example: a licence status of PendingApproval or Approved counts as uploaded; any other
        // status makes the account pending.
        var documentsAreUploaded = profileData.DriversLicenseStatus == DriverLicenseStatus.PendingApproval || profileData.DriversLicenseStatus == DriverLicenseStatus.Approved;

        // Company accounts skip the NeedToAddCC check, while other accounts also require it to be
        // false.
        if (profileData.IsCompany)
        {
            return profileData.NeedToAddDriverLicense
                || profileData.EmailConfirmed == false
                || string.IsNullOrEmpty(profileData.StreetAddress)
                || documentsAreUploaded == false;
        }
        else
        {
            return profileData.NeedToAddCC
               || profileData.NeedToAddDriverLicense
               || profileData.EmailConfirmed == false
               || string.IsNullOrEmpty(profileData.StreetAddress)
               || documentsAreUploaded == false;
        }
    }

    private void DeleteNumber()
    {
        HapticsHelper.ClickFeedback();
        // Callers check that Length is above 0 first, because Remove(-1) on an empty string would
        // throw.
        Passcode = Passcode.Remove(Passcode.Length - 1);
        RaisePropertyChanged(nameof(Passcode));
    }

    private async Task SignInWithOpenBiometrics()
    {
        // Biometric sign-in needs network and no active lockout.
        if (NetworkService.IsNetworkAvailable == false)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            Passcode = string.Empty;
            return;
        }

        if (_isRetryLimitReached)
        {
            return;
        }

        bool isPasscodeSavedOnThisDevice = await _passcodeService.IsPasscodeSavedOnThisDevice();
        // All four conditions must hold: access granted, a passcode stored locally, a biometrics
        // type reported, and LoginWithBiometrics succeeding. Because of the && order, the
        // biometric login runs only after the other three pass.
        if (_biometricsService.IsUserGrantedAccessToUseBiometrics() && isPasscodeSavedOnThisDevice && ((await _passcodeService.GetBiometricsType()) is not BiometricsType.None) && await _passcodeService.LoginWithBiometrics())
        {
            // The passcode stored in SecureStorage under "passcode" is replayed through the normal
            // passcode login. That call is not awaited.
            Passcode = await SecureStorage.GetAsync("passcode");
            AuthenticatePasscode();
        }
    }
}
