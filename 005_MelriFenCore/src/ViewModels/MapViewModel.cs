/*
 * Drives the main map screen. It holds the selected asset, the trip destination, the walking and
 * driving routes, the filters, the zones and the account banners, and it pushes them into the map
 * controller. Most changes arrive as messenger messages subscribed in Initialize or as map
 * controller events. Handlers update properties that raise change notifications for the view, then
 * call SyncAssets or SyncZones to rebuild what the controller draws. Route fetches cancel any
 * earlier fetch of the same kind, so only the latest result is stored. Agreement checks after
 * passcode login and after a country change are serialized by a one-slot semaphore.
 */
using MelriFen.Api.Enum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.EvvaDor;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Distance;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Map;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.AgeRestriction;
using MelriFen.Core.ViewModels.Misc.SearchAddress;
using MelriFen.Core.ViewModels.Misc.SwitchCountry;
using MelriFen.Core.ViewModels.Profile.Discounts;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Core.ViewModels.Reservation;
using MelriFen.Core.ViewModels.UserAccount;
using GeoLibrary.Model;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels
{
    public class MapViewModel : BaseViewModel
    {
        /// <summary>
        /// Seconds the active-account info stays visible before the background task in
        /// ShowActiveAccountSnackbar hides it again.
        /// </summary>
        private const int ActiveAccountInfoAutoCloseInSec = 3;
        /// <summary>
        /// Icon names assigned to ActiveAccountIconName: the company one when the matched account
        /// has IsCompany set, the personal one otherwise.
        /// </summary>
        private const string ActiveAccountIconNameCompany = "ico_company_account";
        private const string ActiveAccountIconNamePersonal = "ico_personal_account";
        private readonly IUserProfileService _userProfileService;
        private readonly ICityService _cityService;
        private readonly IMainMapController _mainMapController;
        private readonly ICountryManager _countryManager;
        private readonly IRadarService _radarService;
        private readonly ILocationProvider _locationProvider;
        private readonly IUserService _userService;
        private readonly IDeepLinkProcessor _deepLinkProcessor;
        private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;
        private readonly IEvvaDorClient _evvaDorClient;
        private readonly IDistanceService _distanceService;
        private readonly IReservationService _reservationService;
        private readonly INearbyService _nearbyService;
        private readonly IStoryService _storyService;
        /// <summary>
        /// One-slot semaphore that lets only one OpenAgreements flow run at a time. It is released
        /// either inside OpenAgreements or in OnAgreementNavigationResultMessage once the
        /// agreements screen reports back.
        /// </summary>
        private readonly SemaphoreSlim _agreementsSemaphore;
        /// <summary>
        /// Starts true, so the loading bar shows until the first AssetsLoadedMessage arrives or
        /// OnAppSleep turns it off.
        /// </summary>
        private bool _isLoadingBarActive = true;
        private AssetItemViewModel _selectedAssetItem;
        /// <summary>
        /// Current country's zones from the last ZoneServiceZonesLoadedMessage, which SyncZones
        /// filters. It stays null until the first message, and in that case the controller receives
        /// null zones.
        /// </summary>
        private IEnumerable<ParkingZoneDto> _zones;
        private int _filteredAssetsCount;
        private bool _nearbyInitialized;
        /// <summary>
        /// Starts true so UserDiscountTextVisible stays false until the nearby drawer reports that
        /// it has assets.
        /// </summary>
        private bool _nearbyDrawerHasNoItems = true;
        private bool _isRadarDrawerOpen;
        /// <summary>
        /// Guards the clear-and-refill of AdditionalServicesIcons in UpdateAdditionalServicesIcons.
        /// </summary>
        private readonly object _additionalServicesLock = new object();
        private bool _showAccountStatusMessage;
        private string _accountStatusMessage = string.Empty;
        private string _errorMessageText;
        private NavigateOnFootRouteDto _onFootNavigationRoute;
        private MvxSubscriptionToken _currentReservationsUpdatedMessageToken;
        /// <summary>
        /// Source for the walking-route fetch in progress. It is replaced on every FetchOnFootRoute
        /// call and set to null once a fetch stores its result.
        /// </summary>
        private CancellationTokenSource _routeCancellationTokenSource;
        /// <summary>
        /// Service type of the asset SyncZones last handled, so the zones snack message appears
        /// only when the selected type changes.
        /// </summary>
        private ServiceType _selectedServiceType;
        private bool _isActiveAccountInfoVisible;
        /// <summary>
        /// User id for which ShowActiveAccountSnackbar last ran; a repeat call for the same id
        /// skips the snackbar.
        /// </summary>
        private string _loggedInUserId;
        private CancellationTokenSource _navigationByCarRouteCancellationTokenSource;
        private NavigateOnFootRouteDto _navigationRouteByCar;
        private TripDestination _tripDestination;
        /// <summary>
        /// Lets OnNavigationResultMessage fit the destination and the selected asset into the map
        /// frame once. It is cleared after fitting and set back to true whenever the selection is
        /// cleared.
        /// </summary>
        private bool _shouldFitDestinationIntoMapFrame = true;
        /// <summary>
        /// Once-per-instance guards: the activation story pages are preloaded at most once, and the
        /// story is shown at most once, however many profile updates arrive.
        /// </summary>
        private bool _isAccountActivationStoryPreloaded;
        private bool _isAccountActivationStorySeen;

        /// <summary>
        /// Assigned in the constructor, so it always refers to the most recently constructed
        /// MapViewModel.
        /// </summary>
        public static MapViewModel Instance { get; private set; }

        private IMvxMessenger Messenger => CommonService.Messenger;
        public static bool IsAndroidFragmentAttached { get; set; }

        public MapViewModel(
            IUserProfileService userProfileService,
            IMainMapController mainMapController,
            ICityService cityService,
            ICountryManager countryManager,
            IRadarService radarService,
            ILocationProvider locationProvider,
            IUserService userService,
            IDeepLinkProcessor deepLinkProcessor,
            IDistanceService distanceService,
            IGeoLocationServiceAvailability availability,
            IEvvaDorClient evvaDorClient,
            IReservationService reservationService,
            IStoryService storyService,
            INearbyService nearbyService)
        {
            Instance = this;
            _mainMapController = mainMapController;
            _userProfileService = userProfileService;
            _cityService = cityService;
            _countryManager = countryManager;
            _radarService = radarService;
            _locationProvider = locationProvider;
            _userService = userService;
            _deepLinkProcessor = deepLinkProcessor;
            _geoLocationServiceAvailability = availability;
            _evvaDorClient = evvaDorClient;
            _distanceService = distanceService;
            _reservationService = reservationService;
            _storyService = storyService;
            _nearbyService = nearbyService;

            ShowMyLocationFromMapCommand = new MvxAsyncCommand(ShowMyLocationFromMapBehaviour);
            ShowMyLocationFromSearchCommand = new MvxAsyncCommand(ShowMyLocationFromSearchBehaviour);
            NavigateToReservationCommand = new MvxAsyncCommand(NavigateToReservationCommandBehaviour);
            NavigateToDiscountsCommand = new MvxAsyncCommand(NavigateToDiscountsCommandBehaviour);
            SearchAddressCommand = new MvxAsyncCommand(SearchAddressCommandBehaviour);
            ClearAddressCommand = new MvxCommand(ClearAddressCommandBehaviour);
            OpenServiceFilterCommand = new MvxAsyncCommand(OpenServiceFilterCommandBehaviour);
            OpenAccountStatusWizardCommand = new MvxAsyncCommand(OpenAccountStatusWizardCommandBehaviour);
            TrackDrawerExpandedEventCommand = new MvxCommand(TrackDrawerExpandedEventCommandBehaviour);
            OpenParkingZonesStoryCommand = new AsyncCommand<bool>(OpenParkingZonesStoryCommandBehavior);
            SwitchAccountCommand = new AsyncCommand(SwitchAccountCommandBehavior);
            // The lists must exist before UpdateAdditionalServicesIcons runs, because it calls
            // Clear on AdditionalServicesIcons and would throw on a null list. It also reads
            // AppSettingsViewModel.Instance, which must already be set at construction time.
            AdditionalServicesIcons = new List<AdditionalServiceItemViewModel>();
            ServiceFilterItems = new List<ServiceFilterItemViewModel>();
            SelectedFilterChips = new List<ServiceFilterChipsViewModel>();
            UpdateAdditionalServicesIcons();
            _agreementsSemaphore = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// Opens the filter screen with the current items and chips. The chosen filters come back
        /// as a ServiceFilterAppliedMessage, handled by OnServiceFilterAppliedMessage.
        /// </summary>
        private async Task OpenServiceFilterCommandBehaviour()
        {
            await Navigation.Navigate<AssetFilterViewModel, AssetFilterViewModel.NavigationParameters>(
                new AssetFilterViewModel.NavigationParameters(
                    ServiceFilterItems,
                    SelectedFilterChips));
        }

        /// <summary>
        /// Assets keyed by Id from the last AssetsLoadedMessage. It is null until the first load,
        /// and SyncAssets treats null as an empty list.
        /// </summary>
        public Dictionary<int, AssetItemViewModel> Assets { get; private set; }

        public List<ServiceFilterItemViewModel> ServiceFilterItems { get; set; }

        public List<ServiceFilterChipsViewModel> SelectedFilterChips { get; set; }

        public IMvxCommand ShowMyLocationFromMapCommand { get; }

        public IMvxCommand ShowMyLocationFromSearchCommand { get; }

        public IMvxCommand SearchAddressCommand { get; private set; }

        public IMvxCommand NavigateToReservationCommand { get; }

        public IMvxAsyncCommand NavigateToDiscountsCommand { get; }
        public AsyncCommand SwitchAccountCommand { get; }

        public IMvxCommand ClearAddressCommand { get; }
        
        public IMvxCommand OpenServiceFilterCommand { get; private set; }
        
        public IMvxCommand TrackDrawerExpandedEventCommand { get; private set; }

        public IMvxAsyncCommand OpenAccountStatusWizardCommand { get; }
        
        public AsyncCommand<bool> OpenParkingZonesStoryCommand { get; }

        public NavigateOnFootRouteDto OnFootNavigationRoute
        {
            get => _onFootNavigationRoute;
            set
            {
                _onFootNavigationRoute = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSelectedItemVisible =>
            SelectedAssetItem != null;

        /// <summary>
        /// True only after SetSelectedItemInMapController was called with selectedFromRadarPush.
        /// Any later assignment to SelectedAssetItem resets it, even one that changes nothing.
        /// </summary>
        public bool SelectedFromRadarPush { get; private set; }

        public AssetItemViewModel SelectedAssetItem
        {
            get => _selectedAssetItem;
            set
            {
                // Reset before the equality check, so assigning the same item still clears the
                // radar-push flag. SetSelectedItemInMapController sets the flag again after its
                // assignment.
                SelectedFromRadarPush = false;

                if (value == _selectedAssetItem)
                {
                    return;
                }

                _selectedAssetItem = value;
                // Both routes belong to the previous asset, so a new selection drops them. Callers
                // fetch fresh routes after the assignment.
                OnFootNavigationRoute = null;
                NavigationRouteByCar = null;
                // Clearing the selection also drops the trip destination and re-arms the one-time
                // fit into the map frame.
                if (value == null)
                {
                    TripDestination = null;
                    _shouldFitDestinationIntoMapFrame = true;
                }

                RaisePropertyChanged(nameof(IsAdditionalServicesAreaVisible));
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(IsSelectedItemVisible));
                if (_selectedAssetItem == null)
                {
                    // The controller is written only while it still holds an asset.
                    // MainMapControllerAssetSelected assigns this property from controller events.
                    if (_mainMapController.SelectedAsset != null)
                    {
                        _mainMapController.SelectedAsset = null;
                    }
                }
                else
                {
                    EventTracker.AssetSelected(_selectedAssetItem);
                }

                // Zones depend on the selected asset's service type, so they are rebuilt on every
                // change of selection.
                SyncZones();
                // The selection message goes out through MainThread.BeginInvokeOnMainThread, so
                // subscribers handle it on the UI thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                 Messenger.Publish(new AssetSelectedMessage(this, SelectedAssetItem));
                });
            }
        }
        
        /// <summary>
        /// Icons show only when no asset is selected, the radar drawer is closed and at least one
        /// icon is configured. For example, opening the radar drawer hides them even with two icons
        /// present.
        /// </summary>
        public bool IsAdditionalServicesAreaVisible =>
            SelectedAssetItem == null
            && !IsRadarDrawerOpen
            && AdditionalServicesIcons != null
            && AdditionalServicesIcons.Any();

        public bool IsLoadingBarActive
        {
            get => _isLoadingBarActive;
            set
            {
                _isLoadingBarActive = value;
                RaisePropertyChanged();
            }
        }

        public int FilteredAssetsCount
        {
            get => _filteredAssetsCount;
            set
            {
                _filteredAssetsCount = value;
                RaisePropertyChanged();
            }
        }

        public bool ShowAccountStatusMessage
        {
            get => _showAccountStatusMessage;
            set
            {
                SetProperty(ref _showAccountStatusMessage, value);
            }
        }
        
        public string AccountStatusMessage
        {
            get => _accountStatusMessage;
            set
            {
                SetProperty(ref _accountStatusMessage, value);
            }
        }

        public string ErrorMessageText
        {
            get => _errorMessageText;
            set
            {
                // A non-empty error hides the account status banner first. Setting an empty error
                // later re-runs UpdateAccountStatus, so the banner can come back.
                if (!string.IsNullOrEmpty(value))
                {
                    ShowAccountStatusMessage = false;
                }
                SetProperty(ref _errorMessageText, value);
                if (string.IsNullOrEmpty(value))
                {
                    UpdateAccountStatus();
                }
            }
        }

        public Action ErrorMessageClickAction { get; set; }

        public string UserDiscountText { get; set; }

        /// <summary>
        /// Needs both a discount text and a nearby drawer that has assets.
        /// </summary>
        public bool UserDiscountTextVisible =>
            !string.IsNullOrEmpty(UserDiscountText)
            && !_nearbyDrawerHasNoItems;

        public bool IsRadarActive => _radarService.IsRadarActive;

        public bool IsRadarDrawerOpen
        {
            get => _isRadarDrawerOpen;
            set => SetProperty(ref _isRadarDrawerOpen, value);
        }

        /// <summary>
        /// The null-conditional access makes this false when no authorize service is present.
        /// </summary>
        public bool IsLoggedIn => 
            CommonService.AuthorizeService?.Status == AuthStatus.LoggedIn ||
            CommonService.AuthorizeService?.Status == AuthStatus.LoggedInWithPasscode;

        public bool IsInitialized { get; private set; }

        public string ActiveAccountIconName { get; private set; }

        public string ActiveAccountMessage { get; private set; }

        public bool IsActiveAccountInfoVisible
        {
            get => _isActiveAccountInfoVisible;
            private set => SetProperty(ref _isActiveAccountInfoVisible, value);
        }

        public NavigateOnFootRouteDto NavigationRouteByCar
        {
            get => _navigationRouteByCar;
            set
            {
                _navigationRouteByCar = value;
                RaisePropertyChanged();
            }
        }

        public TripDestination TripDestination
        {
            get => _tripDestination;
            set
            {
                SetProperty(ref _tripDestination, value);
            }
        }

        public List<AdditionalServiceItemViewModel> AdditionalServicesIcons { get; private set; }

        public event EventHandler<MapCameraPosition> CameraPositionChanged;

        /// <summary>
        /// Registers every message handler and map controller event, so it must run once per
        /// instance; a second call would add all handlers again. IsInitialized becomes true only
        /// after everything here has completed.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            // Applies already loaded settings now instead of waiting for the next
            // AppSettingsUpdatedMessage. A missing IoC provider counts as not initialized.
            if (Mvx.IoCProvider?.Resolve<IAppSettingsService>().IsInitialized ?? false)
            {
                OnAppSettingsChanged(null);
            }


            // Strong references keep these handlers registered for the life of the messenger
            // subscription. None of them is unsubscribed, apart from the reservations subscription
            // below.
            Messenger.Subscribe<PushNotificationReceivedMessage>(OnPushNotificationReceivedMessage, MvxReference.Strong);
            Messenger.Subscribe<AssetServiceStartedAssetsLoadingMessage>(OnAssetServiceStartedAssetsLoadingMessage, MvxReference.Strong);
            Messenger.Subscribe<AssetsLoadedMessage>(OnAssetServiceAssetsLoadedMessage, MvxReference.Strong);
            Messenger.Subscribe<ZoneServiceZonesLoadedMessage>(OnZoneServiceZonesLoadedMessage, MvxReference.Strong);
            Messenger.Subscribe<CountryChangedMessage>(OnCountryChanged, MvxReference.Strong);
            Messenger.Subscribe<AppSettingsUpdatedMessage>(OnAppSettingsChanged, MvxReference.Strong);
            Messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChangedAsync, MvxReference.Strong);
            Messenger.Subscribe<ServiceFilterAppliedMessage>(OnServiceFilterAppliedMessage, MvxReference.Strong);
            Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted, MvxReference.Strong);
            Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated, MvxReference.Strong);
            Messenger.Subscribe<NearbyDrawerInitializedMessage>(OnNearbyDrawerInitialized, MvxReference.Strong);
            Messenger.Subscribe<UserErrorMessage>(OnUserErrorReceived, MvxReference.Strong);
            Messenger.Subscribe<DiscountAddedMessage>(OnDiscountAddedMessageReceived, MvxReference.Strong);
            Messenger.Subscribe<RadarModelChangedMessage>(OnRadarModelChanged, MvxReference.Strong);
            Messenger.Subscribe<RadarDrawerStateChangedMessage>(OnRadarDrawerStateChangedMessage, MvxReference.Strong);
            Messenger.Subscribe<TripCompletedMessage>(OnTripCompletedMessage, MvxReference.Strong);
            // Token kept so OnCurrentReservationUpdated can unsubscribe after the first non-empty
            // reservation list.
            _currentReservationsUpdatedMessageToken = Messenger.SubscribeOnMainThread<CurrentReservationsUpdatedMessage>(OnCurrentReservationUpdated);

            _mainMapController.AssetSelected += async (s, asset) => await MainMapControllerAssetSelected(asset);
            _mainMapController.CitySelected += async (s, a) => await MainMapControllerCitySelected(s, a);
            _mainMapController.CameraPositionChanged += (s, a) =>
            {
                CameraPositionChanged?.Invoke(this, a);
            };
            // Map taps and zone marker taps both run the parking zones story command with true, so
            // the story appears only if it has not been seen.
            _mainMapController.MapClicked += async (_, _) => { await OpenParkingZonesStoryCommand.ExecuteAsync(true); };
            _mainMapController.ParkingZoneMarkerClicked += async (_, _) => { await OpenParkingZonesStoryCommand.ExecuteAsync(true); };

            // Subscribed once here; the handler removes itself after the first location update.
            _locationProvider.LocationUpdated += LocationProviderLocationUpdated;

            UpdateRadar();

            // Only the start-trip story is preloaded conditionally; the parking zones pages are
            // preloaded every time Initialize runs.
            _storyService.PreloadStoryPagesIfNotSeen(StoryType.StartTrip);
            _storyService.PreloadStoryPages(StoryType.ParkingZones);

            IsInitialized = true;
        }

        /// <summary>
        /// A completed trip with no LastCompletedReservation is treated as a cancellation. The map
        /// tab is shown and a cancellation success notification starts without being awaited.
        /// </summary>
        private void OnTripCompletedMessage(TripCompletedMessage obj)
        {
            if (_reservationService.LastCompletedReservation == null)
            {
                MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
                CommonService.NotificationService.SuccessAsync("MapViewModel.ReservationCancelledSuccessPopoverTitle".GetTranslated(), "MapViewModel.ReservationCancelledSuccessPopover".GetTranslated());
            }
        }

        /// <summary>
        /// A null zone counts as having no car service. A zone whose ServiceTypes contain Car
        /// returns true.
        /// </summary>
        public bool ZoneContainsCarService(ParkingZoneDto zone)
        {
            if (zone == null)
            {
                return false;
            }

            return zone.ServiceTypes.Any(i =>
                i == ParkingZoneServiceType.Car);
        }

        private void OnRadarDrawerStateChangedMessage(RadarDrawerStateChangedMessage message)
        {
            // Every drawer state except Closed counts as open, including any intermediate state.
            IsRadarDrawerOpen = !(message.Parameter == DrawerState.Closed);
            RaisePropertyChanged(nameof(IsSelectedItemVisible));
            RaisePropertyChanged(nameof(IsAdditionalServicesAreaVisible));
        }

        /// <summary>
        /// Starts at the device location and ends at the asset, so callers must have checked that
        /// the location is non-null. An unsuccessful or empty response yields null instead of
        /// throwing.
        /// </summary>
        private async Task<NavigateOnFootRouteDto> GetNavigationOnFootRoute(AssetItemViewModel asset)
        {
            var request = new NavigateOnFootRequestDto
            {
                StartLatitude = _locationProvider.Location.Latitude,
                StartLongitude =  _locationProvider.Location.Longitude,
                DestinationLatitude = (double)asset.Latitude,
                DestinationLongitude = (double)asset.Longitude,
            };
            var response = await _userService.GetNavigationOnFootRoute(request);
            if (!response.Success || response.Result == null)
            {
                return null;
            }

            return response.Result;
        }

        /// <summary>
        /// Applies a selection made outside the map pins. The start-trip story is awaited first,
        /// then the item goes to both this view model and the controller, and the routes are
        /// fetched last. A null item skips the story and clears the selection.
        /// </summary>
        public async Task SetSelectedItemInMapController(AssetItemViewModel item, bool selectedFromRadarPush = false)
        {
            if (item != null)
            {
                await _storyService.ShowIfNotSeen(StoryCaller.NearbyDrawer, StoryType.StartTrip);
            }

            SelectedAssetItem = item;
            _mainMapController.SelectedAsset = item;

            // Must come after the SelectedAssetItem assignment, because that setter resets the
            // flag.
            if (selectedFromRadarPush)
            {
                SelectedFromRadarPush = true;
            }

            await FetchOnFootRoute(item);

            // The driving route is fetched only when a destination was chosen through address
            // search.
            if (TripDestination != null)
            {
                await FetchNavigationRouteByCar(item, TripDestination.GeoPoint);
            }
        }

        /// <summary>
        /// On resume the user's position is sent again; failures are caught and logged inside
        /// TrackUserPosition.
        /// </summary>
        public void OnAppResume()
        {
            _mainMapController.OnAppResume();
            TrackUserPosition();
        }

        public void OnAppSleep()
        {
            _mainMapController.OnAppSleep();
            // The next AssetServiceStartedAssetsLoadingMessage shows the loading bar again.
            IsLoadingBarActive = false;
        }

        /// <summary>
        /// Rebuilds the discount text from the cached ProfileData rather than from the message.
        /// </summary>
        private void OnDiscountAddedMessageReceived(DiscountAddedMessage obj)
        {
            var profileData = _userProfileService.ProfileData;
            UpdateUserDiscountText(profileData);
        }

        private void OnProfileDataUpdated(ProfileDataUpdatedMessage obj)
        {
            var profileData = obj.Parameter;
            if (profileData == null)
            {
                return;
            }

            // The activation story is preloaded on the first profile that asks for it.
            // UpdateAccountStatus decides later whether to show it.
            if (!_isAccountActivationStoryPreloaded && profileData.ShowAccountActivationStory)
            {
                _isAccountActivationStoryPreloaded = true;
                _storyService.PreloadStoryPages(StoryType.AccountActivation);
            }
            
            UpdateUserDiscountText(profileData);
            UpdateAccountStatus();
        }

        /// <summary>
        /// Priority order: an active error message suppresses the banner entirely, then age
        /// restriction, then pending account data. Only when none of these applies is the banner
        /// hidden and the activation story considered. For example, with age restriction enabled, a
        /// profile with DaysUntilMinimumAge 12 and an unconfirmed email shows the age message,
        /// because that check comes first.
        /// </summary>
        private void UpdateAccountStatus()
        {
            if (!string.IsNullOrEmpty(ErrorMessageText))
            {
                return;
            }

            if (IsAgeRestrictionMessageActive())
            {
                AccountStatusMessage
                    = string.Format("AccountStatusMessageAge".GetTranslated(), _userProfileService.ProfileData?.DaysUntilMinimumAge);
                ShowAccountStatusMessage = true;
            }
            else if (IsAccountStatusPending(_userProfileService.ProfileData))
            {
                AccountStatusMessage
                    = "UserNotificationsAccountStatusMessage".GetTranslated();
                ShowAccountStatusMessage = true;
            }
            else
            {
                ShowAccountStatusMessage = false;
                if (!_isAccountActivationStorySeen)
                {
                    if (_userProfileService.ProfileData?.ShowAccountActivationStory ?? false)
                    {
                        // The flag is set before Show, so later profile updates cannot show the
                        // story again. The confirmation call runs on the thread pool and is not
                        // awaited.
                        _isAccountActivationStorySeen = true;
                        _storyService.Show(StoryCaller.Map, StoryType.AccountActivation);
                        Task.Run(async () => { await _userProfileService.ConfirmActivationStoryOpened(); });
                    }
                }
            }
        }

        private void OnUserErrorReceived(UserErrorMessage message)
        {
            // The click action is stored before the text, so it is in place when the
            // ErrorMessageText setter raises its change.
            ErrorMessageClickAction = message.ClickAction;
            ErrorMessageText = message.Text;
        }

        private async Task SwitchAccountCommandBehavior()
        {
            // Hides the active-account info before the switch popover opens.
            IsActiveAccountInfoVisible = false;
            
            await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
        }
        
        /// <summary>
        /// With ifNotSeen true the story opens only if it has not been seen; false forces it open.
        /// The command finishes 500 ms after the story call returns.
        /// </summary>
        private async Task OpenParkingZonesStoryCommandBehavior(bool ifNotSeen)
        {
            if (ifNotSeen)
            {
                await _storyService.ShowIfNotSeen(StoryCaller.Map, StoryType.ParkingZones);
            }
            else
            {
                await _storyService.Show(StoryCaller.Map, StoryType.ParkingZones);
            }
            await Task.Delay(500);
        }

        /// <summary>
        /// Runs after passcode entry. It waits for the profile refresh so NeedToConfirmRules is
        /// current, announces the agreements check, opens agreements if needed and reports which
        /// path was taken. Deep links are processed only after the agreements flow, and the account
        /// snackbar comes last.
        /// </summary>
        private async void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage message)
        {
            await _userProfileService.WaitWhileProfileDataUpdateFinishes();
            Messenger.Publish(new WillCheckAgreementsStatusMessage(this));
            if (_userProfileService.ProfileData?.NeedToConfirmRules ?? false)
            {
                // When OpenAgreements navigates to the agreements screen, the semaphore stays held
                // until that screen reports a result.
                await OpenAgreements();
                Messenger.Publish(new AgreementsFlowFinishedMessage(this, AgreementsFlowSource.AfterPasscodeWithAgreement));
            }
            else
            {
                Messenger.Publish(new AgreementsFlowFinishedMessage(this, AgreementsFlowSource.AfterPasscodeNoAgreement));
            }
            await _deepLinkProcessor.ProcessDeepLink(DeepLinkProcessorSource.PasscodeFlow);

            ShowActiveAccountSnackbar();
        }

        /// <summary>
        /// Resets the text to empty first, so it clears when all totals are zero. For example, 0
        /// km, 30 minutes and 0 money sum to 30 and produce the formatted label, while all zeros
        /// leave it empty. Both names are raised by hand because UserDiscountText has no notifying
        /// setter.
        /// </summary>
        private void UpdateUserDiscountText(ProfileDataDto profileData)
        {
            if (profileData == null)
            {
                return;
            }

            UserDiscountText = string.Empty;

            if (profileData.DiscountTotalKm + profileData.DiscountTotalMinutes + profileData.DiscountTotalMoney > 0)
            {
                UserDiscountText =
                    string.Format(
                        "MapViewModel.UserDiscountsAvailableLabel".GetTranslated(),
                        CouponGiftHelper.GetFormattedTotalValue(
                            profileData.DiscountTotalMoney,
                            profileData.DiscountTotalMinutes,
                            profileData.DiscountTotalKm));
            }

            RaisePropertyChanged("UserDiscountText");
            RaisePropertyChanged("UserDiscountTextVisible");
        }

        /// <summary>
        /// The latest call wins. Each call cancels and disposes the previous source and creates a
        /// new one, and after the await the result is stored only if this call's token was not
        /// cancelled. The token is not passed to the request, so an older request still completes
        /// but its result is dropped. A null item returns before touching the source.
        /// </summary>
        private async Task FetchOnFootRoute(AssetItemViewModel item)
        {
            if (item == null)
            {
                return;
            }

            _routeCancellationTokenSource?.Cancel();
            _routeCancellationTokenSource?.Dispose();
            _routeCancellationTokenSource = new CancellationTokenSource();
            var token = _routeCancellationTokenSource.Token;

            NavigateOnFootRouteDto onFootNavigationRoute = null;

            // Guests and devices without a known location get a null route, which clears any
            // walking route on display.
            var isGuest =
                CommonService.AuthorizeService.Status != AuthStatus.LoggedIn &&
                CommonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode;

            var isLocationAvailable =
                await _geoLocationServiceAvailability.IsLocationAvailable() &&
                _locationProvider?.Location != null;

            if (!isGuest && isLocationAvailable)
            {
                onFootNavigationRoute = await GetNavigationOnFootRoute(item);
            }

            if (!token.IsCancellationRequested)
            {
                // This call's own source is cancelled, disposed and set to null, so a later call
                // finds nothing to cancel.
                _routeCancellationTokenSource?.Cancel();
                _routeCancellationTokenSource?.Dispose();
                _routeCancellationTokenSource = null;
                OnFootNavigationRoute = onFootNavigationRoute;
            }
        }

        /// <summary>
        /// Detaches itself, so only the first location update triggers tracking here; later
        /// tracking goes through OnAppResume.
        /// </summary>
        private void LocationProviderLocationUpdated(object sender, EventArgs e)
        {
            _locationProvider.LocationUpdated -= LocationProviderLocationUpdated;
            TrackUserPosition();
        }

        /// <summary>
        /// Sends the current coordinates and OS details, and returns without a request while the
        /// location is unknown. Any exception is logged at trace level and not rethrown, so callers
        /// never see a failure.
        /// </summary>
        private async Task TrackUserPosition()
        {
            try
            {
                if (_locationProvider.Location == null)
                {
                    return;
                }

                // PhoneOperatingSystem is 0 on Android and 1 on every other platform.
                await _userService.TrackUserPosition(new UserPositionDataDto
                {
                    Latitude = (decimal)_locationProvider.Location.Latitude,
                    Longitude = (decimal)_locationProvider.Location.Longitude,
                    PhoneOperatingSystem = DeviceInfo.Platform == DevicePlatform.Android ? 0 : 1,
                    PhoneOperatingSystemVersion = DeviceInfo.VersionString,
                });
            }
            catch (Exception e)
            {
                Logger.Trace($"Tracking user position failed with message: {e.Message}");
            }
        }

        /// <summary>
        /// Replaces both filter lists with those from the message, then rebuilds the map's assets.
        /// OnCountryChanged publishes empty lists to clear every filter this way.
        /// </summary>
        private void OnServiceFilterAppliedMessage(ServiceFilterAppliedMessage obj)
        {
            ServiceFilterItems = obj.ActiveFilterServices;
            SelectedFilterChips = obj.ActiveFilterChips;
            SyncAssets();
        }

        private void OnCurrentReservationUpdated(CurrentReservationsUpdatedMessage obj)
        {
            // The first non-empty reservation list shows the reservation tab and unsubscribes, so
            // at most one tab switch happens per subscription.
            if (obj.Parameter.Any())
            {
                MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Reservation);
                Messenger.Unsubscribe<CurrentReservationsUpdatedMessage>(_currentReservationsUpdatedMessageToken);
            }
        }

        /// <summary>
        /// Called with null from Initialize; the argument is not used. Rebuilds the service icons
        /// and hands the current city list to the map controller.
        /// </summary>
        private void OnAppSettingsChanged(AppSettingsUpdatedMessage settings)
        {
            UpdateAdditionalServicesIcons();

            _mainMapController.Cities = _cityService.Cities;
            _mainMapController.SyncCities();
        }

        /// <summary>
        /// The filter reset posted to the main thread reaches OnServiceFilterAppliedMessage, which
        /// empties both filter lists and resyncs assets. Because the method is async void, the
        /// messenger does not wait for the agreements flow or the login.
        /// </summary>
        private async void OnCountryChanged(CountryChangedMessage obj)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // removing any filters from map when system country changed
                Messenger.Publish(new ServiceFilterAppliedMessage(this, new List<ServiceFilterItemViewModel>(), new List<ServiceFilterChipsViewModel>()));
            });

            await Task.Delay(50);
            await _userProfileService.WaitWhileProfileDataUpdateFinishes();
            Messenger.Publish(new WillCheckAgreementsStatusMessage(this));
            // This flow matches the passcode flow, but it publishes the country-change sources and
            // then logs in to EvvaDor for the new country.
            if (_userProfileService.ProfileData?.NeedToConfirmRules ?? false)
            {
                await OpenAgreements();
                Messenger.Publish(new AgreementsFlowFinishedMessage(this, AgreementsFlowSource.CountryChangeWithAgreement));
            }
            else
            {
                Messenger.Publish(new AgreementsFlowFinishedMessage(this, AgreementsFlowSource.CountryChangeNoAgreement));
            }
            await PerformEvvaDorLogin();
        }

        /// <summary>
        /// Subscribes to the result before navigating, and the handler runs on a thread-pool
        /// thread. The current destination title prefills the search field.
        /// </summary>
        private async Task SearchAddressCommandBehaviour()
        {
            NavigationResultMessageToken
                = Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<PlacePredictionItem>>(async msg => await OnNavigationResultMessage(msg));

            await Navigation.Navigate<SearchAddressViewModel, SearchAddressViewModel.NavParameter>(
                new SearchAddressViewModel.NavParameter(TripDestination?.Title ?? string.Empty, LocationType.Address,
                    ClassName));
        }

        /// <summary>
        /// A null place clears the destination; otherwise the place id is resolved to a point. If
        /// that lookup returns null, the previous destination is kept.
        /// </summary>
        private async Task OnNavigationResultMessage(NavigationResultMessage<PlacePredictionItem> navigationResultMessage)
        {
            if (!base.OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            if (navigationResultMessage?.Parameter == null)
            {
                TripDestination = null;
                return;
            }
            
            var point = await _distanceService.GetPositionByPlaceIdAsync(navigationResultMessage.Parameter.PlaceId);
            if (point != null)
            {
                TripDestination = new TripDestination(navigationResultMessage.Parameter.Title, point);
            }

            // With an asset already selected, the selection message is republished and the driving
            // route refetched. With no selection, the first nearby car is selected, or else the
            // first nearby asset, provided at least one non-placeholder asset exists.
            if (SelectedAssetItem != null)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Messenger.Publish(new AssetSelectedMessage(this, SelectedAssetItem));
                });
                if (TripDestination != null)
                {
                    await FetchNavigationRouteByCar(SelectedAssetItem, TripDestination.GeoPoint);
                }
            }
            else
            {
                if (_nearbyService.NearbyAssets.Any(x => !x.IsPlaceholder))
                {
                    var item = _nearbyService.NearbyAssets.FirstOrDefault(x => x.ServiceType == ServiceType.Car) ??
                               _nearbyService.NearbyAssets.First();
                    await SetSelectedItemInMapController(item);
                }
            }
            
            // Fitting happens once per selection. The flag is reset only when the selection is
            // cleared, so later searches with the same asset leave the camera alone.
            if (_shouldFitDestinationIntoMapFrame && TripDestination != null && SelectedAssetItem != null)
            {
                _shouldFitDestinationIntoMapFrame = false;
                
                var destinationLatitude = TripDestination.GeoPoint.Latitude;
                var destinationLongitude = TripDestination.GeoPoint.Longitude;
                
                // The code reads index 1 of a route coordinate as latitude and index 0 as
                // longitude. When a route end exists it replaces the searched point; for example,
                // an end point of [24.1, 56.9] gives latitude 56.9 and longitude 24.1.
                var routeEndPoint = NavigationRouteByCar?.Geometry?.Coordinates.LastOrDefault();
                
                if (routeEndPoint != null)
                {
                    destinationLatitude = routeEndPoint[1];
                    destinationLongitude = routeEndPoint[0];
                }

                _mainMapController.FitIntoMapFrame(
                    destinationLatitude,
                    destinationLongitude,
                    SelectedAssetItem.Latitude, 
                    SelectedAssetItem.Longitude);
            }
        }

        /// <summary>
        /// Tapping a city in the current country only publishes the confirmation. A company user
        /// can switch only to countries listed in CurrentUser.Countries. Everyone else goes to the
        /// confirmation screen, whose third argument says whether the user's Countries already
        /// contains the target.
        /// </summary>
        private async Task MainMapControllerCitySelected(object sender, CityModel e)
        {
            if (e.CountryCode == _countryManager.CurrentCountry)
            {
                Messenger.Publish(new CountrySwitchConfirmedMessage(this));
                return;
            }

            if (CommonService.AuthorizeService.CurrentUser != null && CommonService.AuthorizeService.CurrentUser.IsCompany)
            {
                if (!CommonService.AuthorizeService.CurrentUser.Countries.Contains(e.CountryCode.ToString()))
                {
                    await CommonService.NotificationService.InfoAsync("MapViewModel.CompanySwitchNonOperational".GetTranslated());
                    return;
                }
            }

            SwitchCountryConfirmationViewModel.NavParameter navParameter = new SwitchCountryConfirmationViewModel.NavParameter(
                _countryManager.CurrentCountry,
                e.CountryCode,
                CommonService.AuthorizeService.CurrentUser?.Countries.Contains(e.CountryCode.ToString()) ?? false,
                ClassName);

                // The handler captures the tapped country code, which is applied only if the user
                // confirms.
                NavigationResultMessageToken =
                    Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg =>
                        await OnContryConfirmationNavigationResultMessage(msg, e.CountryCode));

            await Navigation.Navigate<SwitchCountryConfirmationViewModel, SwitchCountryConfirmationViewModel.NavParameter>(navParameter);
        }

        private async Task OnContryConfirmationNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage, CountryCode countryCode)
        {
            if (!base.OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            if (IsAndroid)
            {
                // Some strange async issue with fragments screens and modals. Call is disabled while popover fragment not removed from view.
                await Task.Delay(310);
            }

            // A confirmed result publishes the confirmation before SetCountry runs; a false or
            // null result does nothing.
            if (navigationResultMessage?.Parameter ?? false)
            {
                Messenger.Publish(new CountrySwitchConfirmedMessage(this));
                await _countryManager.SetCountry(countryCode);
            }
        }

        /// <summary>
        /// Handles pin taps on the map. The selection is applied first, then the story is awaited,
        /// then the routes are fetched. This matches SetSelectedItemInMapController but does not
        /// write the asset back to the controller.
        /// </summary>
        private async Task MainMapControllerAssetSelected(AssetItemViewModel asset)
        {
            SelectedAssetItem = asset;
            // on web open we do not have click event as asset may change before user actions, so no model is expected
            if (asset == null)
            {
                return;
            }
            
            EventTracker.AssetPinSelected();
            await _storyService.ShowIfNotSeen(StoryCaller.Map, StoryType.StartTrip);

            await FetchOnFootRoute(asset);

            if (TripDestination != null)
            {
                await FetchNavigationRouteByCar(asset, TripDestination.GeoPoint);
            }
        }

        private void OnPushNotificationReceivedMessage(PushNotificationReceivedMessage obj)
        {
            // Every push is tracked as opened. For news pushes, a news_id that parses to an
            // integer other than -1 is saved in Preferences under PushNewsId. For example, "42"
            // stores 42, while a missing or non-numeric id stores nothing.
            EventTracker.NotificationOpened();
            
            if (obj.PushType == PushType.News)
            {
                int newsId = -1;
                if (obj.Data.ContainsKey("news_id") && int.TryParse(obj.Data["news_id"].ToString(), out newsId))
                {
                    if (newsId != -1)
                    {
                        Preferences.Set("PushNewsId", newsId);
                    }
                }
            }
        }

        private void OnAssetServiceStartedAssetsLoadingMessage(
            AssetServiceStartedAssetsLoadingMessage obj)
        {
            IsLoadingBarActive = true;
        }

        /// <summary>
        /// Assets are stored and synced before the loading bar hides and before deep links are
        /// processed. A selected asset missing from the new set is deselected, which also clears
        /// its routes and resyncs zones.
        /// </summary>
        private void OnAssetServiceAssetsLoadedMessage(AssetsLoadedMessage obj)
        {
            Assets = obj.Assets;
            SyncAssets();

            IsLoadingBarActive = false;

            _deepLinkProcessor.ProcessDeepLink(DeepLinkProcessorSource.AssetsLoaded);
            if (SelectedAssetItem != null && !Assets.ContainsKey(SelectedAssetItem.Id))
            {
                SelectedAssetItem = null;
            }
        }
        
        /// <summary>
        /// Only the first drawer that announces itself is hooked, and its PropertyChanged handler
        /// is never removed. Its NoNearbyAssets value is copied immediately and again on each
        /// change.
        /// </summary>
        private void OnNearbyDrawerInitialized(NearbyDrawerInitializedMessage obj)
        {
            var nearbyDrawer = obj.Sender as NearbyDrawerViewModel;
            if (_nearbyInitialized == false && nearbyDrawer != null)
            {
                nearbyDrawer.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(nearbyDrawer.NoNearbyAssets))
                    {
                        _nearbyDrawerHasNoItems = nearbyDrawer.NoNearbyAssets;
                        RaisePropertyChanged(nameof(UserDiscountTextVisible));
                    }
                };

                _nearbyDrawerHasNoItems = nearbyDrawer.NoNearbyAssets;
                _nearbyInitialized = true;
            }
        }

        private void OnZoneServiceZonesLoadedMessage(ZoneServiceZonesLoadedMessage obj)
        {
            // Stores the current country's zones and redraws them filtered by the current
            // selection.
            _zones = obj.CurrentCountryZones;

            SyncZones();
        }

        private async Task OpenAgreements()
        {
            // This serializes the agreements flow between the passcode and country-change paths.
            // The semaphore is released here when no confirmation is needed or the screen is not
            // opened, or in OnAgreementNavigationResultMessage once the agreements screen reports back.
            await _agreementsSemaphore.WaitAsync();
            // Only an explicit false releases early; a null ProfileData continues into the delay
            // and the status check.
            if (_userProfileService.ProfileData?.NeedToConfirmRules == false)
            {
                _agreementsSemaphore.Release();
                return;
            }

            // Waits 2 seconds before checking the auth status and whether the agreements view is
            // already open.
            await Task.Delay(2000);
            if (CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode &&
                !AgreementsViewModel.ViewIsOpen)
            {
                // The result handler, subscribed before navigating, is the only release on this
                // path. Until an accepted result arrives, later OpenAgreements calls wait.
                NavigationResultMessageToken =
                    Messenger.Subscribe<NavigationResultMessage<bool>>(OnAgreementNavigationResultMessage);
                await MainThread.InvokeOnMainThreadAsync(async () => await Navigation.Navigate<AgreementsViewModel, AgreementsViewModel.NavParameter>(
                    new AgreementsViewModel.NavParameter(false, ClassName)));
            }
            else
            {
                _agreementsSemaphore.Release();
            }
        }

        private void OnAgreementNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            if (!base.OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            // Releases for any accepted result, whatever its bool value.
            _agreementsSemaphore.Release();
        }

        private void OnRadarModelChanged(RadarModelChangedMessage obj)
        {
            UpdateRadar();
        }

        /// <summary>
        /// Rebuilds the controller's asset list from scratch on every call: all assets, then the
        /// service filter, then each chip in turn. The service filter keeps an asset whose
        /// ServiceId or RelocationId is among the selected ids, and a null RelocationId is compared
        /// as 0. For example, ids {3, 5} keep an asset with ServiceId 7 and RelocationId 5, but
        /// drop one with ServiceId 7 and no RelocationId.
        /// </summary>
        private void SyncAssets()
        {
            _mainMapController.Assets = Assets?.Values.ToList() ?? new List<AssetItemViewModel>();
            
            if (ServiceFilterItems?.Any() ?? false)
            {
                var filteredServiceIds = ServiceFilterItems.Select(i => i.Id).ToList();
                _mainMapController.Assets = _mainMapController.Assets.Where(x =>
                                                                    filteredServiceIds.Contains(x.ServiceId) ||
                                                                    filteredServiceIds.Contains(x.RelocationId ?? 0))
                                                                .ToList();
            }

            if (SelectedFilterChips?.Any() ?? false)
            {
                // Chips are ANDed. Selecting both FullTank and Discount keeps only full-tank assets
                // that also have an idle or low-fuel discount.
                foreach (var chip in SelectedFilterChips)
                {
                    switch (chip.ServiceFilterChip)
                    {
                        case ServiceFilterChip.FullTank:
                            _mainMapController.Assets =
                                _mainMapController.Assets.Where(x => x.IsFullTank).ToList();
                            break;
                        case ServiceFilterChip.Discount:
                            _mainMapController.Assets =
                                _mainMapController.Assets.Where(x => x.IsIdleCarDiscountAvailable ||
                                                                     x.IsLowFuelDiscountAvailable).ToList();
                            break;
                    }
                }
            }

            // Count after all filters have been applied.
            FilteredAssetsCount = _mainMapController.Assets.Count;

            _mainMapController.SyncAssets();
        }

        private void SyncZones()
        {
            // With no selection, only zones that include the car service are drawn. With a
            // selection, zones are matched to the asset's ServiceType by enum name, because zone
            // types use a different enum.
            if (SelectedAssetItem == null)
            {
                _mainMapController.Zones = _zones?.Where(z => ZoneContainsCarService(z)).ToList();
            }
            else
            {
                _mainMapController.Zones =
                    _zones?.Where(a => a.ServiceTypes.Any(t => t.ToString() == SelectedAssetItem.ServiceType.ToString())).ToList();

                // The snack appears only when a non-car type is selected and differs from the
                // previous selection's type; otherwise any shown toast is hidden. For example, a
                // non-car type X selected after a car shows the message for X, and a second X
                // selection hides it. The message key is built from the type name.
                if (SelectedAssetItem.ServiceType != ServiceType.Car
                    && _selectedServiceType != SelectedAssetItem.ServiceType)
                {
                    Messenger.Publish(
                        new ParkingZonesChangedMessage(this)
                        {
                            TranslatedMessage = $"MapViewModel.Zones{SelectedAssetItem.ServiceType}SnackMessage".GetTranslated(),
                            Duration = TimeSpan.FromSeconds(10)
                        });
                }
                else
                {
                    Messenger.Publish(
                        new ParkingZonesChangedMessage(this)
                        {
                            HideToast = true
                        });
                }

                // Remembered for car as well, so a later non-car selection counts as a change.
                _selectedServiceType = SelectedAssetItem.ServiceType;
            }

            _mainMapController.SyncZones();
        }

        private void TrackDrawerExpandedEventCommandBehaviour()
        {
            EventTracker.NearbyDrawerExpanded();
        }

        private void ClearAddressCommandBehaviour()
        {
            TripDestination = null;
        }

        private async Task ShowMyLocationFromSearchBehaviour()
        {
            // Clears the trip destination before moving the camera, unlike the map-button variant
            // below.
            ClearAddressCommandBehaviour();
            
            if (await _geoLocationServiceAvailability.IsLocationAvailable())
                _mainMapController.MoveToMyLocation();
            else await _geoLocationServiceAvailability.ShowNoGpsUserDialog();
        }

        private async Task ShowMyLocationFromMapBehaviour()
        {
            if (await _geoLocationServiceAvailability.IsLocationAvailable())
                _mainMapController.MoveToMyLocation();
            else await _geoLocationServiceAvailability.ShowNoGpsUserDialog();
        }

        private Task NavigateToReservationCommandBehaviour()
        {
            return Navigation.Navigate<ReservationMapViewModel>();
        }

        private async Task NavigateToDiscountsCommandBehaviour()
        {
            await Navigation.Navigate<DiscountsViewModel>();
        }
        
        private async Task OpenAccountStatusWizardCommandBehaviour()
        {
            // Age restriction takes priority, matching the order in UpdateAccountStatus; otherwise
            // the account completion screen opens.
            if (IsAgeRestrictionMessageActive())
            {
                await Navigation.Navigate<AgeRestrictionInfoViewModel, AgeRestrictionInfoViewModel.NavParameter>(
                    new AgeRestrictionInfoViewModel.NavParameter(false, ClassName));
                return;
            }
            
            await Navigation.Navigate<CompleteAccountViewModel>();
        }

        private async void OnAuthStatusChangedAsync(AuthStatusChangedMessage args)
        {
            // Logging out clears the selection before IsLoggedIn is raised. A passcode login
            // triggers the EvvaDor login. Logging out empties the discount text and raises both
            // discount properties by hand.
            if (args.Parameter == AuthStatus.LoggedOut)
            {
                SelectedAssetItem = null;
            }

            await RaisePropertyChanged(nameof(IsLoggedIn));

            switch (args.Parameter)
            {
                case AuthStatus.LoggedInWithPasscode:
                    await PerformEvvaDorLogin();
                    break;
                case AuthStatus.LoggedOut:
                    UserDiscountText = string.Empty;
                    await RaisePropertyChanged(nameof(UserDiscountText));
                    await RaisePropertyChanged(nameof(UserDiscountTextVisible));
                    break;
            }
        }

        /// <summary>
        /// The EvvaDor identity is the user's id for the current country, keyed by the country
        /// code string. When no id exists for that country, no login is sent. Any failure is only
        /// logged.
        /// </summary>
        private async Task PerformEvvaDorLogin()
        {
            try
            {
                var response = await _userProfileService.GetBase();
                if (response.Success)
                {
                    var user = CommonService.AuthorizeService.CurrentUser;
                    var profile = response.Result;
                    if (user.UserIds.ContainsKey(_countryManager.CurrentCountry.ToString()))
                    {
                        // The display name joins first and last name with one space, and the phone
                        // number gets a leading plus. A null CurrentUser makes the access throw,
                        // which the catch logs.
                        _evvaDorClient.OnUserLogin(user.UserIds[_countryManager.CurrentCountry.ToString()],
                            string.Join(" ", profile.UserName, profile.UserLastName),
                            profile.UserEmail, "+" + profile.PhoneNumber, _countryManager.CurrentCountry);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void UpdateRadar()
        {
            // Pushes the radar state and model to the map marker, then refreshes IsRadarActive,
            // which reads the service each time.
            _mainMapController.ChangeRadarMarker(_radarService.IsRadarActive, _radarService.RadarModel);
            RaisePropertyChanged(nameof(IsRadarActive));
        }

        private void UpdateAdditionalServicesIcons()
        {
            // Runs from the constructor and from every settings change. Icons are added in a fixed
            // order, each only when its app setting is on, and with neither setting on the
            // additional services area is hidden.
            lock (_additionalServicesLock)
            {
                AdditionalServicesIcons.Clear();
                if (AppSettingsViewModel.Instance.ShowMyBeeAdd)
                {
                    AdditionalServicesIcons.Add(new AdditionalServiceItemViewModel(
                        "mybee_map_icon",
                        new MvxAsyncCommand(MyBeeServiceIconAction)));
                }

                if (AppSettingsViewModel.Instance.ShowCarDelivery)
                {
                    AdditionalServicesIcons.Add(new AdditionalServiceItemViewModel(
                        "delivery_map_icon",
                        new MvxAsyncCommand(ShowCarDeliveryServiceIconAction)));
                }
                
                RaisePropertyChanged(nameof(AdditionalServicesIcons));
                RaisePropertyChanged(nameof(IsAdditionalServicesAreaVisible));
            }
        }

        /// <summary>
        /// Opens the configured URL through the launcher. A failure shows the generic error and
        /// logs the message; the open event is tracked only after a successful open.
        /// </summary>
        private async Task MyBeeServiceIconAction()
        {
            try
            {
                await Launcher.OpenAsync(AppSettingsViewModel.Instance.MyBeeAddUrl);
                EventTracker.MyBeeAddOpened();
            }
            catch (Exception ex)
            {
                await CommonService.NotificationService.UnknownErrorAsync();
                Logger.Error(ex.Message);
            }
        }
        
        /// <summary>
        /// Same pattern as the previous action, but opens the URL through the Browser API.
        /// </summary>
        private async Task ShowCarDeliveryServiceIconAction()
        {
            try
            {
                await Browser.OpenAsync(AppSettingsViewModel.Instance.CarDeliveryUrl);
                EventTracker.CarDeliveryUrlOpened();
            }
            catch (Exception ex)
            {
                await CommonService.NotificationService.UnknownErrorAsync();
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// A null ProfileData makes the lifted comparison false, so this needs profile data, a
        /// positive day count and the feature enabled.
        /// </summary>
        private bool IsAgeRestrictionMessageActive() 
            => _userProfileService.ProfileData?.DaysUntilMinimumAge > 0
            && AppSettingsViewModel.Instance.IsAgeRestrictionEnabled;

        /// <summary>
        /// A null profile counts as not pending. Driver licence status passes only as Approved or
        /// Unknown. Company profiles skip the card and identity checks. For example, a personal
        /// profile that is otherwise complete but has RequiresIdentityCheck set and a status other
        /// than Verified is pending; the same profile marked IsCompany is not.
        /// </summary>
        private static bool IsAccountStatusPending(ProfileDataDto profileData)
        {
            if (profileData == null)
            {
                return false;
            }

            var hasValidStatus = profileData.DriversLicenseStatus == DriverLicenseStatus.Approved ||
                                 profileData.DriversLicenseStatus == DriverLicenseStatus.Unknown;

            if (profileData.IsCompany)
            {
                return profileData.NeedToAddDriverLicense ||
                       !profileData.EmailConfirmed ||
                       string.IsNullOrEmpty(profileData.StreetAddress) ||
                       !hasValidStatus;
            }

            return profileData.NeedToAddCC ||
                   profileData.NeedToAddDriverLicense ||
                   !profileData.EmailConfirmed ||
                   string.IsNullOrEmpty(profileData.StreetAddress) ||
                   !hasValidStatus ||
                   (profileData.RequiresIdentityCheck &&
                    profileData.IdentityCheckStatus != IdentityCheckStatus.Verified);
        }

        /// <summary>
        /// Shows the active-account info once per user id, and only for users with at least two
        /// accounts. Each early exit after the null-user check publishes
        /// ActiveAccountInfoHandledMessage; a null user returns without any message.
        /// </summary>
        private void ShowActiveAccountSnackbar()
        {
            if (CommonService.AuthorizeService.CurrentUser == null)
            {
                return;  
            }

            if (_loggedInUserId != null && _loggedInUserId == CommonService.AuthorizeService.CurrentUser.UserId)
            {
                Messenger.Publish(new ActiveAccountInfoHandledMessage(this));
                return;
            }
            // The id is recorded before the account checks, so a user with one account is also
            // skipped quickly on later calls.
            _loggedInUserId = CommonService.AuthorizeService.CurrentUser.UserId;
            
            if (string.IsNullOrEmpty(CommonService.AuthorizeService.CurrentUser?.Username) ||
                CommonService.AuthorizeService.CurrentUser.Accounts.Length < 2)
            {
                Messenger.Publish(new ActiveAccountInfoHandledMessage(this));
                return;
            }
            
            // The active account is the one whose Email equals the user's Username; without a
            // match, nothing is shown.
            var accountInfo = CommonService.AuthorizeService.CurrentUser.Accounts.FirstOrDefault(x => x.Email == CommonService.AuthorizeService.CurrentUser.Username);
            if (accountInfo == null)
            {
                Messenger.Publish(new ActiveAccountInfoHandledMessage(this));
                return;
            }

            if (accountInfo.IsCompany)
            {
                ActiveAccountIconName = ActiveAccountIconNameCompany;
                // Company accounts show CompanyName, falling back to the email when the name is
                // empty.
                var accountName = string.IsNullOrEmpty(accountInfo.CompanyName) ? accountInfo.Email : accountInfo.CompanyName;
                ActiveAccountMessage = string.Format("MainViewModel.LoggedInAccountCompany".GetTranslated(), accountName);
            }
            else
            {
                ActiveAccountIconName = ActiveAccountIconNamePersonal;
                ActiveAccountMessage = string.Format("MainViewModel.LoggedInAccountPersonal".GetTranslated(), accountInfo.Email);
            }
            
            Messenger.Publish(new WillShowActiveAccountInfoMessage(this));
            IsActiveAccountInfoVisible = true;
            // Auto-hide runs on the thread pool. After 3 seconds the info is hidden and the
            // handled message published, even if SwitchAccountCommand already hid it.
            Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromSeconds(ActiveAccountInfoAutoCloseInSec));
                IsActiveAccountInfoVisible = false;
                Messenger.Publish(new ActiveAccountInfoHandledMessage(this));
            });
        }
        
        /// <summary>
        /// Same latest-call-wins pattern as FetchOnFootRoute. The route is requested only when the
        /// auth status is LoggedIn or LoggedInWithPasscode; otherwise null is stored, which clears
        /// the shown driving route.
        /// </summary>
        private async Task FetchNavigationRouteByCar(AssetItemViewModel item, Point destinationPoint)
        {
            if (item == null) return;

            _navigationByCarRouteCancellationTokenSource?.Cancel();
            _navigationByCarRouteCancellationTokenSource?.Dispose();
            _navigationByCarRouteCancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = _navigationByCarRouteCancellationTokenSource.Token;

            NavigateOnFootRouteDto navigateOnCarRoute = null;

            var isGuest =
                CommonService.AuthorizeService.Status == AuthStatus.LoggedIn ||
                CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode;

            if (isGuest)
            {
                navigateOnCarRoute = await GetNavigationRouteByCar(item, destinationPoint, cancellationToken);
            }

            if (!cancellationToken.IsCancellationRequested)
            {
                _navigationByCarRouteCancellationTokenSource?.Cancel();
                _navigationByCarRouteCancellationTokenSource?.Dispose();
                _navigationByCarRouteCancellationTokenSource = null;
                NavigationRouteByCar = navigateOnCarRoute;
            }
        }

        /// <summary>
        /// Routes from the asset to the destination, not from the user. The token is checked only
        /// before the request is sent, and the walking-route DTOs are reused for both request and
        /// response.
        /// </summary>
        private async Task<NavigateOnFootRouteDto> GetNavigationRouteByCar(
            AssetItemViewModel assetItemViewModel,
            Point destinationPoint,
            CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return null;
            }

            var request = new NavigateOnFootRequestDto
            {
                StartLatitude = (double)assetItemViewModel.Latitude,
                StartLongitude = (double)assetItemViewModel.Longitude,
                DestinationLatitude = destinationPoint.Latitude,
                DestinationLongitude = destinationPoint.Longitude,
            };
            var response = await _userService.GetNavigationByCarRoute(request);
            if (!response.Success || response.Result == null)
            {
                return null;
            }

            return response.Result;
        }
    }
}
