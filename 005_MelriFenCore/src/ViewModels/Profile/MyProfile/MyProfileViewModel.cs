/*
 * Loads the base profile and builds from it a fixed list of five rows: name, e-mail, phone,
 * address and sign-out. Each row's command opens its editor or signs out. Two messenger
 * subscriptions made in Initialize keep the screen current: profile data updates rebuild the list,
 * and photo updates re-raise the photo path. Both tokens are disposed in ViewDestroy. The photo
 * path is read from PhotoHelper, using the current user's name, on every get. The upload command
 * re-raises it after the helper finishes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile.PhoneNumber;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Profile.MyProfile
{
    /// <summary>
    /// The user's own data: name, e-mail, phone and address, each opening its edit screen, the
    /// profile photo and the sign-out row. The list is rebuilt whenever the profile changes.
    /// </summary>
    public class MyProfileViewModel : BaseViewModel
    {
        private readonly IUserProfileService _userProfileService;
        /// <summary>
        /// Starts as an empty list, not null, so the view can bind before the first load finishes.
        /// </summary>
        private List<MyProfileItemViewModel> _myData = new List<MyProfileItemViewModel>();
        private bool _isLoading;
        /// <summary>
        /// Disposing these tokens ends the subscriptions, which ViewDestroy does.
        /// </summary>
        private MvxSubscriptionToken _profileDataUpdatedToken;
        private MvxSubscriptionToken _profilePhotoUpdatedToken;

        public MyProfileViewModel(IUserProfileService userProfileService)
        {
            _userProfileService = userProfileService;
            UploadPhotoCommand = new AsyncCommand(UploadPhotoCommandBehaviour);
        }

        public List<MyProfileItemViewModel> MyData
        {
            get => _myData;
            private set => SetProperty(ref _myData, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>
        /// When PhotoHelper returns null, the literal "user" is used instead.
        /// </summary>
        public string ProfilePhotoPath => PhotoHelper.GetProfilePhotoPath(CommonService.AuthorizeService.CurrentUser?.Username) ?? "user";

        public AsyncCommand UploadPhotoCommand { get; }

        public override async Task Initialize()
        {
            // Signing out clears the profile (null): there is nothing to load then.
            _profileDataUpdatedToken = CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(m =>
            {
                if (m.Parameter != null)
                {
                    // The messenger callback cannot await, so this fire-and-forget wrapper returns
                    // before the reload finishes.
                    LoadProfile();
                }
            });
            _profilePhotoUpdatedToken = CommonService.Messenger.Subscribe<ProfilePhotoUpdatedMessage>(_ => RaisePropertyChanged(nameof(ProfilePhotoPath)));
            // Subscriptions are made before the first load, so an update published while that load
            // runs still triggers a rebuild.
            await base.Initialize();
            await LoadProfileAsync();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            _profileDataUpdatedToken?.Dispose();
            _profilePhotoUpdatedToken?.Dispose();
            base.ViewDestroy(viewFinishing);
        }

        private async void LoadProfile()
        {
            await LoadProfileAsync();
        }

        private async Task LoadProfileAsync()
        {
            IsLoading = true;
            try
            {
                var response = await _userProfileService.GetBase();
                // A successful response that carries no profile is treated as an error too. In
                // both cases the old rows stay.
                if (!response.Success || response.Result == null)
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                    return;
                }

                // The list is replaced as a whole, so the view gets a single property change
                // rather than one event per row.
                MyData = BuildItems(response.Result);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private List<MyProfileItemViewModel> BuildItems(BaseProfileDataDto profile)
        {
            var items = new List<MyProfileItemViewModel>
            {
                new MyProfileItemViewModel($"{profile.UserName} {profile.UserLastName}".Trim(), MyProfileItemTypeEnum.General, arrowVisible: false)
                {
                    Title = "MyProfileViewModel.Name".GetTranslated(),
                    IsFirstInSection = true
                },
                new MyProfileItemViewModel(profile.UserEmail, MyProfileItemTypeEnum.General,
                    new MvxAsyncCommand(() => Navigation.Navigate<ChangeEmailViewModel, ChangeEmailViewModel.NavParameter>(
                        new ChangeEmailViewModel.NavParameter { Email = profile.UserEmail })))
                {
                    Title = "MyProfileViewModel.Email".GetTranslated(),
                    Placeholder = "MyProfileViewModel.EmailPlaceholder".GetTranslated(),
                    AttentionBadgeVisible = !profile.EmailConfirmed
                },
                new MyProfileItemViewModel(profile.PhoneNumber, MyProfileItemTypeEnum.General,
                    new MvxAsyncCommand(() => Navigation.Navigate<ChangePhoneNumberViewModel, string>(profile.PhoneNumber)))
                {
                    Title = "MyProfileViewModel.Phone".GetTranslated()
                },
                new MyProfileItemViewModel(profile.StreetAddress, MyProfileItemTypeEnum.General,
                    new MvxAsyncCommand(() => Navigation.Navigate<AddAddressViewModel>()))
                {
                    Title = "MyProfileViewModel.Address".GetTranslated(),
                    Placeholder = "MyProfileViewModel.AddressPlaceholder".GetTranslated()
                },
                new MyProfileItemViewModel("MyProfileViewModel.Logout".GetTranslated(), MyProfileItemTypeEnum.Logout,
                    new MvxAsyncCommand(() => CommonService.AuthorizeService.LogoutAsync()), arrowVisible: false)
                {
                    IsFirstInSection = true
                }
            };

            return items;
        }

        private async Task UploadPhotoCommandBehaviour()
        {
            await PhotoHelper.UpdateProfilePhoto(CommonService.AuthorizeService.CurrentUser?.Username);
            // The path is re-read only after the helper's update has finished, so the view picks
            // up the new photo.
            await RaisePropertyChanged(nameof(ProfilePhotoPath));
        }
    }
}
