/*
 * Keeps one list of toast view models and exposes it to the UI as three views, one per screen
 * position, each sorted by priority. Messenger messages, a map camera event and a one-shot timer
 * decide which toasts to add or remove. Every add goes through the ShowToast overloads, which pick
 * a display type and view model class and ignore duplicates. Every removal goes through HideToast
 * or ClearNonNewsToasts. Nothing is subscribed until Initialize runs. The service starts
 * suspended, so the views stay empty until an ActiveAccountInfoHandledMessage arrives, and list
 * changes are announced through ToastsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.SwitchCountry;
using MelriFen.Core.ViewModels.Misc.Toasts;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;
using MelriFen.Core.ViewModels.Profile;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using MelriFen.Core.ViewModels.Reservation;
using Microsoft.Maui.Devices.Sensors;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json.Bson;
using AppSettingsViewModel = MelriFen.Core.ViewModels.Misc.AppSettingsViewModel;
using Logger = MelriFen.Core.Utils.Logger;
using LanguageExtensions = MelriFen.Core.Extensions.LanguageExtensions;

namespace MelriFen.Core.Services.Business.Toast
{
    public class ToastService : IToastService
    {
        /// <summary>
        /// Serves two purposes: it is the radius of the quick radar that the NoNearby toast
        /// creates, and the nearest-asset distance above which that toast is offered.
        /// </summary>
        private const int NoNearbyToastMinDistanceRadiusMeters = 300;
        /// <summary>
        /// ShowToast rejects a toast whose type and id match an existing one, so the two
        /// ForgotBelongings toasts need distinct ids to coexist. Both must also be non-zero,
        /// because HideToast treats id 0 as every toast of the type.
        /// </summary>
        private const int ForgotBelongingsToastNearbyId = 1;
        private const int ForgotBelongingsToastReservationId = 2;
        private const string ForgotBelongingsIconName = "ico_toast_forgot_belongings";

        private readonly ICommonService _commonService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IEventTracker _eventTracker;
        private readonly ICountryManager _countryManager;
        private readonly IStoryService _storyService;
        private readonly IUserProfileService _userProfileService;
        private readonly IReservationService _reservationService;
        private readonly IRadarService _radarService;
        private readonly IMainMapController _mainMapController;

        /// <summary>
        /// The views sort ascending on this value first, then on the display priority. Types with
        /// no entry fall back to Medium in GetToastTypePriority.
        /// </summary>
        private readonly Dictionary<ToastType, ToastPriority> _toastTypePriorityMap;
        private readonly Dictionary<ToastDisplayType, ToastPriority> _toastDisplayTypePriorityMap;

        /// <summary>
        /// Set only by the user closing the matching ForgotBelongings toast. Nothing in this class
        /// resets either flag, so a closed toast stays away for the life of the service.
        /// </summary>
        private bool _isForgotBelongingsNearbyToastClosed;
        private bool _isForgotBelongingsReservationToastClosed;
        /// <summary>
        /// Stops the parking zones story from being opened twice while one Show call and its
        /// trailing delay are still running.
        /// </summary>
        private bool _isParkingZonesInfoActionRunning;
        /// <summary>
        /// While true, ShowNews still removes stale news toasts but adds none. It is set by
        /// HideToast through its ref parameter and cleared by a completed passcode flow or a
        /// reported news navigation result.
        /// </summary>
        private bool _isNewsClosed;
        /// <summary>
        /// Starts true, so the three views return nothing until an ActiveAccountInfoHandledMessage
        /// clears it.
        /// </summary>
        private bool _isSuspended = true;

        /// <summary>
        /// Holds only the newest hide timer. Each parking zones message stops and replaces it, and
        /// the Elapsed callback compares against it to spot timers that were replaced.
        /// </summary>
        private Timer _parkingZonesChangedShowTimer;
        /// <summary>
        /// The country under the camera at the previous camera event. A change in it forces the old
        /// country switch toast out so a toast for the new country can be added.
        /// </summary>
        private CountryCode _lastSeenCountryCode;
        /// <summary>
        /// One field is shared by the news and country confirmation result subscriptions. Each new
        /// subscription overwrites the token stored before it.
        /// </summary>
        private MvxSubscriptionToken _navigationResultMessageToken;
        private List<IToast> _allToasts;

        /// <summary>
        /// Only stores dependencies and builds the priority maps. Message handling begins with
        /// Initialize.
        /// </summary>
        public ToastService(ICommonService commonService, IMvxNavigationService navigationService,
            IEventTracker eventTracker, ICountryManager countryManager, IStoryService storyService,
            IUserProfileService userProfileService, IReservationService reservationService,
            IRadarService radarService, IMainMapController mainMapController)
        {
            _commonService = commonService;
            _navigationService = navigationService;
            _eventTracker = eventTracker;
            _countryManager = countryManager;
            _storyService = storyService;
            _userProfileService = userProfileService;
            _reservationService = reservationService;
            _radarService = radarService;
            _mainMapController = mainMapController;

            // ForgotBelongings, NoNearby and LoyaltyLevel share Medium, so among them order comes
            // from display priority and then from descending Id.
            _toastTypePriorityMap = new Dictionary<ToastType, ToastPriority>
            {
                { ToastType.ParkingZoneChanged, ToastPriority.Highest },
                { ToastType.CountryChangeByMap, ToastPriority.High },
                { ToastType.ForgotBelongings, ToastPriority.Medium },
                { ToastType.NoNearby, ToastPriority.Medium },
                { ToastType.LoyaltyLevel, ToastPriority.Medium },
                { ToastType.News, ToastPriority.Lowest },
            };
            _toastDisplayTypePriorityMap = new Dictionary<ToastDisplayType, ToastPriority>
            {
                { ToastDisplayType.FeatureToast, ToastPriority.Highest },
                { ToastDisplayType.SystemToast, ToastPriority.High },
                { ToastDisplayType.PromotionalToast, ToastPriority.Medium },
            };

            _allToasts = new List<IToast>();
        }

        /// <summary>
        /// The query is deferred. _isSuspended is checked when the property is read, and the list
        /// is read each time the result is enumerated. Ties on both priorities put the higher Id
        /// first.
        /// </summary>
        public IEnumerable<IToast> NearbyToasts => _isSuspended
            ? Enumerable.Empty<IToast>()
            : _allToasts.Where(t => t.Position == ToastPosition.Nearby)
                .OrderBy(i => i.TypePriority).ThenBy(i => i.DisplayTypePriority).ThenByDescending(i => i.Id);

        /// <summary>
        /// Same ordering as NearbyToasts. Of the toasts shown here, only the parking zones changed
        /// toast uses this position.
        /// </summary>
        public IEnumerable<IToast> AssetToasts => _isSuspended
            ? Enumerable.Empty<IToast>()
            : _allToasts.Where(t => t.Position == ToastPosition.Asset)
                .OrderBy(i => i.TypePriority).ThenBy(i => i.DisplayTypePriority).ThenByDescending(i => i.Id);

        /// <summary>
        /// Same ordering as NearbyToasts. Only the ForgotBelongings toast with id 2 uses this
        /// position.
        /// </summary>
        public IEnumerable<IToast> ReservationToasts => _isSuspended
            ? Enumerable.Empty<IToast>()
            : _allToasts.Where(t => t.Position == ToastPosition.Reservation)
                .OrderBy(i => i.TypePriority).ThenBy(i => i.DisplayTypePriority).ThenByDescending(i => i.Id);

        /// <summary>
        /// Removals raise this even while suspended. Adds raise it only when not suspended, and
        /// ending a suspension raises it once so the UI re-reads the views.
        /// </summary>
        public event EventHandler ToastsChanged;

        /// <summary>
        /// Call it once. A second call would register every handler and the camera handler a second
        /// time. Strong references keep this service reachable from the messenger.
        /// </summary>
        public void Initialize()
        {
            // Handlers registered with Subscribe run on the publisher's thread. Those registered
            // with SubscribeOnMainThread are marshalled to the main thread.
            _commonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted,
                MvxReference.Strong);
            _commonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnMainThread<NewsReceivedMessage>(OnNewsReceived, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnMainThread<AuthStatusChangedMessage>(OnAuthStatusChanged,
                MvxReference.Strong);
            _commonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChanged, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnMainThread<ParkingZonesChangedMessage>(
                OnParkingZonesChangedMessageReceived, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnMainThread<CurrentReservationsUpdatedMessage>(
                OnCurrentReservationUpdated, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnMainThread<RadarModelChangedMessage>(
                OnRadarModelChangedMessageReceived, MvxReference.Strong);
            _commonService.Messenger.SubscribeOnMainThread<NearbyAssetsLoadedMessage>(
                OnNearbyAssetsLoadedMessage, MvxReference.Strong);
            _commonService.Messenger.Subscribe<WillShowActiveAccountInfoMessage>(OnWillShowActiveAccountInfoMessage,
                MvxReference.Strong);
            _commonService.Messenger.Subscribe<ActiveAccountInfoHandledMessage>(OnActiveAccountInfoHandledMessage,
                MvxReference.Strong);

            // Requires MapViewModel.Instance to exist when Initialize runs.
            MapViewModel.Instance.CameraPositionChanged +=
                HandleMapCameraPositionChanged;
        }

        /// <summary>
        /// Lets news toasts appear again on the next NewsReceivedMessage after a passcode flow
        /// completes.
        /// </summary>
        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage message)
        {
            _isNewsClosed = false;
        }

        /// <summary>
        /// Loyalty and ForgotBelongings toasts both read the profile, so both are recomputed on
        /// every update.
        /// </summary>
        private void OnProfileDataUpdated(ProfileDataUpdatedMessage obj)
        {
            HandleLoyaltyToasts();
            HandleForgotBelongingsToast();
        }

        /// <summary>
        /// Removes every news toast first, so ShowNews finds nothing stale and adds every item in
        /// the message. This is how updated titles or texts replace the old toasts.
        /// </summary>
        private void OnNewsReceived(NewsReceivedMessage message)
        {
            // HideToast needs a ref flag. This local absorbs the write so _isNewsClosed keeps its
            // value.
            bool fakeCloseFlag = true;
            HideToast(ToastType.News, ref fakeCloseFlag);
            ShowNews(message.Parameter);
        }

        /// <summary>
        /// On logout, HideToast receives the real _isNewsClosed, which becomes true if any news
        /// toast existed. That blocks news until a passcode flow completes or a news screen reports
        /// back.
        /// </summary>
        private void OnAuthStatusChanged(AuthStatusChangedMessage message)
        {
            if (message.Parameter == AuthStatus.LoggedOut)
            {
                ClearNonNewsToasts();
                HideToast(ToastType.News, ref _isNewsClosed);
            }
        }

        /// <summary>
        /// Toast texts are translated when a toast is created, so the old ones are dropped. Only
        /// loyalty is rebuilt here; the others come back when their own triggers fire.
        /// </summary>
        private void OnLanguageChanged(LanguageChangedMessage obj)
        {
            ClearNonNewsToasts();
            HandleLoyaltyToasts();
        }

        /// <summary>
        /// Each message either hides the parking zones toast or replaces it, together with a fresh
        /// timer that removes it after message.Duration.
        /// </summary>
        private void OnParkingZonesChangedMessageReceived(ParkingZonesChangedMessage message)
        {
            var type = ToastType.ParkingZoneChanged;
            // Captured by the timer and close lambdas only to satisfy HideToast's ref parameter.
            // Its value is never read.
            bool closeFlag = true;
            if (_parkingZonesChangedShowTimer != null)
            {
                // Stopping the previous timer keeps it from removing the toast that this message
                // is about to show.
                _parkingZonesChangedShowTimer.Stop();
                _parkingZonesChangedShowTimer.Dispose();
            }

            if (message.HideToast)
            {
                HideToast(type, ref closeFlag);
                return;
            }

            // The interval uses the whole Duration. For example, 1 minute 5 seconds gives
            // 65000 ms.
            var showTimer = new Timer
            {
                Interval = message.Duration.TotalMilliseconds,
                AutoReset = false
            };
            // Stored so the next message can stop this timer and the Elapsed callback can check
            // that it is still current.
            _parkingZonesChangedShowTimer = showTimer;
            // Elapsed fires on a thread-pool thread, so the removal of the toast is passed to the
            // main thread once the duration has passed.
            showTimer.Elapsed += (sender, args) =>
            {
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    // A newer message may have replaced the timer after this callback was posted.
                    // In that case the callback does nothing, so the newer toast is not removed
                    // early.
                    if (_parkingZonesChangedShowTimer != showTimer)
                    {
                        return;
                    }

                    showTimer.Stop();
                    showTimer.Dispose();
                    _parkingZonesChangedShowTimer = null;
                    HideToast(type, ref closeFlag);
                });
            };
            // The timer starts before the toast is added, so the Duration counts from the moment
            // the message is handled.
            _parkingZonesChangedShowTimer.Start();

            // ShowToast skips a toast whose type and id already exist. Removing the current one
            // first lets the new message text replace it.
            HideToast(type, ref closeFlag);
            ShowToast(type, ToastPosition.Asset,
                LanguageExtensions.GetTranslated("ToastService.ParkingZonesChangedTitle"),
                message.TranslatedMessage, "toast_alert", string.Empty, GetParkingZonesInfoClickAction(),
                () => { HideToast(type, ref closeFlag); });
        }

        /// <summary>
        /// The reservation toast depends on whether the current reservation's asset is among the
        /// recently used vehicles.
        /// </summary>
        private void OnCurrentReservationUpdated(
            CurrentReservationsUpdatedMessage currentReservationsUpdatedMessage)
        {
            HandleForgotBelongingsToast();
        }

        /// <summary>
        /// The nearby ForgotBelongings toast depends on the radar filter, so it is recomputed
        /// first. An active radar makes the NoNearby offer pointless, so that toast is removed.
        /// </summary>
        private void OnRadarModelChangedMessageReceived(
            RadarModelChangedMessage radarModelChangedMessage)
        {
            HandleForgotBelongingsToast();
            if (!_radarService.IsRadarActive)
            {
                return;
            }

            bool fakeCloseFlag = true;
            HideToast(ToastType.NoNearby, ref fakeCloseFlag);
        }

        /// <summary>
        /// Creates a quick radar centred on the saved location with the 300 m radius and no
        /// automatic reservation. It copies the map's selected filter chips and checked service
        /// filters. Without a saved location it returns without any feedback.
        /// </summary>
        private async Task NoNearbySetRadar()
        {
            var locationProvider = Mvx.IoCProvider.Resolve<ILocationProvider>();
            if (locationProvider.SavedLocation == null)
            {
                return;
            }

            var response = await _radarService.SetRadarAsync(
                new RadarModel()
                {
                    Latitude = locationProvider.SavedLocation.Latitude,
                    Longitude = locationProvider.SavedLocation.Longitude,
                    Radius = NoNearbyToastMinDistanceRadiusMeters,
                    AutoReserveCar = false,
                    IsQuickRadar = true,
                    ValidFrom = DateTimeOffset.Now,
                    RadarFilter = new RadarFilterModel()
                    {
                        FilterChips = MapViewModel.Instance.SelectedFilterChips.Select(a => a.ServiceFilterChip)
                            .ToList(),
                        FilterServices = MapViewModel.Instance.ServiceFilterItems.Where(x => x.IsChecked)
                            .Select(a => a.Id).ToList()
                    }
                });

            // On success the NoNearby toast is removed. On failure the response is shown as an
            // error and the toast stays.
            if (response.Success)
            {
                _eventTracker.ShortRadarEnabled(locationProvider.SavedLocation?.Latitude,
                    locationProvider.SavedLocation?.Longitude);
                bool fakeCloseFlag = true;
                HideToast(ToastType.NoNearby, ref fakeCloseFlag);
            }
            else
            {
                await _commonService.NotificationService.ErrorAsync(response);
            }
        }

        /// <summary>
        /// Offers the NoNearby toast only while no radar is active and a saved location exists. The
        /// first listed asset must be farther than 300 m, or the list must be empty while location
        /// is available. For example, MetersTo 450 shows the toast and 250 hides it. Every path
        /// that neither shows it nor finds it already present falls through to the hide.
        /// </summary>
        private void OnNearbyAssetsLoadedMessage(NearbyAssetsLoadedMessage obj)
        {
            bool fakeCloseFlag;
            if (!_radarService.IsRadarActive)
            {
                var assetItemViewModel = obj.NearbyNearbyAssets.FirstOrDefault();
                bool isDistanceAboveMinForToast = assetItemViewModel != null &&
                                                  assetItemViewModel.MetersTo >
                                                  NoNearbyToastMinDistanceRadiusMeters;
                // The availability check is awaited synchronously through Result. It is evaluated
                // only when the asset list is empty.
                if (isDistanceAboveMinForToast || (obj.NearbyNearbyAssets.Count == 0 &&
                    Mvx.IoCProvider.Resolve<IGeoLocationServiceAvailability>().IsLocationAvailable().Result))
                {
                    if (Mvx.IoCProvider.Resolve<ILocationProvider>().SavedLocation != null)
                    {
                        // Returning here keeps the existing toast. It also avoids logging
                        // ShortRadarToastShown again for every asset reload.
                        if (_allToasts.Any(t => t.Type == ToastType.NoNearby))
                        {
                            return;
                        }

                        // WhenAll waits for both the radar call and a 2000 ms delay, so the
                        // progress display lasts at least two seconds even when the radar is set
                        // faster. ProgressAsync is not awaited.
                        Action mainAction = () =>
                        {
                            var delayTask = Task.Delay(2000);
                            var setRadarTask = Task.WhenAll(NoNearbySetRadar(), delayTask);
                            _commonService.NotificationService.ProgressAsync(
                                LanguageExtensions.GetTranslated("ToastService.NoNearbyActionTitle"),
                                LanguageExtensions.GetTranslated("ToastService.NoNearbyActivatingDescription"),
                                setRadarTask);
                        };
                        // The close action passed here is empty. Unlike the other toasts, this one
                        // is removed only by the hide paths in this class.
                        ShowToast(ToastType.NoNearby, ToastPosition.Nearby,
                            LanguageExtensions.GetTranslated("ToastService.NoNearbyTitle"),
                            LanguageExtensions.GetTranslated("ToastService.NoNearbyDescription"),
                            "toast_no_nearby", string.Empty, mainAction, () => { },
                            LanguageExtensions.GetTranslated("ToastService.NoNearbyNotify"));
                        var locationProvider = Mvx.IoCProvider.Resolve<ILocationProvider>();
                        _eventTracker.ShortRadarToastShown(locationProvider.SavedLocation?.Latitude,
                            locationProvider.SavedLocation?.Longitude);
                        return;
                    }
                }
            }

            fakeCloseFlag = true;
            HideToast(ToastType.NoNearby, ref fakeCloseFlag);
        }

        /// <summary>
        /// Ends the suspension only once, then raises ToastsChanged so the UI reads toasts that
        /// were stored while suspended.
        /// </summary>
        private void OnActiveAccountInfoHandledMessage(ActiveAccountInfoHandledMessage activeAccountInfoHandledMessage)
        {
            if (!_isSuspended)
            {
                return;
            }

            _isSuspended = false;
            ToastsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a suspension only if not already suspended. Toasts added meanwhile are kept but
        /// not announced.
        /// </summary>
        private void OnWillShowActiveAccountInfoMessage(WillShowActiveAccountInfoMessage obj)
        {
            if (_isSuspended)
            {
                return;
            }

            _isSuspended = true;
            ToastsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Syncs the news toasts with newsList by Id. Stale news toasts are removed even when
        /// _isNewsClosed is set; new ones are added only when it is not.
        /// </summary>
        private void ShowNews(IEnumerable<NewsSummaryDto> newsList)
        {
            var newsToToastsToDelete = _allToasts.Where(t =>
                t.Type == ToastType.News && !newsList.Any(i => i.Id == t.Id));
            var newsToAdd = newsList.Where(i => !_allToasts.Any(t =>
                i.Id == t.Id && t.Type == ToastType.News)).ToList();

            bool fakeCloseFlag = true;
            // ToList materialises the deferred query before HideToast changes _allToasts, which
            // the query reads. Each news toast uses its news Id as toast Id, so only that toast is
            // removed.
            newsToToastsToDelete.ToList().ForEach(n => HideToast(ToastType.News, ref fakeCloseFlag, n.Id));

            if (_isNewsClosed)
            {
                return;
            }

            newsToAdd.ToList().ForEach(news =>
            {
                // Tapping removes the toast with the real _isNewsClosed flag, so other news stays
                // blocked until OnNewsNavigationResultMessage clears it. A result handler is
                // subscribed before navigating, and the class name is passed so the handler can
                // recognise its own result. Failures are only logged.
                Action mainAction = async () =>
                {
                    try
                    {
                        HideToast(ToastType.News, ref _isNewsClosed, news.Id);
                        var newsDetailsResponse = await Mvx.IoCProvider.Resolve<INewsService>()
                            .FetchNewsDetails(news.Id, true);
                        if (newsDetailsResponse.Success && newsDetailsResponse.Result != null)
                        {
                            _navigationResultMessageToken =
                                _commonService.Messenger.Subscribe<NavigationResultMessage<bool>>(
                                    OnNewsNavigationResultMessage);
                            await _navigationService.Navigate<NewsViewModel, NewsViewModel.NavParameter>(
                                new NewsViewModel.NavParameter(
                                    newsDetailsResponse.Result, GetType().Name));
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Error(exception);
                    }
                };

                // Uses the overload that takes a display type, so the display type comes from the
                // news item instead of the type mapping. Promotional news shows its title as the
                // message too.
                ShowToast(news.Id, ToastType.News, ToastPosition.Nearby, news.DisplayType, news.Title,
                    news.DisplayType == ToastDisplayType.PromotionalToast ? news.Title : news.ShortDescription,
                    string.Empty, news.IconUrl, mainAction, () =>
                    {
                        // Closing a news toast sets _isNewsClosed, which blocks further news until
                        // the flag is reset.
                        HideToast(ToastType.News, ref _isNewsClosed, news.Id);
                    });
            });
        }

        /// <summary>
        /// Results meant for other callers are ignored by matching NameFor against the class name.
        /// A match ends the subscription, logs the open and lets news appear again.
        /// </summary>
        private void OnNewsNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            if (navigationResultMessage.NameFor != GetType().Name)
            {
                return;
            }

            _navigationResultMessageToken?.Dispose();
            _eventTracker.NewsOpened();
            _isNewsClosed = false;
        }

        /// <summary>
        /// Builds the tap action for either ForgotBelongings toast. It opens an information screen
        /// with two buttons: findCarFunc and getHelpFunc.
        /// </summary>
        private Action GetForgotBelongingsToastAction(bool isReservation)
        {
            // For the reservation toast this returns true at once. Otherwise it tries, in order:
            // the reservation tab if the last recently used vehicle is the reserved asset;
            // selecting that vehicle on the map; reusing a radar that already targets it; and
            // finally creating a belongings radar at the current map position. It returns false on
            // cancel, missing data or any error.
            Func<Task<bool>> findCarFunc = async () =>
            {
                try
                {
                    if (isReservation)
                    {
                        return true;
                    }

                    var reservation = _reservationService.CurrentReservations?.FirstOrDefault();
                    var reservationAssetId = reservation?.AssetId;
                    var recentlyUsedVehicleId =
                        _userProfileService.ProfileData?.RecentlyUsedVehicles?.LastOrDefault();
                    var belongingsReservationId = _userProfileService.ProfileData?.LatestReservationIdForBelongings;

                    if (recentlyUsedVehicleId.HasValue && reservationAssetId.HasValue &&
                        recentlyUsedVehicleId.Value == reservationAssetId.Value)
                    {
                        ViewModelLoader.Load<MainViewModel>().ShowTabInteraction
                            .Raise(MainViewTab.Reservation);
                        return true;
                    }

                    // value is read only when the assets map exists and TryGetValue found the
                    // vehicle. A missing map counts as not found.
                    var asset = recentlyUsedVehicleId.HasValue &&
                                (MapViewModel.Instance.Assets?.TryGetValue(recentlyUsedVehicleId.Value,
                                     out var value) ??
                                 false)
                        ? value
                        : null;
                    if (recentlyUsedVehicleId.HasValue && asset != null)
                    {
                        ViewModelLoader.Load<MainViewModel>().ShowTabInteraction.Raise(MainViewTab.Map);
                        await MapViewModel.Instance.SetSelectedItemInMapController(asset);
                        return true;
                    }

                    // An active radar that already targets this vehicle counts as done. The map
                    // tab is shown and no new radar is created.
                    if (_radarService.IsRadarActive &&
                        _radarService.RadarModel?.RadarFilter?.SpecificVehicleId != null &&
                        recentlyUsedVehicleId.HasValue)
                    {
                        if (_radarService.RadarModel.RadarFilter.SpecificVehicleId == recentlyUsedVehicleId)
                        {
                            ViewModelLoader.Load<MainViewModel>()
                                .ShowTabInteraction.Raise(MainViewTab.Map);
                            _commonService.NotificationService.InfoAsync(
                                LanguageExtensions
                                    .GetTranslated(
                                        "InformationViewModel.ForgotBelongingsRadarCreatedTitle"));
                            return true;
                        }
                    }

                    // Any active radar, whatever it targets, needs the user's consent before a
                    // belongings radar is created. If AlertAsync returns false, nothing changes
                    // and false is returned.
                    if (_radarService.IsRadarActive && !await _commonService.NotificationService.AlertAsync(
                            LanguageExtensions.GetTranslated("InformationViewModel.DisableCurrentRadarTitle"),
                            LanguageExtensions.GetTranslated("InformationViewModel.DisableCurrentRadarMessage"),
                            new List<PopoverButtonConfig>()
                            {
                                new PopoverButtonConfig(LanguageExtensions.GetTranslated("NotificationsOk"),
                                    PopoverButtonActionType.Primary, new AsyncCommand(() => Task.CompletedTask)),
                                new PopoverButtonConfig(LanguageExtensions.GetTranslated("NotificationsCancel"),
                                    PopoverButtonActionType.Secondary, new AsyncCommand(() => Task.CompletedTask))
                            }))
                    {
                        return false;
                    }

                    var currentPosition = _mainMapController.CurrentPosition;
                    // The belongings radar needs both a map position and the reservation id from
                    // the profile. Without either, an unknown error is shown.
                    if (currentPosition == null || !belongingsReservationId.HasValue)
                    {
                        Logger.Error("User position or latestReservationIdForBelongings is null");
                        await _commonService.NotificationService.UnknownErrorAsync();
                        return false;
                    }

                    var response = await _radarService.CreateRadarForBelongingsAsync(
                        new RadarForgotBelongingsDto()
                        {
                            Id = belongingsReservationId.Value,
                            Latitude = currentPosition.Latitude,
                            Longitude = currentPosition.Longitude
                        });
                    if (response.Success)
                    {
                        ViewModelLoader.Load<MainViewModel>().ShowTabInteraction.Raise(MainViewTab.Map);
                        _commonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated(
                            "InformationViewModel.ForgotBelongingsRadarCreatedTitle"));
                        return true;
                    }

                    await _commonService.NotificationService.ErrorAsync(response);
                    return false;
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                    await _commonService.NotificationService.UnknownErrorAsync();
                    return false;
                }
            };

            // Always returns false after the help popover has been shown.
            Func<Task<bool>> getHelpFunc = async () =>
            {
                await ViewModelLoader.Load<GetHelpPopoverViewModel>().ShowGetHelpPopover(GetHelpPopoverCaller
                    .ForgotBelongingsInformation);
                return false;
            };

            // The translated description is formatted with ForgotBelongingsMaxTripTimeMinutes as
            // argument 0 and ForgotBelongingsAvailabilityHours as argument 1.
            return async () =>
            {
                var navParam = new InformationViewModel.NavParameter(
                    LanguageExtensions.GetTranslated(
                        "InformationViewModel.ForgotBelongingsTitle"),
                    string.Format(
                        LanguageExtensions.GetTranslated(
                            "InformationViewModel.ForgotBelongingsDescription"),
                        AppSettingsViewModel.Instance.ForgotBelongingsMaxTripTimeMinutes,
                        AppSettingsViewModel.Instance.ForgotBelongingsAvailabilityHours),
                    findCarFunc,
                    LanguageExtensions.GetTranslated(
                        "InformationViewModel.ForgotBelongingsFindTheCar"), getHelpFunc,
                    LanguageExtensions.GetTranslated(
                        "InformationViewModel.ForgotBelongingsGetHelp"), "img_info_forgot_belongings");
                await _navigationService.Navigate<InformationViewModel, InformationViewModel.NavParameter>(navParam);
            };
        }

        /// <summary>
        /// Recomputes both ForgotBelongings toasts from the profile, the current reservation and
        /// the radar. Because ShowToast drops duplicates, repeated calls keep the toast that is
        /// already there. Exceptions are logged and leave the list as it was at that point.
        /// </summary>
        private void HandleForgotBelongingsToast()
        {
            try
            {
                bool fakeCloseNearbyFlag = true;
                bool fakeCloseReservationFlag = true;

                var recentlyUsedVehicles = _userProfileService.ProfileData?.RecentlyUsedVehicles;
                var currentReservationAssetId = _reservationService.CurrentReservations?.FirstOrDefault()?.AssetId;
                var latestReservationIdForBelongings = _userProfileService.ProfileData?.LatestReservationIdForBelongings;
                
                // True when the list is null or empty. Both toasts are then removed.
                if (!(recentlyUsedVehicles?.Count > 0))
                {
                    HideToast(ToastType.ForgotBelongings, ref fakeCloseNearbyFlag, ForgotBelongingsToastNearbyId);
                    HideToast(ToastType.ForgotBelongings, ref fakeCloseReservationFlag,
                        ForgotBelongingsToastReservationId);
                    return;
                }

                // Reservation toast: shown only if the user has not closed it and the first
                // current reservation's asset is among the recently used vehicles.
                if (!_isForgotBelongingsReservationToastClosed && currentReservationAssetId != null &&
                    recentlyUsedVehicles.Contains(currentReservationAssetId.Value))
                {
                    ShowToast(ForgotBelongingsToastReservationId,
                        ToastType.ForgotBelongings,
                        ToastPosition.Reservation,
                        LanguageExtensions.GetTranslated("ToastService.ForgotBelongingsTitle"),
                        LanguageExtensions.GetTranslated("ToastService.ForgotBelongingsMessage"),
                        ForgotBelongingsIconName,
                        string.Empty,
                        GetForgotBelongingsToastAction(isReservation: true),
                        () =>
                        {
                            HideToast(ToastType.ForgotBelongings, ref fakeCloseReservationFlag,
                                ForgotBelongingsToastReservationId);
                            _isForgotBelongingsReservationToastClosed = true;
                        });
                }
                else
                {
                    HideToast(ToastType.ForgotBelongings, ref fakeCloseReservationFlag,
                        ForgotBelongingsToastReservationId);
                }

                // Nearby toast: needs a belongings reservation id and an initialized radar that
                // does not target a specific vehicle. The user must not have closed it.
                if (!_isForgotBelongingsNearbyToastClosed && latestReservationIdForBelongings != null &&
                    _radarService.IsRadarInitialized &&
                    _radarService.RadarModel?.RadarFilter?.SpecificVehicleId == null)
                {
                    ShowToast(ForgotBelongingsToastNearbyId,
                        ToastType.ForgotBelongings,
                        ToastPosition.Nearby,
                        LanguageExtensions.GetTranslated("ToastService.ForgotBelongingsTitle"),
                        LanguageExtensions.GetTranslated("ToastService.ForgotBelongingsMessage"),
                        ForgotBelongingsIconName,
                        string.Empty,
                        GetForgotBelongingsToastAction(isReservation: false),
                        () =>
                        {
                            HideToast(ToastType.ForgotBelongings, ref fakeCloseNearbyFlag,
                                ForgotBelongingsToastNearbyId);
                            _isForgotBelongingsNearbyToastClosed = true;
                        });
                    return;
                }

                HideToast(ToastType.ForgotBelongings, ref fakeCloseNearbyFlag, ForgotBelongingsToastNearbyId);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Shows the loyalty toast only when the program is enabled and the profile exists and is
        /// not a company. The missing profile case is handled by ?? true. The current level must
        /// also differ from the level stored as seen for the current country.
        /// </summary>
        private void HandleLoyaltyToasts()
        {
            var profileData = _userProfileService.ProfileData;
            bool fakeCloseFlag = true;
            if (!AppSettingsViewModel.Instance.ShowLoyaltyProgram || (profileData?.IsCompany ?? true))
            {
                HideToast(ToastType.LoyaltyLevel, ref fakeCloseFlag);
                return;
            }

            var currentCountry = _countryManager.CurrentCountry;
            // The key joins LastSeenLoyaltyProgramId with the country's string form, so each
            // country keeps its own seen level. The default is -1 when no value is stored.
            var lastSeenLoyaltyProgramId = Microsoft.Maui.Storage.Preferences.Get($"{"LastSeenLoyaltyProgramId"}{currentCountry}", -1);

            // For example, stored -1 and current level 3 shows the toast. Once it is acted on, 3
            // is stored, and later calls with level 3 hide it.
            if (profileData != null && profileData.LoyaltyProgramInfo?.CurrentLevelId != null &&
                profileData.LoyaltyProgramInfo.CurrentLevelId != lastSeenLoyaltyProgramId)
            {
                ShowCurrentLoyaltyLevel(profileData);
                return;
            }

            // With no current level, the stored value resets to -1, so any level granted later
            // differs from it and shows the toast.
            if (profileData != null && profileData.LoyaltyProgramInfo?.CurrentLevelId == null)
            {
                Microsoft.Maui.Storage.Preferences.Set($"{"LastSeenLoyaltyProgramId"}{currentCountry}", -1);
                HideToast(ToastType.LoyaltyLevel, ref fakeCloseFlag);
                return;
            }

            HideToast(ToastType.LoyaltyLevel, ref fakeCloseFlag);
        }

        /// <summary>
        /// closeAction is passed as the toast's main action and action as its close action. Tapping
        /// therefore records the level as seen and opens loyalty details, while closing only
        /// records it.
        /// </summary>
        private void ShowCurrentLoyaltyLevel(ProfileDataDto profileData)
        {
            bool fakeCloseFlag = true;
            var currentCountry = _countryManager.CurrentCountry;
            Action action = () =>
            {
                HideToast(ToastType.LoyaltyLevel, ref fakeCloseFlag);
                if (profileData?.LoyaltyProgramInfo?.CurrentLevelId == null)
                {
                    return;
                }

                Microsoft.Maui.Storage.Preferences.Set($"{"LastSeenLoyaltyProgramId"}{currentCountry}",
                    profileData.LoyaltyProgramInfo.CurrentLevelId.Value);
            };
            Action closeAction = () =>
            {
                action();
                _navigationService.Navigate<LoyaltyDetailsViewModel>();
            };
            var levelId = profileData?.LoyaltyProgramInfo?.CurrentLevelId;
            // SingleOrDefault throws if more than one level has the current id. A missing level or
            // title shows "-".
            var levelName =
                profileData?.LoyaltyProgramInfo?.AllLoyaltyLevels.SingleOrDefault(t => t.Id == levelId)?.Title ??
                "-";

            ShowToast(ToastType.LoyaltyLevel, ToastPosition.Nearby,
                LanguageExtensions.GetTranslated("ToastService.LoyaltyInfoToastTitle"),
                string.Format(LanguageExtensions.GetTranslated("ToastService.LoyaltyInfoToastMessage"), levelName),
                $"{"toast_loyalty"}", string.Empty, closeAction,
                action);
        }

        /// <summary>
        /// Removes every toast of the type, or only the one with the given id when id is not 0.
        /// closedFlag becomes true whenever any toast of the type exists, even if the id matches
        /// none. ToList copies the matches before they are removed from the list being queried.
        /// ToastsChanged is raised even when suspended.
        /// </summary>
        private void HideToast(ToastType type, ref bool closedFlag, int id = 0)
        {
            if (!_allToasts.Any(t => t.Type == type))
            {
                return;
            }

            closedFlag = true;
            var toastsToHide = _allToasts.Where(t => t.Type == type);
            if (id != 0)
            {
                toastsToHide = toastsToHide.Where(t => t.Id == id);
            }

            toastsToHide.ToList().ForEach(t => { _allToasts.Remove(t); });
            ToastsChanged?.Invoke(this, EventArgs.Empty);
        }

        private ToastPriority GetToastTypePriority(ToastType toastType)
        {
            // Falls back to Medium for types missing from the map.
            return _toastTypePriorityMap.GetValueOrDefault(toastType, ToastPriority.Medium);
        }

        private ToastPriority GetToastDisplayPriority(ToastDisplayType displayType)
        {
            // Falls back to Medium for display types missing from the map.
            return _toastDisplayTypePriorityMap.GetValueOrDefault(displayType, ToastPriority.Medium);
        }

        /// <summary>
        /// Removes the toasts but leaves every closed flag and the stored loyalty level untouched,
        /// so the handlers can rebuild them.
        /// </summary>
        private void ClearNonNewsToasts()
        {
            _allToasts.RemoveAll(t => t.Type != ToastType.News);
            ToastsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// While a trip destination is set, no country switch toast is shown. Otherwise the toast
        /// is offered when the zoom interval is above ZoomMax5 and the camera centre lies in a
        /// known country other than the current one. The user must also be a non-company user, or
        /// have that country in their list. With no current user, no toast is offered.
        /// </summary>
        private void HandleMapCameraPositionChanged(object sender,
            MapCameraPosition e)
        {
            bool fakeCloseFlag = true;
            if (MapViewModel.Instance.TripDestination != null)
            {
                HideToast(ToastType.CountryChangeByMap, ref fakeCloseFlag);
                return;
            }

            var zoomLevelInterval = MapZoomLevelHelper.GetZoomLevelInterval(e.Zoom);
            var currentCountry = _countryManager.CurrentCountry;
            var seenCountryCode = LocationHelper.GetLocationCountry(e.Latitude, e.Longitude);
            var userExistsInSwitchable =
                _commonService.AuthorizeService.CurrentUser != null &&
                _commonService.AuthorizeService.CurrentUser.Countries.Contains(seenCountryCode.ToString());
            var showCountrySwitchToast = (_commonService.AuthorizeService.CurrentUser?.IsCompany == false ||
                                          userExistsInSwitchable);

            var shouldShowCountryChangeToast = zoomLevelInterval > ZoomLevelInterval.ZoomMax5 &&
                                               currentCountry != seenCountryCode &&
                                               seenCountryCode != CountryCode.Unknown &&
                                               showCountrySwitchToast;

            // Moving from one eligible foreign country to another, for example A then B, removes
            // A's toast so B's can be added. Further moves within B reach ShowToast, which skips
            // the duplicate.
            if (shouldShowCountryChangeToast && _lastSeenCountryCode != seenCountryCode)
            {
                HideToast(ToastType.CountryChangeByMap, ref fakeCloseFlag);
            }

            _lastSeenCountryCode = seenCountryCode;

            if (shouldShowCountryChangeToast)
            {
                // The title key is built from the seen country and the message key from the
                // current country. The icon name uses the seen country's lowercase code.
                ShowToast(ToastType.CountryChangeByMap, ToastPosition.Nearby,
                    LanguageExtensions.GetTranslated(
                        $"ToastService.SwitchCountryTo{seenCountryCode.ToString().ToLower().FirstLetterToUpper()}Title"),
                    LanguageExtensions.GetTranslated(
                        $"ToastService.SwitchCountry{currentCountry.ToString().ToLower().FirstLetterToUpper()}Message"),
                    $"toast_flag_{seenCountryCode.ToString().ToLower()}", string.Empty, () =>
                    {
                        // Tapping subscribes a result handler that has the seen country captured,
                        // then opens the confirmation screen. The class name is passed so the
                        // handler can recognise its result.
                        HideToast(ToastType.CountryChangeByMap, ref fakeCloseFlag);
                        var navParam = new SwitchCountryConfirmationViewModel.NavParameter(
                            _countryManager.CurrentCountry,
                            seenCountryCode, userExistsInSwitchable, GetType().Name);
                        _navigationResultMessageToken =
                            _commonService.Messenger.Subscribe<NavigationResultMessage<bool>>(msg =>
                                OnCountryConfirmationNavigationResultMessage(msg, seenCountryCode));
                        _navigationService.Navigate<SwitchCountryConfirmationViewModel,
                            SwitchCountryConfirmationViewModel.NavParameter>(navParam);
                    }, () => { HideToast(ToastType.CountryChangeByMap, ref fakeCloseFlag); });
                return;
            }

            HideToast(ToastType.CountryChangeByMap, ref fakeCloseFlag);
        }

        private void OnCountryConfirmationNavigationResultMessage(
            NavigationResultMessage<bool> navigationResultMessage, CountryCode seenCountryCode)
        {
            // Results for other callers are ignored. A true result switches the app to the country
            // seen on the map.
            if (navigationResultMessage.NameFor != GetType().Name)
            {
                return;
            }

            _navigationResultMessageToken?.Dispose();
            if (navigationResultMessage?.Parameter == true)
            {
                _countryManager.SetCountry(seenCountryCode);
            }
        }

        /// <summary>
        /// The flag drops back only 500 ms after the story finishes, so taps during that window are
        /// also ignored.
        /// </summary>
        private Action GetParkingZonesInfoClickAction()
        {
            return async () =>
            {
                if (_isParkingZonesInfoActionRunning)
                {
                    return;
                }

                _isParkingZonesInfoActionRunning = true;
                await _storyService.Show(StoryCaller.ParkingZoneChangedToast, StoryType.ParkingZones);
                await Task.Delay(500);
                _isParkingZonesInfoActionRunning = false;
            };
        }

        /// <summary>
        /// Gives id 0 to toast types that exist at most once.
        /// </summary>
        private void ShowToast(ToastType type, ToastPosition position, string title, string message,
            string iconPath, string iconUrl, Action mainAction, Action closeAction, string actionText = null)
        {
            ShowToast(0, type, position, title, message, iconPath, iconUrl, mainAction, closeAction, actionText);
        }

        private void ShowToast(int id, ToastType type, ToastPosition position, string title, string message,
            string iconPath, string iconUrl, Action mainAction, Action closeAction, string actionText = null)
        {
            // Types without a mapping throw. ShowNews supplies its display type directly and never
            // passes through here.
            var displayType = type switch
            {
                ToastType.News => ToastDisplayType.FeatureToast,
                ToastType.CountryChangeByMap => ToastDisplayType.FeatureToast,
                ToastType.ForgotBelongings => ToastDisplayType.FeatureToast,
                ToastType.NoNearby => ToastDisplayType.FeatureToast,
                ToastType.ParkingZoneChanged => ToastDisplayType.SystemToast,
                ToastType.LoyaltyLevel => ToastDisplayType.SystemToast,
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            };
            ShowToast(id, type, position, displayType, title, message, iconPath, iconUrl, mainAction, closeAction,
                actionText);
        }

        private void ShowToast(int id, ToastType type, ToastPosition position, ToastDisplayType displayType,
            string title, string message, string iconPath, string iconUrl, Action mainAction, Action closeAction,
            string actionText = null)
        {
            // The first toast with a given type and id wins. To change its content, a caller must
            // hide it first, as the parking zones and country handlers do.
            if (_allToasts.Any(t => t.Type.Equals(type) && t.Id.Equals(id)))
            {
                return;
            }

            IToast toast;

            switch (displayType)
            {
                case ToastDisplayType.PromotionalToast:
                    toast = new PromotionalToastViewModel();
                    break;
                case ToastDisplayType.FeatureToast:
                    toast = new FeatureToastViewModel();
                    break;
                case ToastDisplayType.SystemToast:
                    toast = new SystemToastViewModel();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(displayType), displayType, null);
            }

            toast.Id = id;
            toast.Title = title;
            toast.Message = message;
            toast.IconPath = iconPath;
            toast.IconUrl = iconUrl;
            toast.MainAction = mainAction;
            toast.CloseAction = closeAction;
            toast.Type = type;
            toast.Position = position;
            // Both priorities are fixed at creation. They drive the ordering of the three views.
            toast.TypePriority = GetToastTypePriority(toast.Type);
            toast.DisplayTypePriority = GetToastDisplayPriority(displayType);
            toast.ActionText = actionText;
            _allToasts.Add(toast);

            // While suspended the toast is stored silently. The event raised when the suspension
            // ends makes it visible.
            if (!_isSuspended)
            {
                ToastsChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
