/*
 * Holds the signed-in user's profile data and keeps it fresh by refetching it from the profile API
 * on messenger events, periodic timer ticks, network changes and profile-changing calls. Every
 * refresh goes through UpdateProfileDataAction, which is serialized by a one-slot semaphore. It
 * skips the fetch unless the network is up and the user is logged in with a passcode. On success
 * it stores the data, publishes ProfileDataUpdatedMessage and saves the data to storage.
 * Initialize must be called to start the subscriptions and the first refresh, and
 * WaitWhileProfileDataUpdateFinishes lets callers wait for pending refreshes. The other methods
 * pass straight through to the user and profile APIs.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace MelriFen.Core.Services.Business;

public class UserProfileService : IUserProfileService
{
    readonly ICommonService _commonService;
    readonly IUserProfileApi _userProfileApi;
    readonly IUserApi _userApi;
    readonly IDevice _device;
    readonly INetworkService _networkService;
    ProfileDataDto _profileData;
    MvxSubscriptionToken _onTimerTickToken;
    /// <summary>
    /// The capacity is 1, so only one refresh runs at a time and later callers queue in WaitAsync.
    /// </summary>
    readonly SemaphoreSlim _semaphore;
    /// <summary>
    /// Counts the refreshes that are queued on the semaphore or running inside it.
    /// WaitWhileProfileDataUpdateFinishes polls this count.
    /// </summary>
    int _semaphoreWaitingOrRunningCount = 0;
    /// <summary>
    /// Set once the first refresh ends, even a refresh that skipped the fetch, so waiters are not
    /// held forever when the device is offline or the user is logged out.
    /// </summary>
    bool _isInitialProfileDataUpdated = false;

    public UserProfileService(ICommonService commonService, IUserProfileApi userProfileApi, IUserApi userApi, IDevice device, INetworkService networkService)
    {
        _commonService = commonService;
        _userProfileApi = userProfileApi;
        _userApi = userApi;
        _device = device;
        _networkService = networkService;
        _semaphore = new SemaphoreSlim(1);
    }

    public ProfileDataDto ProfileData
    {
        get { return _profileData; }
        // Setting the profile data also applies its LogUser value, when present, as the global
        // logger level. Null data leaves the level unchanged.
        private set
        {
            _profileData = value;
            if (_profileData != null)
            {
                if (_profileData.LogUser.HasValue)
                {
                    Logger.LoggerLevel = (LoggerLevel)_profileData.LogUser.Value;
                }
            }
        }
    }

    public void Initialize()
    {
        IMvxMessenger m = _commonService.Messenger;
        // The stored timer token doubles as an already-initialized flag, so repeated calls add no
        // duplicate subscriptions and start no extra refreshes.
        if (_onTimerTickToken == null)
        {
            _onTimerTickToken = m.Subscribe<TimerTickMessage>(OnTimerTick);
            m.Subscribe<TripCompletedMessage>(UpdateProfileData);
            m.Subscribe<DiscountAddedMessage>(UpdateProfileData);
            m.Subscribe<CountryChangedMessage>(UpdateProfileData);
            m.Subscribe<LanguageChangedMessage>(UpdateProfileData);
            m.Subscribe<HomeAddressAddedMessage>(UpdateProfileData);
            m.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged);
            m.Subscribe<DriverLicenseAddedMessage>(UpdateProfileData);
            m.Subscribe<UnlockRequestErrorMessageReceived>(UpdateProfileData);
            m.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted);
            m.Subscribe<AgreementsFlowFinishedMessage>(OnAgreementsFlowFinish);
            m.Subscribe<NetworkStatusChangedMessage>(ConnectivityChanged);
            // Starts the first refresh without awaiting it. Callers that need the data can use
            // WaitWhileProfileDataUpdateFinishes.
            UpdateProfileDataAction();
        }
    }

    public async Task<ApiResponse<List<AgreementDto>>> GetAgreements()
    {
        return await _userProfileApi.GetAgreements();
    }

    public async Task<ApiResponse<List<AgreementDto>>> GetPublicAgreements()
    {
        return await _userProfileApi.GetPublicAgreements();
    }

    public async Task<ApiResponse> UpdateProfileData(UserProfileDto userProfile)
    {
        var response = await _userProfileApi.UpdateProfileData(userProfile);
        // The refresh is started but not awaited, so the update response is returned before the
        // new profile data arrives.
        UpdateProfileDataAction();
        return response;
    }

    public async Task<ApiResponse> AcceptAgreementAsync()
    {
        var acceptAgreementDto = new AcceptAgreementDto
        {
            DeviceId = _device.GetDeviceId()
        };

        var acceptAgreementResponse = await _userProfileApi.AcceptAgreement(acceptAgreementDto);
        // Unlike UpdateProfileData, this awaits the refresh, so ProfileData reflects the
        // acceptance when the method returns, provided the fetch succeeded.
        await UpdateProfileDataAction();
        return acceptAgreementResponse;
    }

    public async Task<ProfileDataDto> RequestUserProfileDataUpdate()
    {
        await UpdateProfileDataAction();
        // If the refresh was skipped or failed, this returns the previous value, which may be
        // null.
        return ProfileData;
    }

    public async Task<ApiResponse<BaseProfileDataDto>> GetBase()
    {
        return await _userProfileApi.GetBase();
    }

    public async Task<ApiResponse<AddressProfileDataDto>> GetAddress()
    {
        return await _userProfileApi.GetAddress();
    }

    public async Task<ApiResponse> UpdateAddress(AddressProfileDataDto data)
    {
        return await _userProfileApi.UpdateAddress(data);
    }

    public async Task<ApiResponse> ResendEmailConfirmation()
    {
        return await _userProfileApi.ResendEmailConfirmation();
    }

    public async Task<ApiResponse> ChangeEmail(string email)
    {
        return await _userApi.ChangeEmail(email);
    }

    public async Task<ApiResponse> RequestToBeDeleted()
    {
        var requestDeleteResponse = await _userProfileApi.RequestToBeDeleted();
        await UpdateProfileDataAction();
        return requestDeleteResponse;
    }

    public async Task<ApiResponse> UpdateCommunicationLanguage(UserCommunicationLanguageDto userCommunicationLanguageDto)
    {
        return await _userProfileApi.UpdateCommunicationLanguage(userCommunicationLanguageDto);
    }

    public async Task WaitWhileProfileDataUpdateFinishes()
    {
        // Polls every 50 ms until no refresh is queued or running and at least one refresh has
        // finished. There is no timeout.
        while (_semaphoreWaitingOrRunningCount > 0 || !_isInitialProfileDataUpdated)
        {
            await Task.Delay(50);
        }
    }

    void OnAgreementsFlowFinish(AgreementsFlowFinishedMessage message)
    {
        if (_profileData == null)
        {
            return;
        }

        if (message.Parameter == AgreementsFlowSource.None)
        {
            return;
        }
        // The marketing preferences screen is offered only when the user has declined all three
        // advertising channels and the flow came from one of the three listed sources.
        if (!_profileData.AcceptsAdvertisingEmail && !_profileData.AcceptsAdvertisingPush && !_profileData.AcceptsAdvertisingSms)
        {
            if (message.Parameter == AgreementsFlowSource.CountryChangeWithAgreement || message.Parameter == AgreementsFlowSource.CountryChangeNoAgreement || message.Parameter == AgreementsFlowSource.AfterPasscodeWithAgreement)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // The wait before navigating depends on the platform: 1400 ms on iOS and 500
                    // ms elsewhere.
                    await Task.Delay(DeviceInfo.Platform == DevicePlatform.iOS ? 1400 : 500);
                    await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<MarketingPreferencesViewModel, MarketingPreferencesViewModel.NavParameter>(new MarketingPreferencesViewModel.NavParameter(false, true));
                });
            }
        }
    }

    void OnTimerTick(TimerTickMessage message)
    {
        var state = message.Parameter;
        // we want to update only after app start init is finished
        if (!state.IsAppStartFinished)
        {
            return;
        }
        // A refresh fires only on nonzero counters that are multiples of 60. For example, 60 and
        // 120 trigger a refresh, while 0 and 59 do not.
        if (state.Counter == 0)
        {
            return;
        }
        if (state.Counter % 60 != 0)
        {
            return;
        }
        UpdateProfileDataAction();
    }

    void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
    {
        // Runs the refresh on the thread pool and discards the task, so the message handler
        // returns at once.
        var _ = Task.Run(UpdateProfileDataAction);
    }

    void ConnectivityChanged(NetworkStatusChangedMessage message)
    {
        UpdateProfileDataAction();
    }

    void UpdateProfileData(object obj)
    {
        UpdateProfileDataAction();
    }

    void OnAuthStatusChanged(AuthStatusChangedMessage obj)
    {
        // Only logout is handled and other statuses are ignored. Subscribers then receive a
        // ProfileDataUpdatedMessage carrying null.
        if (obj.Parameter != AuthStatus.LoggedOut)
        {
            return;
        }

        ProfileData = null;
        _commonService.Messenger.Publish(new ProfileDataUpdatedMessage(this, ProfileData));
    }

    async Task UpdateProfileDataAction()
    {
        try
        {
            // Incremented before waiting, so WaitWhileProfileDataUpdateFinishes counts queued
            // callers as well as the running one.
            _semaphoreWaitingOrRunningCount++;
            await _semaphore.WaitAsync();
            // Both checks run inside the try, so the early returns still pass through finally,
            // which releases the semaphore and marks the initial update done.
            if (!_networkService.IsNetworkAvailable)
            {
                return;
            }
            if (_commonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                return;
            }
            var result = await _userProfileApi.GetProfileData();
            if (result.Success)
            {
                // ProfileData is set before the message is published, so handlers that read the
                // property see the new value. Storage is written afterwards.
                ProfileData = result.Result;
                _commonService.Messenger.Publish(new ProfileDataUpdatedMessage(this, ProfileData));
                await _commonService.AuthorizeService.UpdateProfileDataToStorage(ProfileData);
            }
            else
            {
                // On failure the previous ProfileData is kept and only the message is logged.
                Logger.Error(result.Message);
            }
        }
        finally
        {
            _semaphore.Release();
            _semaphoreWaitingOrRunningCount--;

            if (!_isInitialProfileDataUpdated)
            {
                _isInitialProfileDataUpdated = true;
            }
        }
    }

    /// <summary>
    /// Like the other pass-throughs, this does no network or login check.
    /// </summary>
    public Task<ApiResponse<AvailableDlMethodsByCountryCodeDto>> GetAvailableDlMethodsByCountryCode(string driverLicenseNumber, string countryCode)
    {
        return _userProfileApi.GetAvailableDlMethodsByCountryCode(driverLicenseNumber, countryCode);
    }

    public Task<ApiResponse> ConfirmActivationStoryOpened()
    {
        return _userProfileApi.ConfirmActivationStoryOpened();
    }
}
