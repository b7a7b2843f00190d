/*
 * Shows the user's identity-check state as a title, description and image, and offers a command to
 * start the check. Initialize takes the starting Status from the profile service. It subscribes to
 * profile-update messages that replace Status until ViewDestroy removes the subscription. The
 * Status and IsLoading setters re-raise the properties derived from them so bindings refresh.
 * Appearing and disappearing publish view-type messages that announce whether this screen is
 * showing.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.UserAccount
{
    public class IdentityVerificationViewModel : BaseViewModel
    {
        private readonly IDriverLicenseService _driverLicenseService;
        private readonly IUserProfileService _userProfileService;
        private bool _isLoading;
        private IdentityCheckStatus? _status;
        /// <summary>
        /// Kept so ViewDestroy can remove the strong-reference subscription created in Initialize.
        /// </summary>
        private MvxSubscriptionToken _profileDataChangedToken;

        public IdentityVerificationViewModel(IDriverLicenseService driverLicenseService,
          IUserProfileService userProfileService)
        {
            _driverLicenseService = driverLicenseService;
            _userProfileService = userProfileService;
            StartIdentityVerificationCommand = new AsyncCommand(StartIdentityVerificationCommandBehaviour);
        }

        /// <summary>
        /// Announces that the identity-verification screen is open. ViewDisappearing publishes None
        /// to clear that announcement.
        /// </summary>
        public override void ViewAppearing()
        {
            CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.IdentityVerification));
            base.ViewAppeared();
        }

        public override void ViewDisappearing()
        {
            CommonService.Messenger.Publish(new ViewTypePushHandlerMessage(this, ViewTypeOpened.None));
            base.ViewDisappearing();
        }

        public AsyncCommand StartIdentityVerificationCommand { get; set; }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        /// <summary>
        /// StatusTitle, StatusDescription and StatusImage are computed from _status, so each change
        /// re-raises all three.
        /// </summary>
        public IdentityCheckStatus? Status
        {
            get => _status;
            set
            {
                SetProperty(ref _status, value);
                RaisePropertyChanged(() => StatusTitle);
                RaisePropertyChanged(() => StatusDescription);
                RaisePropertyChanged(() => StatusImage);
            }
        }

        public string StatusTitle => GetStatusTitle();

        public string StatusDescription => GetStatusDescription();

        public string StatusImage => GetStatusImage();

        /// <summary>
        /// Reads AllowToAddDriversLicense from the profile on every access. When that flag is set,
        /// the result is true for null, Failed and any status except Checking and Finished.
        /// </summary>
        public bool IsAdd
        {
            get
            {
                if (!_userProfileService.ProfileData.AllowToAddDriversLicense)
                {
                    return false;
                }

                return Status != IdentityCheckStatus.Checking && Status != IdentityCheckStatus.Finished;
            }
        }

        /// <summary>
        /// IsAdd and IsNotAdd are raised here because the profile-update handler sets IsLoading,
        /// which gives bindings a chance to re-read the profile-based flag.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                SetProperty(ref _isLoading, value);
                RaisePropertyChanged(() => IsAdd);
                RaisePropertyChanged(() => IsNotAdd);
                RaisePropertyChanged(() => IsNotLoading);
            }
        }

        public bool IsNotLoading => !IsLoading;

        public bool IsNotAdd => !IsAdd;

        /// <summary>
        /// InitializeData is started without being awaited, so Initialize can finish while a
        /// no-network notice is still pending. The subscription is made immediately afterwards.
        /// </summary>
        public override Task Initialize()
        {
            _ = InitializeData();

            _profileDataChangedToken = CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated, MvxReference.Strong);

            return base.Initialize();
        }

        /// <summary>
        /// Null and the enum's default value share the initial texts. Any status not listed here
        /// gets the failed title.
        /// </summary>
        private string GetStatusTitle()
        {
            return _status switch
            {
                null or default(IdentityCheckStatus) => "IdentityVerificationViewModel.InitialTitle".GetTranslated(),
                IdentityCheckStatus.Checking => "IdentityVerificationViewModel.CheckingTitle".GetTranslated(),
                IdentityCheckStatus.Finished => "IdentityVerificationViewModel.Finished".GetTranslated(),
                _ => "IdentityVerificationViewModel.FailedTitle".GetTranslated()
            };
        }

        /// <summary>
        /// Finished has an empty description. Statuses not listed build their key from the enum
        /// name, so a value named X looks up "IdentityVerificationViewModel.X".
        /// </summary>
        private string GetStatusDescription()
        {
            return _status switch
            {
                null or default(IdentityCheckStatus) => "IdentityVerificationViewModel.InitialDescription".GetTranslated(),
                IdentityCheckStatus.Checking => "IdentityVerificationViewModel.CheckingDescription".GetTranslated(),
                IdentityCheckStatus.Finished => string.Empty,
                IdentityCheckStatus.Failed => "IdentityVerificationViewModel.Failed".GetTranslated(),
                _ => $"IdentityVerificationViewModel.{_status}".GetTranslated(),
            };
        }

        private string GetStatusImage()
        {
            return _status switch
            {
                null or default(IdentityCheckStatus) => "img_adddrivinglicense",
                IdentityCheckStatus.Checking => "img_adddrivinglicense_verifying",
                IdentityCheckStatus.Finished => "img_adddrivinglicense_finished",
                _ => "img_adddrivinglicense_rejected"
            };
        }

        /// <summary>
        /// When the message or its Parameter is null, the handler returns after setting IsLoading
        /// to true, and Status is left unchanged.
        /// </summary>
        private void OnProfileDataUpdated(ProfileDataUpdatedMessage message)
        {
            IsLoading = true;

            if (message?.Parameter == null)
            {
                return;
            }

            Status = message.Parameter?.IdentityCheckStatus;

            IsLoading = false;
        }

        /// <summary>
        /// The token is null if Initialize never ran, and then there is nothing to unsubscribe.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (_profileDataChangedToken != null)
            {
                CommonService.Messenger.Unsubscribe<ProfileDataUpdatedMessage>(_profileDataChangedToken);
            }

            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// The no-network notice is informational only. Status is still read from the profile
        /// service's current ProfileData once the notice has been awaited.
        /// </summary>
        private async Task InitializeData()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            }

            Status = _userProfileService.ProfileData.IdentityCheckStatus;
        }

        /// <summary>
        /// Failures are only logged. The user sees no error, and Status does not change here.
        /// </summary>
        private async Task StartIdentityVerificationCommandBehaviour()
        {
            try
            {
                await _driverLicenseService.StartIdentityCheckProcess();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
