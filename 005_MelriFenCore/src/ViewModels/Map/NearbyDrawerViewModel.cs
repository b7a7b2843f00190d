/*
 * Drives the nearby-assets drawer on the map. It exposes the nearby service's asset collection and
 * works out empty-state texts and button visibility from three inputs: whether the list is empty,
 * whether a filter is set on MapViewModel.Instance, and cached GPS and permission flags. The flags
 * start from the availability service and are then updated from messenger messages, and each
 * handler raises PropertyChanged for the derived properties it affects. Commands mostly hand off
 * to MapViewModel.Instance or publish messages: selecting an asset, clearing filters, requesting
 * location access, and opening help, search or the radar drawer.
 */
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Base;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Core.ViewModels.Map
{
    public class NearbyDrawerViewModel : BaseViewModel
    {
        private readonly INearbyService _nearbyService;
        private readonly IRadarService _radarService;
        private readonly ICountryManager _countryManager;
        private readonly IStoryService _storyService;
        private readonly ICustomerSupportProvider _csProvider;
        private readonly IReservationService _reservationService;
        private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;
        private readonly ILocationProvider _locationProvider;
        /// <summary>
        /// The GPS state is read once in the constructor and afterwards changes only through
        /// OnLocationAvailabilityChangedBehaviour. The computed properties read this cached value
        /// and never query the service.
        /// </summary>
        private bool _gpsEnabled;
        /// <summary>
        /// This stays false until Initialize has awaited the permission check, so before that the
        /// drawer behaves as if permission is missing.
        /// </summary>
        private bool _locationPermissionGranted;
        /// <summary>
        /// Both tokens are held in fields because the MvvmCross messenger holds subscriptions
        /// weakly by default, and a collected token ends its subscription.
        /// </summary>
        private readonly MvxSubscriptionToken _languageChangedToken;
        private readonly MvxSubscriptionToken _nearbyAssetsLoadedToken;

        public NearbyDrawerViewModel(INearbyService nearbyService, IRadarService radarService, IReservationService reservationService,
            ICustomerSupportProvider customerSupportProvider, ICountryManager countryManager, IStoryService storyService, IGeoLocationServiceAvailability geoLocationServiceAvailability,
            ILocationProvider locationProvider)
        {
            _nearbyService = nearbyService;
            _radarService = radarService;
            _countryManager = countryManager;
            _storyService = storyService;
            _csProvider = customerSupportProvider;
            _reservationService = reservationService;
            _geoLocationServiceAvailability = geoLocationServiceAvailability;
            _locationProvider = locationProvider;
            _gpsEnabled = _geoLocationServiceAvailability.IsServiceEnabled();

            OpenItemCommand = new MvxAsyncCommand<AssetItemViewModel>(async (item) =>
            {
                // Placeholder rows and the asset already selected on the map are ignored, so
                // tapping the same asset again neither reselects it nor logs a second event.
                if (item.IsPlaceholder || item.Equals(MapViewModel.Instance.SelectedAssetItem))
                    return;
				
                // The tracking event is logged only after the map controller has finished
                // selecting.
                await MapViewModel.Instance.SetSelectedItemInMapController(item);
                EventTracker.AssetNearbyItemSelected();
            });

            OpenServiceFilterCommand = new MvxCommand(() =>
            {
                MapViewModel.Instance.OpenServiceFilterCommand.Execute();
            });

            OpenRadarCommand = new MvxAsyncCommand(OpenRadarCommandBehaviour);

            OpenHelpCommand = new MvxAsyncCommand(OpenHelpCommandBehaviour);

            NoNearbyAssetsActionCommand = new MvxAsyncCommand(NoNearbyAssetActionCommandBehaviour);

            NoGpsEnabledActionCommand = new MvxCommand(NoGpsEnabledActionCommandBehaviour);

            OpenSearchAddressCommand = new AsyncCommand(OpenSearchAddressCommandBehavior);

            _languageChangedToken = CommonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChanged);
            _nearbyAssetsLoadedToken = CommonService.Messenger.Subscribe<NearbyAssetsLoadedMessage>(OnNearbyAssetsLoaded);
        }

        

        /// <summary>
        /// Properties derived from this collection, such as NoNearbyAssets, are re-raised only when
        /// a NearbyAssetsLoadedMessage arrives.
        /// </summary>
        public ObservableCollection<AssetItemViewModel> NearbyAssets => _nearbyService.NearbyAssets;

        /// <summary>
        /// This is true when service filters or filter chips are selected on the map view model.
        /// </summary>
        public bool IsFilterApplied => MapViewModel.Instance.ServiceFilterItems.Any() ||
                                           MapViewModel.Instance.SelectedFilterChips.Any();

        public IMvxCommand<AssetItemViewModel> OpenItemCommand { get; set; }

        public IMvxCommand OpenServiceFilterCommand { get; set; }

        public IMvxCommand OpenRadarCommand { get; set; }

        public IMvxCommand OpenHelpCommand { get; private set; }

        public IMvxCommand NoNearbyAssetsActionCommand { get; set; }

        public IMvxCommand NoGpsEnabledActionCommand { get; set; }

        public AsyncCommand OpenSearchAddressCommand { get;}

        public int FilteredAssetsCount => MapViewModel.Instance.FilteredAssetsCount;

        /// <summary>
        /// The button shows only for an empty list, and only if a filter could be cleared or
        /// permission could be granted. For example, an empty list with no filter and permission
        /// granted gives false.
        /// </summary>
        public bool NoNearbyAssetsBtnVisible => (NoNearbyAssets && IsFilterApplied) ||
                                                (NoNearbyAssets && !_locationPermissionGranted);

        /// <summary>
        /// This is independent of the button above. Both can be visible when the list is empty, GPS
        /// is off and permission is missing.
        /// </summary>
        public bool NoGpsBtnVisible => NoNearbyAssets && !_gpsEnabled;

        public bool NoNearbyAssets => NearbyAssets.Count == 0;

        public string NoNearbyAssetsText
        {
            get
            {
                // The checks run in priority order: GPS and permission both missing, then GPS off,
                // then an active filter, and otherwise the precise-location prompt. For example,
                // GPS on, permission missing and no filter falls through to the precise-location
                // text.
                if (!_gpsEnabled && !_locationPermissionGranted)
                    return "NearbyDrawerViewModel.EnableLocationText".GetTranslated();

                if (!_gpsEnabled)
                    return "NearbyDrawerViewModel.EnableGpsText".GetTranslated();

                if (IsFilterApplied)
                    return "NearbyDrawerViewModel.NoCarsFilterText".GetTranslated();

                return "NearbyDrawerViewModel.GivePreciseLocationAccessText".GetTranslated();
            }
        }

        public string NoNearbyAssetsActionText
        {
            get
            {
                // The filter label is used only when a filter is set and both GPS and permission
                // are available. Every other case gets the grant-access label.
                if (IsFilterApplied && _gpsEnabled && _locationPermissionGranted) 
                    return "NearbyDrawerViewModel.NoCarsFilterActionText".GetTranslated();

                return "NearbyDrawerViewModel.GrantLocationAccessActionText".GetTranslated();
            }
        }

        /// <summary>
        /// If AuthorizeService is null, this counts as logged out. Both normal and passcode logins
        /// count as logged in.
        /// </summary>
        public bool IsLoggedIn => CommonService.AuthorizeService?.Status == AuthStatus.LoggedIn || CommonService.AuthorizeService?.Status == AuthStatus.LoggedInWithPasscode;

        public bool IsRadarActive => _radarService.IsRadarActive;

        public override async Task Initialize()
        {
            await base.Initialize();
            // The permission flag is set only here, after base initialization has completed.
            _locationPermissionGranted =  await _geoLocationServiceAvailability.ArePermissionsGranted();
            _nearbyService.Initialize();
            _storyService.PreloadStoryPagesIfNotSeen(StoryType.Radar);

            // Auth and radar updates below are delivered on the main thread. The filter and
            // location handlers use Subscribe, so they run on whichever thread publishes.
            CommonService.Messenger.Subscribe<ServiceFilterAppliedMessage>(OnServiceFilterAppliedMessageBehavior);

            CommonService.Messenger.SubscribeOnMainThread<AuthStatusChangedMessage>((obj) =>
            {
                RaisePropertyChanged(nameof(IsLoggedIn));
            });

            CommonService.Messenger.SubscribeOnMainThread<RadarModelChangedMessage>((obj) =>
            {
                RaisePropertyChanged(nameof(IsRadarActive));
                RaisePropertyChanged(nameof(IsFilterApplied));
            });

            CommonService.Messenger.Subscribe<GeoLocationServiceStatusAfterMapControllerMessage>(OnLocationAvailabilityChangedBehaviour);
            // This is published last, after every subscription exists, and carries this drawer
            // instance to its listeners.
            CommonService.Messenger.Publish(new NearbyDrawerInitializedMessage(this));
        }

        private void OnServiceFilterAppliedMessageBehavior(ServiceFilterAppliedMessage obj)
        {
            RaisePropertyChanged(nameof(IsFilterApplied));
            RaisePropertyChanged(nameof(FilteredAssetsCount));
        }

        private void OnLocationAvailabilityChangedBehaviour(GeoLocationServiceStatusAfterMapControllerMessage message)
        {
            // A flag changes only when the message carries a value for it, so a message that
            // reports just one of them leaves the other as it was.
            if(message.LocationServiceEnabled.HasValue)
                _gpsEnabled = (bool)message.LocationServiceEnabled;
            
            if(message.PermissionGranted.HasValue)
                _locationPermissionGranted = (bool) message.PermissionGranted;

            RaisePropertyChanged(nameof(NoNearbyAssetsBtnVisible));
            RaisePropertyChanged(nameof(NoNearbyAssetsActionText));
            RaisePropertyChanged(nameof(NoGpsBtnVisible));
        }
        
        private async Task NoNearbyAssetActionCommandBehaviour()
        {
            // Without permission, the platform permission request runs and is told whether precise
            // location is enabled. Otherwise filters are cleared by publishing empty filter and
            // chip lists on the main thread; this class's own filter handler also receives that
            // message.
            if (!_locationPermissionGranted)
                await PermissionsHelper.CheckAndRequestLocationPermission(_geoLocationServiceAvailability.IsPreciseLocationEnabled());
            else
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    CommonService.Messenger.Publish(new ServiceFilterAppliedMessage(this, new List<ServiceFilterItemViewModel>(), new List<ServiceFilterChipsViewModel>()));
                });
        }

        private void NoGpsEnabledActionCommandBehaviour()
        {
            // This does nothing when GPS is already on. On Android the availability service is
            // asked to prompt for activation, and on other platforms the app's settings page
            // opens.
            if (_gpsEnabled)
                return;
            if (IsAndroid)
                _geoLocationServiceAvailability.RequestForActivation();
            else
                AppInfo.ShowSettingsUI();
        }

        private async Task OpenSearchAddressCommandBehavior()
        {
            // The event is logged on every tap, before availability is checked, with null
            // coordinates when no location is saved.
            EventTracker.PriceEstimationViewed
                (_locationProvider.SavedLocation?.Latitude, _locationProvider.SavedLocation?.Longitude);

            if (await _geoLocationServiceAvailability.IsLocationAvailable())
                MapViewModel.Instance.SearchAddressCommand.Execute();
            else
                await _geoLocationServiceAvailability.ShowNoGpsUserDialog();
        }

        private async Task OpenHelpCommandBehaviour()
        {
            // The offline notice does not stop the method, which still tries to open help.
            if (!NetworkService.IsNetworkAvailable)
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());

            try
            {
                // Passcode logins open the customer-support home. Everyone else gets the country's
                // FAQ in the external browser, and the English URL is used only when the UI
                // culture is exactly en-US, so en-GB gets the other address.
                if (CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode)
                    _csProvider.OpenHome();
                else
                    await Browser.OpenAsync(CultureInfo.CurrentUICulture.Name == "en-US"
                        ? _countryManager.CurrentCountryConfig.SupportFaqEnUrl
                        : _countryManager.CurrentCountryConfig.SupportFaqAddress, BrowserLaunchMode.External);

            }
            catch (Exception ex)
            {
                // A failure on either path is logged and shown as a generic error. The finally
                // block records the FAQ event whether or not opening succeeded.
                Logger.Error(ex.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
            finally
            {
                EventTracker.HelpFaqOpened();
            }

        }

        private async Task OpenRadarCommandBehaviour()
        {
            // Logged-out users are sent to the welcome screen instead of the radar.
            if (CommonService.AuthorizeService.Status == AuthStatus.LoggedOut)
            {
                await Navigation.Navigate<WelcomeViewModel>();
                return;
            }

            // Taps are ignored without feedback until the initial reservation data has loaded.
            if (!_reservationService.IsInitialReservationDataLoaded)
                return;
            
            // The radar story is awaited first, so if it is unseen it is shown before the drawer
            // is asked to open half-way.
            await _storyService.ShowIfNotSeen(StoryCaller.NearbyDrawer, StoryType.Radar);
            CommonService.Messenger.Publish(new RadarDrawerStateChangedMessage(this, DrawerState.HalfOpened));
        }

        private void OnLanguageChanged(LanguageChangedMessage obj)
        {
            // Only the texts are raised, so bindings re-read them and translate them again in the
            // new language.
            RaisePropertyChanged(nameof(NoNearbyAssetsText));
            RaisePropertyChanged(nameof(NoNearbyAssetsActionText));
        }

        private void OnNearbyAssetsLoaded(NearbyAssetsLoadedMessage obj)
        {
            // Every property derived from the asset list is raised, because the list count feeds
            // both the texts and the button visibility.
            RaisePropertyChanged(nameof(NoNearbyAssets));
            RaisePropertyChanged(nameof(FilteredAssetsCount));
            RaisePropertyChanged(nameof(NearbyAssets));
            RaisePropertyChanged(nameof(NoNearbyAssetsText));
            RaisePropertyChanged(nameof(NoNearbyAssetsActionText));
            RaisePropertyChanged(nameof(NoNearbyAssetsBtnVisible));
            RaisePropertyChanged(nameof(NoGpsBtnVisible));
        }

    }
}
