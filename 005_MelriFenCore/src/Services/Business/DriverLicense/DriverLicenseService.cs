/*
 * Runs the driver-licence identity and face checks and supplies the Valdalor token. Each public
 * method first checks network availability; when offline it returns or shows a translated
 * no-network message instead of calling the API. Both check flows also need camera permission.
 * They then ask the API to start the check, pass the result to the Valdalor provider, and
 * subscribe a one-shot Completed handler. That handler reports the finish to the API and refreshes
 * the user profile. Any API failure at the start is shown through the notification service.
 */
namespace MelriFen.Core.Services.Business.DriverLicense;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Interfaces;
using Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Utils;
using Microsoft.Maui.ApplicationModel;

public class DriverLicenseService : IDriverLicenseService
{
    private readonly INotificationService _notificationService;
    private readonly IUserProfileService _userProfileService;
    private readonly IValdalorProviderService _valdalorProviderService;
    private readonly IEventTracker _eventTracker;
    private readonly IDriverLicenseApi _driverLicenseApi;
    private readonly INetworkService _networkService;

    public DriverLicenseService(INotificationService notificationService, IUserProfileService userProfileService,
        IValdalorProviderService valdalorProviderService, IEventTracker eventTracker, IDriverLicenseApi driverLicenseApi,
        INetworkService networkService)
    {
        _notificationService = notificationService;
        _userProfileService = userProfileService;
        _valdalorProviderService = valdalorProviderService;
        _eventTracker = eventTracker;
        _driverLicenseApi = driverLicenseApi;
        _networkService = networkService;
    }

    public async Task<ApiResponse<string>> GetValdalorToken()
    {
        if(!_networkService.IsNetworkAvailable)
        {
            // Callers receive a response that carries only the translated message, in place of an
            // API result.
            return new ApiResponse<string> { Message = "noNetworkMessage".GetTranslated() };
        }

        return await _driverLicenseApi.GetValdalorToken();
    }

    public async Task<ApiResponse> ValdalorCompleted()
    {
        if(!_networkService.IsNetworkAvailable)
        {
            return new ApiResponse { Message = "noNetworkMessage".GetTranslated() };
        }

        return await _driverLicenseApi.CheckLicence();
    }

    public async Task StartIdentityCheckProcess()
    {
        if(!_networkService.IsNetworkAvailable)
        {
            await _notificationService.ErrorAsync(new ApiResponse<string> { Message = "noNetworkMessage".GetTranslated() }, nameof(StartIdentityCheckProcess));
            return;
        }

        // When permission is missing, CheckForCameraPermission has already shown its alert, so
        // this method stops before tracking the event or calling the API.
        var isPermissionCompleted = await CheckForCameraPermission();

        if (!isPermissionCompleted)
        {
            return;
        }

        _eventTracker.IdentityVerificationStarted();
        var apiResponse = await _driverLicenseApi.StartIdentityCheck();

        if (apiResponse.Success)
        {
            // The handler is attached before StartProcess, and it detaches itself when it runs, so
            // each started check leads to one completion call.
            _valdalorProviderService.Completed += IdentityCheckProcessCompleted;
            _valdalorProviderService.StartProcess(apiResponse.Result);
        }
        else
        {
            await _notificationService.ErrorAsync(apiResponse, nameof(StartIdentityCheckProcess));
        }
    }

    /// <summary>
    /// This handler is async void, so no exception can reach the caller. Everything is therefore
    /// caught and logged here.
    /// </summary>
    private async void IdentityCheckProcessCompleted(object sender, EventArgs e)
    {
        try
        {
            // The handler detaches first, so it stays one-shot even if the API calls below throw.
            _valdalorProviderService.Completed -= IdentityCheckProcessCompleted;

            // The check is marked pending on the server before the profile refresh, so the
            // refreshed data can show the new state.
            await _driverLicenseApi.SetIdentityCheckToPending();
            await _userProfileService.RequestUserProfileDataUpdate();
        }
        catch (Exception exception)
        {
            Logger.Error(exception, nameof(IdentityCheckProcessCompleted));
        }
    }

    public async Task StartFaceCheckProcess()
    {
        if (!_networkService.IsNetworkAvailable)
        {
            await _notificationService.ErrorAsync(new ApiResponse<string> { Message = "noNetworkMessage".GetTranslated() }, nameof(StartFaceCheckProcess));
            return;
        }

        var isPermissionCompleted = await CheckForCameraPermission();

        if (!isPermissionCompleted)
        {
            return;
        }

        _eventTracker.FaceCheckStarted();
        var apiResponse = await _driverLicenseApi.StartFaceCheck();

        if (apiResponse.Success)
        {

            // This uses the same one-shot subscription pattern as the identity check, but with
            // FaceCheckCompleted as the handler.
            _valdalorProviderService.Completed += FaceCheckCompleted;
            _valdalorProviderService.StartProcess(apiResponse.Result);
        }
        else
        {
            await _notificationService.ErrorAsync(apiResponse, nameof(StartFaceCheckProcess));
        }
    }

    /// <summary>
    /// This follows the same pattern as IdentityCheckProcessCompleted, but tells the API that the
    /// face check is complete.
    /// </summary>
    private async void FaceCheckCompleted(object sender, EventArgs e)
    {
        try
        {
            _valdalorProviderService.Completed -= FaceCheckCompleted;

            await _driverLicenseApi.CompleteFaceCheck();
            await _userProfileService.RequestUserProfileDataUpdate();
        }
        catch (Exception exception)
        {
            Logger.Error(exception, nameof(FaceCheckCompleted));
        }
    }

    /// <summary>
    /// Returns true at once when the helper reports the camera permission as granted. Otherwise it
    /// shows an alert with an OK button and a settings button, and returns false once the alert has
    /// been awaited.
    /// </summary>
    private async Task<bool> CheckForCameraPermission()
    {
        var isCameraPermissionGranted = await PermissionsHelper.CheckAndRequestCameraPermission();

        if (isCameraPermissionGranted)
        {
            return true;
        }

        // Opens the app's page in the system settings, where the user can grant camera access by
        // hand.
        var goToSettingsCommand = new AsyncCommand(() =>
        {
            AppInfo.Current.ShowSettingsUI();
            return Task.CompletedTask;
        });

        var actions = new List<PopoverButtonConfig>
        {
            new("DriverLicenseService.CameraOk".GetTranslated(), Core.Enum.PopoverButtonActionType.Primary),
            new("DriverLicenseService.CameraSettings".GetTranslated(),
                Core.Enum.PopoverButtonActionType.Secondary, goToSettingsCommand)
        };

        var errorMessage = "DriverLicenseService.CameraPermissionError".GetTranslated();

        await _notificationService.AlertAsync(errorMessage, string.Empty, actions);

        return false;
    }
}
