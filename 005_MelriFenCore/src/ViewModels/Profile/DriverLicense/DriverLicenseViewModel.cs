using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.Utils;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Profile.DriverLicense;

/// <summary>
/// Represents the ViewModel for managing driver license information.
/// </summary>
public class DriverLicenseViewModel : BaseViewModel<bool>
{
    private readonly IDriverLicenseService _driverLicenseService;
    private readonly IUserProfileService _userProfileService;
    private readonly IValdalorProviderService _valdalorProviderService;
    private readonly IPushNotificationService _pushNotificationService;
    private bool _isLoading;
    private DateTime? _expirationDate;
    private DriverLicenseStatus? _status;
    private MvxSubscriptionToken _profileDataChangedToken;

    /// <summary>
    /// Initializes a new instance of the <see cref="DriverLicenseViewModel"/> class.
    /// </summary>
    /// <param name="driverLicenseService">The driver license service.</param>
    /// <param name="userProfileService">The user profile service.</param>
    /// <param name="valdalorProviderService">The Valdalor provider service.</param>
    /// <param name="pushNotificationService">The push notification service.</param>
    public DriverLicenseViewModel(IDriverLicenseService driverLicenseService, IUserProfileService userProfileService, IValdalorProviderService valdalorProviderService, IPushNotificationService pushNotificationService)
    {
        _driverLicenseService = driverLicenseService;
        _userProfileService = userProfileService;
        _valdalorProviderService = valdalorProviderService;
        _pushNotificationService = pushNotificationService;

        AddLicenseCommand = new AsyncCommand(AddLicenseCommandBehaviour);
    }

