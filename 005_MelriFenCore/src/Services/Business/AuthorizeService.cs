/*
 * Keeps the signed-in user's session alive for the app. It loads the stored user from secure
 * storage and keeps that user's access token fresh. It reports every change of sign-in state
 * through an AuthStatusChangedMessage. InitializeAsync is meant to run first: it loads
 * CurrentUser, subscribes to timer, network, passcode and email messages, and sets the starting
 * status. Those triggers, along with app resume, pass through RefreshTokenAction, which only calls
 * the server when the token is near expiry. SendTokenRefreshRequest then runs one refresh at a
 * time and retries it. Login, logout, profile and refresh results are written back under the
 * "account" key.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

#endregion

namespace MelriFen.Core.Services.Business;

public class AuthorizeService : IAuthorizeService
{
    /// <summary>
    /// Safety margin in seconds before token expiry. For example, with ExpiresIn 3600, a token
    /// issued 3200 s ago counts as valid (3200 + 300 &lt; 3600), but one issued 3350 s ago does not
    /// (3650), so it is refreshed. OnNetworkChanged also uses this value as a 300 ms polling delay.
    /// </summary>
    private const int ExpirationThreshold = 300;

    /// <summary>
    /// One-slot semaphore, created in the constructor, that lets only one SendTokenRefreshRequest
    /// talk to the server at a time.
    /// </summary>
    private static SemaphoreSlim _refreshTokenSemaphore;

    private readonly IAuthorizeApi _authorizeApi;
    private readonly IMvxMessenger _messenger;
    private readonly INetworkService _networkService;
    private readonly INotificationService _notificationService;
    private readonly IUserService _userService;

    private AuthStatus _status;
    /// <summary>
    /// Set only after InitializeAsync finishes, so a later call returns at once.
    /// </summary>
    private bool _init;

    public AuthorizeService(IAuthorizeApi authorizeApi, IMvxMessenger messenger, INetworkService networkService,
        INotificationService notificationService, IUserService userService)
    {
        _authorizeApi = authorizeApi;
        _messenger = messenger;
        _networkService = networkService;
        _notificationService = notificationService;
        _userService = userService;

        _refreshTokenSemaphore = new SemaphoreSlim(1, 1);
    }

    public AuthStatus Status => _status;

    public UserDto CurrentUser { get; private set; }

    /// <summary>
    /// need to be called on app start
    /// </summary>
    /// <returns></returns>
    public async Task InitializeAsync()
    {
        if (_init)
        {
            return;
        }

        // Starts the session as Unknown. RefreshTokenAction later moves it to LoggedIn or
        // LoggedOut, and it treats Unknown as "first check since start".
        SetStatus(AuthStatus.Unknown, true, true, false);

        try
        {
            var currentAccountJson = await SecureStorage.GetAsync("account");
            // If the current store has no account, any account in the legacy store is copied over
            // and the legacy store is cleared. This move happens once.
            if (string.IsNullOrEmpty(currentAccountJson))
            {
                var store = Mvx.IoCProvider.Resolve<ILegacySecureStorage>();
                var oldUser = await store.GetAsync("account");
                if (!string.IsNullOrEmpty(oldUser))
                {
                    await SecureStorage.SetAsync("account", oldUser);
                    store.RemoveAll();
                    currentAccountJson = oldUser;
                }
            }

            // Lets numeric fields that were stored as JSON strings still deserialize.
            var options = new JsonSerializerOptions
            {
                NumberHandling = JsonNumberHandling.AllowReadingFromString
            };
            CurrentUser = !string.IsNullOrEmpty(currentAccountJson)
                ? JsonSerializer.Deserialize<UserDto>(currentAccountJson, options)
                : null;
        }
        catch (Exception ex)
        {
            // Any read or parse failure leaves no user, so RefreshTokenAction below will set
            // LoggedOut.
            CurrentUser = null;
            Logger.Error(ex.Message);
        }

        // Strong references keep these handlers subscribed even though nothing else holds this
        // service's delegates.
        _messenger.Subscribe<TimerTickMessage>(OnTimerTick, MvxReference.Strong);
        _messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted, MvxReference.Strong);
        _messenger.Subscribe<NetworkStatusChangedMessage>(OnNetworkChanged, MvxReference.Strong);
        _messenger.Subscribe<EmailChangedMessage>(OnEmailChanged, MvxReference.Strong);

        await RefreshTokenAction();

        _init = true;
    }

    public async Task<ApiResponse<UserDto>> LoginAsync(string phoneNumber, bool cleanNonDigits = true)
    {
        //check if internet exists
        if (!_networkService.IsNetworkAvailable)
        {
            return new ApiResponse<UserDto>
            {
                Message = "noNetworkMessage".GetTranslated()
            };
        }

        var response = await _authorizeApi.GetToken(phoneNumber, cleanNonDigits);
        if (response.Success)
        {
            CurrentUser = response.Result;
            // IssueDate is the local time the token was received, and it is the base of the expiry
            // check in RefreshTokenAction.
            CurrentUser.IssueDate = DateTime.Now;
            await SaveAccountDataToStorage();
            // Passing false for valueChangeCheck publishes the status message even if the status
            // was already LoggedIn.
            SetStatus(AuthStatus.LoggedIn, false);
        }

        return response;
    }

    public async Task LogoutAsync(ApiResponse response = null)
    {
        // The server logout is not awaited. A failed result is only logged, and local sign-out
        // goes ahead anyway.
        _userService.Logout().ContinueWith(result =>
        {
            if (!result.Result.Success)
            {
                Logger.Error("Could not send logout request " + result.Result.Message);
            }
        });

        await Mvx.IoCProvider.Resolve<IWebSocketClient>().Disconnect();
        CurrentUser = null;
        // With CurrentUser null, this removes the stored account instead of writing one.
        await SaveAccountDataToStorage();
        // A response means the logout was forced, as with a rejected refresh token. LoggedOut is
        // published without navigation, and the error is shown two seconds later on the main
        // thread.
        if (response != null)
        {
            SetStatus(AuthStatus.LoggedOut, true, false);

            //send notification after 2 seconds
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await Task.Delay(2000);
                await _notificationService.ErrorAsync(response);
            });
        }

        // Always publishes LoggedOut with the default navigation flag, even right after the
        // forced-logout message above.
        SetStatus(AuthStatus.LoggedOut, false);
    }

    public async Task LoginIntoCountryIfNeeded(CountryCode countryCode)
    {
        if (CurrentUser == null)
        {
            return;
        }

        // Countries holds names, so the enum's name is compared against them.
        if (CurrentUser.Countries.Contains(countryCode.ToString()))
        {
            return; //already logged in in this country
        }

        // A refresh is requested so the server can return a token covering this country. Its
        // true/false result is not used here.
        await SendTokenRefreshRequest();
    }

    public async Task UpdateProfileDataToStorage(ProfileDataDto data)
    {
        if (CurrentUser == null)
        {
            return;
        }

        CurrentUser.Name = data.Name;
        CurrentUser.CompanyName = data.CompanyName;
        CurrentUser.IsCompany = data.IsCompany;

        await SaveAccountDataToStorage();
    }

    public async Task<ApiResponse> AddPasscode(string passcode)
    {
        return await _authorizeApi.AddPasscode(passcode);
    }

    public async Task<ApiResponse<PasscodeResponseDto>> LoginPasscode(string passcode)
    {
        var response = await _authorizeApi.GetPasscodeToken(passcode);
        // On failure, the server may send the time of the next allowed passcode attempt in a
        // header. The header name is matched without regard to case.
        if (response.Headers != null && !response.Success)
        {
            //get passcodeValidation data from header
            var dateTimeKeyValue = response.Headers.FirstOrDefault(x =>
                string.Equals(x.Key, "PassCodeRetryDateTime",
                    StringComparison.CurrentCultureIgnoreCase));
            // A default pair means no such header was found, so the response is returned
            // unchanged.
            if (dateTimeKeyValue.Equals(default(KeyValuePair<string, IEnumerable<string>>)))
            {
                return response;
            }

            response.Result ??= new PasscodeResponseDto();
            var validStringValue = dateTimeKeyValue.Value.FirstOrDefault();
            if (!string.IsNullOrEmpty(validStringValue))
            {
                // Parsed with the current culture's date rules.
                response.Result.PasscodeRetryDateTime = DateTime.Parse(validStringValue);
            }
        }
        else if (response.Success)
        {
            //update account info
            var accountInfoResult = await _userService.GetAccountInfo();
            if (accountInfoResult.Success && accountInfoResult.Result != null)
            {
                // Accounts are replaced only when the account-info call succeeds and returns data;
                // otherwise the old list stays.
                CurrentUser.Accounts = accountInfoResult.Result;
            }

            CurrentUser.PasscodeToken = response.Result.Token;
            // Publishes only if the status actually changes.
            SetStatus(AuthStatus.LoggedInWithPasscode);
        }

        return response;
    }

    public Task OnAppResume()
    {
        return RefreshTokenAction();
    }

    public void OnAppSleep()
    {
        // On sleep, a passcode-level session drops back to LoggedIn. The message is always
        // published, with onAppForeground true and navigateToWelcome false.
        if (_status == AuthStatus.LoggedInWithPasscode)
        {
            SetStatus(AuthStatus.LoggedIn, false, false, true);
        }
    }

    private async void OnNetworkChanged(NetworkStatusChangedMessage obj)
    {
        // When the network comes back, this polls every 300 ms until app settings are applied,
        // then checks the token without awaiting it.
        if (obj.Parameter) //network changed to available state
        {
            //ignore network status while waiting to apply new settings
            while (AppSettingsViewModel.Instance.IsNotApplied)
            {
                await Task.Delay(AuthorizeService.ExpirationThreshold);
            }

            RefreshTokenAction();
        }
    }

    private void OnTimerTick(TimerTickMessage obj)
    {
        // Runs on ticks whose counter is a multiple of 20, such as 0, 20 and 40.
        if (obj.Parameter.Counter % 20 == 0)
        {
            RefreshTokenAction();
        }
    }

    private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
    {
        RefreshTokenAction();
    }

    private async void OnEmailChanged(EmailChangedMessage message)
    {
        // The new username is set first because the refresh request sends CurrentUser.Username.
        CurrentUser.Username = message.Parameter;
        await SendTokenRefreshRequest();
    }

    private async Task RefreshTokenAction()
    {
        if (!_networkService.IsNetworkAvailable)
        {
            return;
        }

        if (CurrentUser != null && CurrentUser.RefreshToken != null)
        {
            // Checks are skipped while new app settings are still pending.
            if (AppSettingsViewModel.Instance.IsNotApplied)
            {
                return;
            }

            if (DateTime.Now.Subtract(CurrentUser.IssueDate).TotalSeconds + ExpirationThreshold < CurrentUser.ExpiresIn)
            {
                Logger.Trace("Token is valid");
                // A token kept from the last run is still valid at start: the stored user is
                // signed in without a refresh.
                if (_status == AuthStatus.Unknown)
                {
                    await MainThread.InvokeOnMainThreadAsync(() => { SetStatus(AuthStatus.LoggedIn); });
                }

                return;
            }

            // The token is expired or inside the margin, so a new one is requested.
            await SendTokenRefreshRequest();
        }
        else
        {
            // With no stored user or no refresh token, the session is LoggedOut. This is published
            // only if the status changes.
            SetStatus(AuthStatus.LoggedOut);
        }
    }

    private async Task<bool> SendTokenRefreshRequest()
    {
        // Only one refresh request runs at a time, so calls from the timer, resume and network
        // events wait here instead of reusing the same refresh token in parallel. The wait is
        // asynchronous and does not block the calling thread.
        await _refreshTokenSemaphore.WaitAsync();

        try
        {
            Logger.Trace("SendTokenRefreshRequest");
            var iteration = 1;
            // Makes at most five attempts, with iteration running from 1 to 5. Attempts 1 to 3
            // follow each other at once; a one-second pause follows attempts 4 and 5.
            while (iteration != 6)
            {
                var response = await _authorizeApi.GetToken(CurrentUser.RefreshToken, CurrentUser.Username);
                if (response.Success)
                {
                    CurrentUser.RefreshToken = response.Result.RefreshToken;
                    CurrentUser.Token = response.Result.Token;
                    CurrentUser.ExpiresIn = response.Result.ExpiresIn;
                    CurrentUser.Username = response.Result.Username;
                    // Resets the base of the expiry check to the time of this successful refresh.
                    CurrentUser.IssueDate = DateTime.Now;
                    CurrentUser.PassCodeNeeded = response.Result.PassCodeNeeded;
                    CurrentUser.Accounts = response.Result.Accounts;

                    // Captured before the change, so the published message tells whether this was
                    // the first sign-in since start (Unknown).
                    var previousStatus = Status;
                    await MainThread.InvokeOnMainThreadAsync(() => { SetStatus(AuthStatus.LoggedIn); });
                    await SaveAccountDataToStorage();
                    Logger.Trace("SendTokenRefreshRequest success");
                    _messenger.Publish(new AccessTokenRefreshedMessage(this, previousStatus == AuthStatus.Unknown));
                    return true;
                }

                // A 400 response is taken to mean the refresh token was rejected. It ends the
                // session through the forced-logout path and does not retry.
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    Logger.Error("SendTokenRefreshRequest token is not valid");
                    await LogoutAsync(response);
                    return false;
                }

                // Logs the send exception when the request never went out; otherwise it logs the
                // server's message wrapped in an exception.
                Logger.Error(response.FailedToSend ? response.Exception : new Exception(response.Message));

                if (iteration > 3)
                {
                    await Task.Delay(1000);
                }

                iteration++;
            }

            Logger.Error("SendTokenRefreshRequest failed");
            return false;
        }
        finally
        {
            // Released in finally, so an exception from the API or storage does not leave later
            // refreshes waiting forever.
            _refreshTokenSemaphore.Release();
        }
    }

    private void SetStatus(AuthStatus newStatus, bool valueChangeCheck = true, bool navigateToWelcome = true,
        bool onAppForeground = false)
    {
        var previousStatus = _status;
        _status = newStatus;
        Logger.Trace($"Auth status is {_status}");
        // MustUpdate is stored but never published.
        if (_status == AuthStatus.MustUpdate)
        {
            return;
        }

        // The message is sent when the caller forces it or when the status differs from the
        // previous one.
        if (!valueChangeCheck || (previousStatus != _status))
        {
            _messenger.Publish(new AuthStatusChangedMessage(this, _status, previousStatus, navigateToWelcome,
                onAppForeground));
        }
    }

    private async Task SaveAccountDataToStorage()
    {
        if (CurrentUser == null)
        {
            // With no user, the stored account is removed, so the next start finds none.
            SecureStorage.Remove("account");
            return;
        }

        await SecureStorage.SetAsync("account",
            JsonSerializer.Serialize(CurrentUser));
    }
}
