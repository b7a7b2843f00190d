/*
 * Manages the passcode step that follows authorization. It opens the passcode overlay to enter or
 * create a passcode, logs in with the passcode through the authorize service, and renews that
 * login on timer ticks before it expires. The passcode, its lifetime and its issue time are kept
 * in memory, and the passcode is also written to secure storage. OpenPasscodeView is the hub:
 * registration and token-refresh messages and app resume all call it, a semaphore lets one run at
 * a time, and each run ends by publishing PasscodeFlowCompletedMessage, which InitializeAsync
 * waits for.
 */
namespace MelriFen.Core.Services.Internal.Passcode;

using System;
using System.Threading;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Biometrics;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Authorize;
using MelriFen.Core.ViewModels.Misc;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

public class PasscodeService : IPasscodeService
{
    public const string PASSCODE = "passcode";
    public const string PASSCODE_USE_BIOMETRICS = "useBiometrics";
    public const string PASSCODE_SELECTED_BIOMETRICS = "userSelectedBiometricsSettings";
    /// <summary>
    /// Measured in seconds; IsTokenValid treats the passcode login as expired this long before its
    /// lifetime actually ends.
    /// </summary>
    private const int ExpirationThreshold = 3 * 60; //3 Minutes

    private readonly IAuthorizeApi _authorizeApi;
    private readonly IMvxMessenger _mvxMessenger;
    private readonly IAuthorizeService _authorizeService;
    private readonly IBiometricsService _biometricsService;
    private readonly INotificationService _notificationService;
    private readonly IPasscodeOverlayService _passcodeOverlayService;
    /// <summary>
    /// Lets only one OpenPasscodeView run at a time; other calls wait at WaitAsync.
    /// </summary>
    private readonly SemaphoreSlim _passcodeSemaphore;
    private int _expiresIn;
    private string? _passcode;
    private DateTime _issueDateTime;
    private MvxSubscriptionToken? _timerMessageToken;
    private MvxSubscriptionToken? _passcodeSubToken;
    private bool _loginWithPasscodeInProgress;

    public PasscodeService(
        IBiometricsService biometricsService,
        IAuthorizeService authorizeService,
        IMvxMessenger mvxMessenger,
        IAuthorizeApi authorizeApi,
        INotificationService notificationService,
        IPasscodeOverlayService passcodeOverlayService)
    {
        this._mvxMessenger = mvxMessenger;
        this._authorizeApi = authorizeApi;
        this._authorizeService = authorizeService;
        this._biometricsService = biometricsService;
        this._notificationService = notificationService;
        this._passcodeOverlayService = passcodeOverlayService;
        _passcodeSemaphore = new SemaphoreSlim(1,1);
    }

    public bool IsTokenValid
    {
        get
        {
            if (string.IsNullOrEmpty(_passcode))
            {
                return false;
            }
            // Both sides are in seconds. With ExpiresIn 600, a login issued 400 s ago gives 400 +
            // 180 = 580 < 600 and is valid, while one issued 430 s ago gives 610 and is invalid. A
            // missing passcode always counts as invalid.
            return (DateTime.Now.Subtract(_issueDateTime)).TotalSeconds + ExpirationThreshold < _expiresIn;
        }
    }

    public Task<BiometricsType> GetBiometricsType()
    {
#pragma warning disable CA1416
        return _biometricsService.IsBiometricsPossible();
#pragma warning restore CA1416
    }

    public bool HasUserPasscode()
    {
        // True when the user has a passcode (the backend then asks for it) or one was entered here.
        if (_authorizeService.CurrentUser.PassCodeNeeded || !string.IsNullOrEmpty(_passcode))
        {
            return true;
        }

        return false;

    }