    /// <summary>
    /// Gets or sets the command to add driver's license.
    /// </summary>
    public AsyncCommand AddLicenseCommand { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to start Valdalor check.
    /// </summary>
    public bool StartValdalorCheck { get; set; }

    /// <summary>
    /// Gets or sets the status of the driver license.
    /// </summary>
    public DriverLicenseStatus? Status
    {
        get => _status;
        set
        {
            // When the screen opens to start a verification, every incoming status is dropped, so
            // the initial title, description and image stay up.
            if (StartValdalorCheck)
            {
                value = null;
            }

            SetProperty(ref _status, value);
            // The status texts and image are computed from _status, so they need to be refreshed
            // here each time it changes.
            RaisePropertyChanged(nameof(StatusTitle));
            RaisePropertyChanged(nameof(StatusDescription));
            RaisePropertyChanged(nameof(StatusImage));
        }
    }

    /// <summary>
    /// Gets the title of the driver license status.
    /// </summary>
    public string StatusTitle => GetStatusTitle();

    /// <summary>
    /// Gets the description of the driver license status.
    /// </summary>
    public string StatusDescription => GetStatusDescription();

    /// <summary>
    /// Gets the image associated with the driver license status.
    /// </summary>
    public string StatusImage => GetStatusImage();

    /// <summary>
    /// Gets a value indicating whether the user can add their driver's license.
    /// </summary>
    public bool IsAdd => _userProfileService.ProfileData.AllowToAddDriversLicense &&
                         Status != DriverLicenseStatus.Verified &&
                         Status != DriverLicenseStatus.Checking;

    /// <summary>
    /// Gets or sets a value indicating whether the view is loading.
    /// </summary>
    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            SetProperty(ref _isLoading, value);
            // IsAdd reads Status, which changes along with loading, so it is refreshed here as
            // well; Status itself does not raise IsAdd.
            RaisePropertyChanged(nameof(IsAdd));
            RaisePropertyChanged(nameof(IsNotAdd));
            RaisePropertyChanged(nameof(IsNotLoading));
        }
    }

    /// <summary>
    /// Gets a value indicating whether the view is not loading.
    /// </summary>
    public bool IsNotLoading => !IsLoading;

    /// <summary>
    /// Gets a value indicating whether the user cannot add a driver's license.
    /// </summary>
    public bool IsNotAdd => !IsAdd;

    public override void ViewAppearing()
    {
        // Tells the push handler that this screen is showing; on disappearing it is reset to None.
        CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.DriversLicense));
        // ViewAppeared is called instead of base.ViewAppearing.
        ViewAppeared();
    }

    public override void ViewDisappearing()
    {
        CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.None));
        base.ViewDisappearing();
    }

    /// <summary>
    /// Prepares the ViewModel with the specified parameter.
    /// </summary>
    /// <param name="startValdalorCheck">true to start Valdalor check, false otherwise.</param>
    public override void Prepare(bool startValdalorCheck)
    {
        StartValdalorCheck = startValdalorCheck;
    }

    public override Task Initialize()
    {
        // Not awaited, so subscribing and initializing the base go ahead while the network notice
        // may still be showing.
        InitializeData();
        // The strong reference keeps the subscription alive until ViewDestroy removes it.
        _profileDataChangedToken = CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated, MvxReference.Strong);
        return base.Initialize();
    }

    /// <summary>
    /// Gets the title of the driver license status.
    /// </summary>
    /// <returns>The title of the driver license status.</returns>
    private string GetStatusTitle()
    {
        return _status switch
        {
            null or DriverLicenseStatus.Initial or DriverLicenseStatus.None => "DriverLicenseViewModel.InitialTitle".GetTranslated(),

            DriverLicenseStatus.Checking => "DriverLicenseViewModel.CheckingTitle".GetTranslated(),

            DriverLicenseStatus.Verified => string.Format("DriverLicenseViewModel.Finished".GetTranslated(), _expirationDate.GetValueOrDefault().MakeShortFormat()),

            _ => "DriverLicenseViewModel.FailedTitle".GetTranslated()
        };
    }

    /// <summary>
    /// Gets the description of the driver license status.
    /// </summary>
    /// <returns>The description of the driver license status.</returns>
    private string GetStatusDescription()
    {
        return _status switch
        {
            null or DriverLicenseStatus.Initial or
                DriverLicenseStatus.None => "DriverLicenseViewModel.InitialDescription".GetTranslated(),

            DriverLicenseStatus.Checking => "DriverLicenseViewModel.CheckingDescription".GetTranslated(),

            DriverLicenseStatus.Verified => string.Empty,

            DriverLicenseStatus.UnsupportedDocument or DriverLicenseStatus.PoorImageQuality or DriverLicenseStatus.InvalidDocumentType => "DriverLicenseViewModel.FailedInternally".GetTranslated(),

            _ => $"DriverLicenseViewModel.{_status}".GetTranslated()
        };
    }

    /// <summary>
    /// Gets the image associated with the driver license status.
    /// </summary>
    /// <returns>The image associated with the driver license status.</returns>
    private string GetStatusImage()
    {
        return _status switch
        {
            null or DriverLicenseStatus.Initial or DriverLicenseStatus.None => "img_adddrivinglicense",

            DriverLicenseStatus.Checking => "img_adddrivinglicense_verifying",

            DriverLicenseStatus.Verified => "img_adddrivinglicense_finished",

            _ => "img_adddrivinglicense_rejected"
        };
    }

    /// <summary>
    /// Handles the profile data updated message.
    /// </summary>
    /// <param name="message">The profile data updated message.</param>
    private void OnProfileDataUpdated(ProfileDataUpdatedMessage message)
    {
        // On a message with no parameter, IsLoading is left true.
        IsLoading = true;

        if (message?.Parameter == null)
        {
            return;
        }

        // The expiry date is set before Status, because setting Status refreshes the title, which
        // reads the date.
        _expirationDate = message.Parameter?.DriverLicenseValidUntil;

        Status = message.Parameter?.DriversLicenseStatus;
        IsLoading = false;
    }

    /// <summary>
    /// Handles the destruction of the view.
    /// </summary>
    /// <param name="viewFinishing">true if the view is finishing; false otherwise.</param>
    public override void ViewDestroy(bool viewFinishing = true)
    {
        if (_profileDataChangedToken is not null)
        {
            CommonService.Messenger.Unsubscribe<ProfileDataUpdatedMessage>(_profileDataChangedToken);
        }
        base.ViewDestroy(viewFinishing);
    }

    /// <summary>
    /// Initializes the data for the view model.
    /// </summary>
    private async Task InitializeData()
    {
        if (NetworkService.IsNetworkAvailable == false)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
        }
        // Cached profile data is used even when there is no network, after the notice has been
        // shown.
        _expirationDate = _userProfileService.ProfileData.DriverLicenseValidUntil;

        Status = _userProfileService.ProfileData.DriversLicenseStatus;
    }

    /// <summary>
    /// Executes the behavior when the add license command is invoked.
    /// </summary>
    private async Task AddLicenseCommandBehaviour()
    {
        try
        {
            switch (Status)
            {
                // Only failure statuses go to manual licence-number entry; null, None, Initial,
                // Checking and Verified go on to the verification flow below.
                case not null when
                    Status != DriverLicenseStatus.None &&
                    Status != DriverLicenseStatus.Initial &&
                    Status != DriverLicenseStatus.Checking &&
                    Status != DriverLicenseStatus.Verified:

                    {
                        await Navigation.Navigate<VerifyDriverLicense.VerifyDriverLicenseNumberViewModel>();
                        return;
                    }
            }

            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
                return;
            }

            // Push registration is done before the camera prompt, on every attempt.
            await _pushNotificationService.RegisterForPushNotifications();

            // The camera permission is needed before the provider starts; when it is refused, an
            // alert offers to open the app settings.
            if (await PermissionsHelper.CheckAndRequestCameraPermission())
            {
                await StartDriversLicenseProcess();
                return;
            }

            AsyncCommand openSettingsCommand = new(() =>
            {
                AppInfo.Current.ShowSettingsUI();
                return Task.CompletedTask;
            });

            List<Models.PopoverButtonConfig> buttons = new()
            {
                new("AddDriverLicenseViewModel.Ok".GetTranslated(), PopoverButtonActionType.Primary),
                new("AddDriverLicenseViewModel.Settings".GetTranslated().GetTranslated(), PopoverButtonActionType.Secondary, openSettingsCommand)
            };

            await CommonService.NotificationService.AlertAsync("DriverLicenseViewModel.CameraPermissionError".GetTranslated(), string.Empty, buttons);
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message, $"{nameof(DriverLicenseViewModel)}.{nameof(AddLicenseCommandBehaviour)}");
        }
    }

    /// <summary>
    /// Starts the driver's license verification process.
    /// </summary>
    private async Task StartDriversLicenseProcess()
    {
        EventTracker.IdentityStarted();

        // The provider only starts with a token from the backend; if the request fails, the error
        // is shown and nothing is subscribed.
        ApiResponse<string> response = await _driverLicenseService.GetValdalorToken();

        if (response.Success)
        {
            // The handler is attached before starting, so a completion is not missed; it detaches
            // itself when called, which stops it firing twice on a later attempt.
            _valdalorProviderService.Completed += ValdalorProviderServiceCompleted;
            _valdalorProviderService.StartProcess(response.Result);
            return;
        }

        await CommonService.NotificationService.ErrorAsync(response);
    }

    /// <summary>
    /// Handles the completion of the Valdalor provider service.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event arguments.</param>
    private async void ValdalorProviderServiceCompleted(object sender, EventArgs e)
    {
        try
        {
            IsLoading = true;
            _valdalorProviderService.Completed -= ValdalorProviderServiceCompleted;
            await _driverLicenseService.ValdalorCompleted();
            // Published on the main thread because the provider may raise Completed on another
            // thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                CommonService.Messenger.Publish(new DriverLicenseAddedMessage(this));
            });
            // After success the screens are closed back to the root, not just this one.
            CloseBehaviour = CloseBehaviourEnum.StackUntilRoot;
            BackCommandBehaviour();
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
        }
    }
}