    /// <summary>
    /// Subscribes to the messages that drive the passcode flow, starts OpenPasscodeView without
    /// awaiting it when already logged in, and then polls until the auth status is known. Unless
    /// the user is logged out, it then blocks until the next PasscodeFlowCompletedMessage.
    /// </summary>
    public async Task InitializeAsync()
    {
        this._mvxMessenger.Subscribe<RegistrationCompletedMessage>(this.OnRegistrationCompleted, MvxReference.Strong);
        this._mvxMessenger.Subscribe<AccessTokenRefreshedMessage>(this.OnAccessTokenRefreshed, MvxReference.Strong);
        this._mvxMessenger.Subscribe<AuthStatusChangedMessage>(this.OnAuthStatusChanged, MvxReference.Strong);

        if (_authorizeService.Status == AuthStatus.LoggedIn)
        {
            OpenPasscodeView(true);
        }

        while (_authorizeService.Status == AuthStatus.Unknown)
        {
            await Task.Delay(20);
        }

        if (_authorizeService.Status != AuthStatus.LoggedOut)
        {
            var waitTcs = new TaskCompletionSource<bool>();
            var mvxMessenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

            // The handler unsubscribes itself, so only the first completion sets the result; a
            // second SetResult would throw.
            _passcodeSubToken = mvxMessenger.Subscribe<PasscodeFlowCompletedMessage>(arg =>
            {
                mvxMessenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeSubToken);
                waitTcs.SetResult(true);
            }, MvxReference.Strong);

            await waitTcs.Task;
        }
    }

    public void OnAppResume()
    {
        this.OpenPasscodeView(false);
    }

    public void OnAppSleep()
    {
        // Stops background renewal while asleep; OpenPasscodeView subscribes again after the
        // passcode is entered or auto login succeeds on resume.
        if (_timerMessageToken != null)
        {
            this._mvxMessenger.Unsubscribe<TimerTickMessage>(this._timerMessageToken);
            _timerMessageToken = null;
        }
    }

    /// <summary>
    /// The handler is async void, so exceptions from the renewal are caught and logged here, and a
    /// later qualifying tick tries again.
    /// </summary>
    private async void OnTimerTickMessageAsync(TimerTickMessage obj)
    {
        if (_loginWithPasscodeInProgress)
        {
            Logger.Trace("Passcode login is already in progress, returning.");
            return;
        }

        // Renews only on non-zero multiples of 17 (17, 34, ...) after app start, while logged in
        // with a passcode, and only when IsTokenValid is false, that is, within 180 s of expiry or
        // past it.
        if (obj.Parameter.IsAppStartFinished && obj.Parameter.Counter % 17 == 0 && obj.Parameter.Counter != 0 && _authorizeService.Status == AuthStatus.LoggedInWithPasscode && ! this.IsTokenValid)
        {
            try
            {
                Logger.Info("Passcode: need to update passcode in foreground state");

                var loginResult = await this.LoginWithPasscode(_passcode);

                Logger.Info($"Passcode auto login success = {loginResult?.Success ?? false}");
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    private void OnAuthStatusChanged(AuthStatusChangedMessage obj)
    {
        // Dropping the in-memory passcode on logout stops renewal and auto login from reusing it;
        // the copy in secure storage is left as it is.
        if (obj.Parameter == AuthStatus.LoggedOut)
        {
            _passcode = null;
        }
    }

    private void OnAccessTokenRefreshed(AccessTokenRefreshedMessage obj)
    {
        // IsInitial decides whether a user without a passcode is sent to the create flow.
        this.OpenPasscodeView(obj.IsInitial);
    }

    private void OnRegistrationCompleted(RegistrationCompletedMessage obj)
    {
        // Registration always offers passcode creation and marks the overlay as part of the
        // registration flow.
        this.OpenPasscodeView(true, true);
    }

    public async Task<bool> IsPasscodeSavedOnThisDevice()
    {
        // Looks only at secure storage, which successful passcode logins and passcode creation
        // fill, not at the in-memory passcode.
        return !string.IsNullOrEmpty(await SecureStorage.GetAsync(PASSCODE));
    }

    public async Task<bool> LoginWithBiometrics()
    {
        return await _biometricsService.AuthenticateWithBiometrics();
    }

    /// <summary>
    /// On success, stores the passcode, its lifetime and the local issue time in memory and saves
    /// the passcode to secure storage. On failure it only logs, so earlier values stay. The
    /// response goes back to the caller in both cases.
    /// </summary>
    public async Task<ApiResponse<PasscodeResponseDto>> LoginWithPasscode(string passcode)
    {
        // This flag also holds OpenPasscodeView in its wait loop until the login finishes. It is
        // also reset if LoginPasscode throws.
        _loginWithPasscodeInProgress = true;

        Logger.Trace("Started login with passcode");
        ApiResponse<PasscodeResponseDto> response;
        try
        {
            response = await _authorizeService.LoginPasscode(passcode);
        }
        catch
        {
            _loginWithPasscodeInProgress = false;
            throw;
        }

        if (response.Success)
        {
            _passcode = passcode;
            _expiresIn = response.Result.ExpiresIn;
            _issueDateTime = DateTime.Now;

            Logger.Trace($"Success login with passcode, expires in:{_expiresIn}, issueDateTime:{_issueDateTime}");

            await SecureStorage.SetAsync(PASSCODE, passcode);
        }
        else
        {
            Logger.Error($"Login with passcode failed {response.MessageKey} {response.Message}");
        }

        _loginWithPasscodeInProgress = false;

        return response;
    }

    /// <summary>
    /// Waits until app settings are applied, the auth status is known and no passcode login is
    /// running. Then, for a logged-in user, it tries auto login, else opens the enter overlay if a
    /// passcode exists, or the create overlay when needCreate is set. A visible overlay ends the
    /// call early.
    /// </summary>
    public async Task OpenPasscodeView(bool needCreate, bool registrationFlow = false)
    {
        await _passcodeSemaphore.WaitAsync();

        try
        {
            if (_passcodeOverlayService.IsVisible)
            {
                return;
            }

            if (_loginWithPasscodeInProgress)
            {
                Logger.Trace("Passcode login is already in progress, waiting.");
            }

            // Polls every 50 ms; waiting out a running LoginWithPasscode lets the auto login below
            // see its new token.
            while (AppSettingsViewModel.Instance.IsNotApplied || _authorizeService.Status == AuthStatus.Unknown || _loginWithPasscodeInProgress)
            {
                await Task.Delay(50);
            }

            if (((_authorizeService.Status == AuthStatus.LoggedIn) || (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)))
            {
                if (HasUserPasscode())
                {
                    // Succeeds only when the cached login is still within IsTokenValid and a fresh
                    // login with the cached passcode succeeds; no overlay is shown in that case.
                    if (await AutoPasscodeLogin())
                    {
                        Logger.Info("Passcode auto login success");
                        // ??= keeps an existing subscription instead of adding a second tick
                        // handler.
                        _timerMessageToken ??= _mvxMessenger.Subscribe<TimerTickMessage>(OnTimerTickMessageAsync);
                        return;
                    }

                    Logger.Info("Passcode enter flow opened");

                    var viewModel = ViewModelLoader.Load<PasscodeOverlayViewModel>();
                    viewModel.Parameter = new PasscodeOverlayViewModel.NavParameter(PasscodeOverlayState.EnterPasscode, registrationFlow);
                    await _passcodeOverlayService.Open(viewModel);
                    // Background renewal starts after the passcode has been entered through the
                    // overlay, or after a successful auto login.
                    _timerMessageToken = _mvxMessenger.Subscribe<TimerTickMessage>(OnTimerTickMessageAsync);
                }
                else if (needCreate)
                {
                    // Without a passcode, the create overlay opens only when needCreate is set, as
                    // on an initial token refresh or on registration, not on resume.
                    Logger.Info("Passcode create flow opened");

                    var viewModel = ViewModelLoader.Load<PasscodeOverlayViewModel>();
                    viewModel.Parameter = new PasscodeOverlayViewModel.NavParameter(PasscodeOverlayState.CreatePasscode, registrationFlow);
                    await _passcodeOverlayService.Open(viewModel);
                }
            }
        }
        finally
        {
            Logger.Info("Passcode flow finished");
            _passcodeSemaphore.Release();
            // Published on every exit, including the early return for a visible overlay, which the
            // wait in InitializeAsync depends on.
            _mvxMessenger.Publish(new PasscodeFlowCompletedMessage(this));
        }
    }

    /// <summary>
    /// Reuses the in-memory passcode only while IsTokenValid holds; an expired or missing login, a
    /// failed response or an exception all give false, so the caller shows the overlay.
    /// </summary>
    private async Task<bool> AutoPasscodeLogin()
    {
        try
        {
            Logger.Trace("AutoPasscodeLogin started");

            if (IsTokenValid)
            {
                Logger.Trace("Check IsTokenValid success for AutoPasscodeLogin");

                var loginResult = await this.LoginWithPasscode(_passcode);

                return loginResult?.Success ?? false;
            }

            Logger.Trace("Check IsTokenValid failed for AutoPasscodeLogin");
        }
        catch (Exception e)
        {
            Logger.Error(e);
        }

        return false;
    }

    /// <summary>
    /// Adds the passcode on the server, marks the current user as needing one, then logs in with it
    /// and stores the same in-memory and secure-storage state as LoginWithPasscode. False means
    /// either step failed; the two failures differ only in what is logged.
    /// </summary>
    public async Task<bool> CreatePasscode(string passcode)
    {
        var response = await _authorizeService.AddPasscode(passcode);

        if (response.Success)
        {
            Logger.Info("Successfully added passcode");

            // Set before the login, so HasUserPasscode reports true even if that login fails.
            _authorizeService.CurrentUser.PassCodeNeeded = true;
            var passcodeResponse = await _authorizeService.LoginPasscode(passcode);

            if (passcodeResponse.Success)
            {
                _passcode = passcode;
                _expiresIn = passcodeResponse.Result.ExpiresIn;
                _issueDateTime = DateTime.Now;
                await SecureStorage.SetAsync(PASSCODE, passcode);
                Logger.Info("Successfully created and logged in with passcode");
                return true;
            }
            else
            {
                Logger.Error($"Something went wrong login with passcode {passcodeResponse.MessageKey} {passcodeResponse.Message}");
                return false;
            }
        }
        else
        {
            Logger.Error($"Failed to add new passcode {response.MessageKey} {response.Message}");
            return false;
        }
    }

    public bool HasUserSelectedBiometricsSettings()
    {
        return Preferences.Get(PASSCODE_SELECTED_BIOMETRICS, defaultValue: false);
    }

    public void UserSelectedBiometricsSettings()
    {
        Preferences.Set(PASSCODE_SELECTED_BIOMETRICS, true);
    }

    /// <summary>
    /// Clears both biometric preferences and the stored passcode; the in-memory passcode and login
    /// times stay unchanged.
    /// </summary>
    public void RemovePasscodeData()
    {
        Preferences.Set(PASSCODE_SELECTED_BIOMETRICS, false);
        Preferences.Set(PASSCODE_USE_BIOMETRICS, false);
        SecureStorage.Remove(PASSCODE);
        Logger.Info("Successfully removed passcode data");
    }

    public Task<ApiResponse> RequestResetPasscode()
    {
        return _authorizeApi.RequestResetPasscode();
    }

    /// <summary>
    /// After a successful server reset, removes local passcode data, waits in 300 ms steps for app
    /// settings, and opens the create overlay unless an overlay is already visible. A failed reset
    /// shows an error popover and returns false.
    /// </summary>
    public async Task<bool> ResetPasscode(ResetPasscodeRequestDto data)
    {
        var response = await _authorizeApi.ResetPasscode(data);

        if (response.Success)
        {
            this.RemovePasscodeData();

            while (AppSettingsViewModel.Instance.IsNotApplied)
            {
                await Task.Delay(300);
            }

            if (!_passcodeOverlayService.IsVisible)
            {
                var viewModel = ViewModelLoader.Load<PasscodeOverlayViewModel>();
                viewModel.Parameter = new PasscodeOverlayViewModel.NavParameter(PasscodeOverlayState.CreatePasscode, false);
                await _passcodeOverlayService.Open(viewModel);
            }

            return true;
        }
        else
        {
            await _notificationService.ErrorAsync(response);
            return false;
        }
    }

    /// <summary>
    /// Only logs the outcome; the response is returned unchanged and no service state is touched.
    /// </summary>
    public async Task<ApiResponse<PasscodeResponseDto>> GetPasscodeStatus(string token)
    {
        Logger.Trace("GetPasscodeStatus starting.");

        var response = await _authorizeApi.GetPasscodeStatus(token);

        if (response.Success)
        {
            Logger.Trace("GetPasscodeStatus success");
        }
        else
        {
            Logger.Error($"GetPasscodeStatus failed {response.MessageKey} {response.Message}");
        }

        return response;
    }
}
