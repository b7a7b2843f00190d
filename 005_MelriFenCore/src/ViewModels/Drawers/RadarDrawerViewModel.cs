/*
 * Drives the radar drawer, where the user picks a start time, a map zoom that sets the search
 * radius, service filters and auto-reserve, then starts or stops a radar through the radar
 * service. Input arrives through messenger subscriptions made in Initialize (asset selection,
 * radar model changes, language, filter results, drawer open and close, card changes) and through
 * the map controller's ZoomChanged event. Each handler rewrites the cached filter lists, start
 * time or card, then re-raises notifications so the view re-reads the derived texts. While a radar
 * is active, zoom edits and incoming filter results are ignored and shown values come from the
 * service's radar model.
 */
#region

using MelriFen.Core.Enum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Map;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.Services.Internal.Drawer;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using GeoLibrary.Model;

#endregion

namespace MelriFen.Core.ViewModels.Drawers
{
    public class RadarDrawerViewModel : BaseViewModel
    {
        #region Fields

        private const bool DefaulAutoReserveValue = false;
        private readonly IRadarService _radarService;
        private readonly ICreditCardService _creditCardService;
        private readonly IAuthorizeService _authorizeService;
        private readonly IMainMapController _mainMapController;
        private readonly IPushNotificationService _pushNotificationService;

        private bool _autoReserveCar;
        /// <summary>
        /// Zoom captured when a radar is started; GetZoomLevel prefers it while the radar is
        /// active, and while it is still 0 the map controller's zoom is used instead.
        /// </summary>
        private float _activeRadarZoom;
        private string _radarSummaryText;
        private DateTime? _radarStartDateTime;
        private CreditCardItemViewModel _creditCard;
        /// <summary>
        /// Both filter lists are either replaced with new lists or rebuilt from the radar model,
        /// handed to the filter screen, and turned into the RadarFilterModel on start.
        /// </summary>
        private List<ServiceFilterChipsViewModel> _activeFilterChips;
        private List<ServiceFilterItemViewModel> _activeFilterServices;
        /// <summary>
        /// Mirrors the last drawer state message; CloseRadarCommandBehaviour publishes a close only
        /// while this is true.
        /// </summary>
        private bool _isRadarOpen;

        #endregion

        public RadarDrawerViewModel(
            IMainMapController mainMapController,
            IAuthorizeService authorizeService,
            IRadarService radarService,
            ICreditCardService creditCardService,
            IPushNotificationService pushNotificationService)
        {
            _radarService = radarService;
            _creditCardService = creditCardService;
            _authorizeService = authorizeService;
            _mainMapController = mainMapController;
            _pushNotificationService = pushNotificationService;

            _activeFilterServices = new List<ServiceFilterItemViewModel>();
            _activeFilterChips = new List<ServiceFilterChipsViewModel>();

            StopCommand = new AsyncCommand(StopCommandBehaviour);
            StartCommand = new AsyncCommand(StartCommandBehaviour);
            CloseRadarCommand = new MvxCommand(CloseRadarCommandBehaviour);
            OpenFiltersCommand = new MvxCommand(OpenFiltersCommandBehaviour);
            OpenPaymentCardsCommand = new AsyncCommand(OpenPaymentCardsCommandBehaviour);

            // The event argument says whether the change came from the slider, which lets the
            // handler skip echoing the zoom back to it.
            _mainMapController.ZoomChanged += (s, e) => MainMapController_ZoomChanged(e);
        }

        #region Properties
        public float MinimumZoom => 13.5F;
        public float MaximumZoom => 16.7F;

        public int AndroidMinimumZoom => 0;

        /// <summary>
        /// Integer slider span at 0.001 zoom per step: (16.7 - 13.5) * 1000 gives 3200.
        /// </summary>
        public int AndroidMaximumZoom => (int)((MaximumZoom - MinimumZoom) * 1000);

        /// <summary>
        /// Slider scale where 0 is MinimumZoom; e.g. a slider value of 1500 becomes 1.5 and sets
        /// Zoom to 15.0, and reading back gives |13.5 - 15.0| * 1000 = 1500.
        /// </summary>
        public int AndroidZoom
        {
            get => GetAndroidZoomLevel();
            set
            {
                // Dividing as decimal keeps the fraction that int division would drop, rounded to
                // 4 places before adding the minimum.
                Zoom = MinimumZoom + (float)Math.Round(value / (decimal)1000, 4, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Nothing is stored here: the getter asks GetZoomLevel and the setter clamps the value to
        /// 13.5..16.7 and pushes it to the map controller, e.g. 17.2 is sent as 16.7.
        /// </summary>
        public float Zoom
        {
            get => GetZoomLevel();
            set
            {
                //Prevent zooming when radar is active.
                if (IsRadarActive)
                    return;
                _mainMapController.OnRadarZoom(GetZoomLevel(value));
                RaisePropertyChanged();
            }
        }

        public DateTime MinDateTime => SystemDateTime.Now;

        /// <summary>
        /// Picker bounds are recomputed on each read, allowing a start up to five days ahead.
        /// </summary>
        public DateTime MaxDateTime => SystemDateTime.Now.AddDays(5);

        public string RadarSummaryText
        {
            get => _radarSummaryText;
            set => SetProperty(ref _radarSummaryText, value);
        }

        /// <summary>
        /// The setter raises no change for this property itself; it only refreshes the summary and
        /// the formatted start text, both of which expect a non-null value.
        /// </summary>
        public DateTime? RadarStartDateTime
        {
            get => _radarStartDateTime;
            set
            {
                _radarStartDateTime = value;
                RadarSummaryText = GetRadarSummary();
                RaisePropertyChanged(nameof(RadarStartDateTimeText));
            }
        }

        public string AutoReserveDescription => IsCompany ? "RadarDrawerViewModel.ReserveAutoDescriptionCompany".GetTranslated() : "RadarDrawerViewModel.ReserveAutoDescription".GetTranslated();
        public string RadarStartDateTimeText => FormatRadarStartDateTimeText();

        public string RadarActiveDurationDetailsLabel => GetRadarActiveDurationDetailsLabel();

        public string FiltersAppliedText => GetActiveFiltersText();

        public string FiltersActionText => GetFiltersActionText();

        public bool IsEnableButtonActive => !IsRadarActive;

        public bool IsDisableButtonActive => IsRadarActive;

        /// <summary>
        /// Read live from the service, so after starting or stopping a radar UpdateActiveProperties
        /// must raise the dependent notifications.
        /// </summary>
        public bool IsRadarActive => _radarService.IsRadarActive;

        public bool IsCompany => _authorizeService?.CurrentUser?.IsCompany == true;

        /// <summary>
        /// A radar with a specific vehicle switches summary, filters text, radius, zoom and
        /// duration to their belongings variants.
        /// </summary>
        public bool IsRadarForSpecificVehicle => _radarService.RadarModel?.RadarFilter?.SpecificVehicleId != null;

        public string RadiusText => GetRadiusText();

        /// <summary>
        /// Besides storing the value, the setter starts the no-card popup without awaiting it and
        /// rebuilds the summary, so Initialize and OnRadarModelChanged can trigger the popup too.
        /// </summary>
        public bool AutoReserveCar
        {
            get => _autoReserveCar;
            set
            {
                SetProperty(ref _autoReserveCar, value);
                ShowNoCardPopup();
                RadarSummaryText = GetRadarSummary();
            }
        }

        /// <summary>
        /// Only read by the no-card popup check; kept in step with the default card by
        /// UpdateCreditCard.
        /// </summary>
        private CreditCardItemViewModel CreditCard
        {
            get => _creditCard; set => SetProperty(ref _creditCard, value);
        }

        #endregion

        #region Commands

        public AsyncCommand StartCommand { get; }
        public AsyncCommand StopCommand { get; }
        public AsyncCommand OpenPaymentCardsCommand { get; }

        public IMvxCommand CloseRadarCommand { get; }
        public IMvxCommand OpenFiltersCommand { get; }

        #endregion

        #region VM overrides

        /// <summary>
        /// Order matters: subscriptions first, then the card so the popup check sees it, then form
        /// defaults, then values from an active radar overwrite them.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            CommonService.Messenger.Subscribe<AssetSelectedMessage>(OnAssetSelectedMessage);
            CommonService.Messenger.Subscribe<RadarModelChangedMessage>(OnRadarModelChanged);
            CommonService.Messenger.Subscribe<Messages.LanguageChangedMessage>(OnLanguageChangedMessage);
            CommonService.Messenger.Subscribe<ServiceFilterAppliedMessage>(OnServiceFilterApplied);
            CommonService.Messenger.Subscribe<RadarDrawerStateChangedMessage>(OnRadarDrawerStateChangedMessage);
            CommonService.Messenger.Subscribe<DefaultCardChangedMessage>(_ => UpdateCreditCard());
            CommonService.Messenger.Subscribe<CardListUpdatedMessage>(_ => UpdateCreditCard());
            UpdateCreditCard();

            RadarStartDateTime = SystemDateTime.Now;
            // Pushes the controller's zoom back through the clamp; skipped by the setter when a
            // radar is active.
            Zoom = _mainMapController.RadarZoom;

            if (_radarService.IsRadarActive)
            {
                RadarStartDateTime = _radarService.RadarModel.ValidFrom.DateTime;
                AutoReserveCar = _radarService.RadarModel.AutoReserveCar;
                // The lists are still the empty ones from the constructor here; service filters
                // arrive as ids and are rebuilt as checked items carrying only an Id.
                _radarService.RadarModel?.RadarFilter?.FilterChips?.ForEach(a => _activeFilterChips.Add(new ServiceFilterChipsViewModel(a)));
                _radarService.RadarModel?.RadarFilter?.FilterServices?.ForEach(a => _activeFilterServices.Add(new ServiceFilterItemViewModel(new ServiceDto() { Id = a }) { IsChecked = true }));
                // Raised explicitly because SetProperty only raises when the value changes.
                await RaisePropertyChanged(nameof(AutoReserveCar));
            }

            // Calls the handler directly instead of publishing, so only this instance marks itself
            // open and informs the map controller.
            OnRadarDrawerStateChangedMessage(new RadarDrawerStateChangedMessage(
                  this, DrawerState.Opened));
        }

        #endregion

        #region Private Methods

        private void OnAssetSelectedMessage(AssetSelectedMessage obj)
        {
            CloseRadarCommandBehaviour();
        }

        /// <summary>
        /// Re-reads every translated text so bound labels switch language.
        /// </summary>
        private void OnLanguageChangedMessage(LanguageChangedMessage message)
        {
            RadarSummaryText = GetRadarSummary();
            RaisePropertyChanged(nameof(FiltersAppliedText));
            RaisePropertyChanged(nameof(AutoReserveDescription));
            RaisePropertyChanged(nameof(RadarStartDateTimeText));
            RaisePropertyChanged(nameof(FiltersActionText));
            RaisePropertyChanged(nameof(RadarActiveDurationDetailsLabel));
        }

        private float GetZoomLevel(float zoomValue)
        {
            if (zoomValue <= MinimumZoom)
                return MinimumZoom;

            return zoomValue >= MaximumZoom ? MaximumZoom : zoomValue;
        }

        /// <summary>
        /// Joins start time, filters and auto-reserve with commas; the belongings case returns a
        /// fixed text before RadarStartDateTimeText, which needs a start time, is read.
        /// </summary>
        private string GetRadarSummary()
        {
            if (IsRadarForSpecificVehicle)                
                return "RadarDrawerViewModel.ForgotBelongingsSummary".GetTranslated();

            var activeFrom = string.Format("RadarDrawerViewModel.ActiveFrom".GetTranslated(),
                RadarStartDateTimeText.ToLower());
            var activeFilters = GetActiveFiltersForSummaryText();
            var autoReserve = GetAutoReserveText();
            return $"{activeFrom}, {activeFilters}, {autoReserve}";
        }

        private string GetAutoReserveText()
        {
            return AutoReserveCar
                ? string.Format("RadarDrawerViewModel.AutoSummaryOn".GetTranslated())
                : "RadarDrawerViewModel.AutoSummaryOff".GetTranslated();
        }
        /// <summary>
        /// Both lists empty gives the "not applied" text; otherwise the count from
        /// GetActiveFiltersCount is formatted in.
        /// </summary>
        private string GetActiveFiltersText()
        {
            if (IsRadarForSpecificVehicle)
            {
                return "RadarDrawerViewModel.FiltersForgotBelongings".GetTranslated();
            }

            return _activeFilterChips.Count == 0 && _activeFilterServices.Count == 0
                ? "RadarDrawerViewModel.FiltersNotApplied".GetTranslated()
                : string.Format(
                    "RadarDrawerViewModel.FiltersApplied"
                        .GetTranslated(),
                    GetActiveFiltersCount());
        }

        /// <summary>
        /// Same choice as GetActiveFiltersText without the belongings branch, which GetRadarSummary
        /// has already handled.
        /// </summary>
        private string GetActiveFiltersForSummaryText()
        {
            return _activeFilterChips.Count == 0 && _activeFilterServices.Count == 0
                ? "RadarDrawerViewModel.FiltersSummaryNotApplied".GetTranslated()
                : string.Format(
                    "RadarDrawerViewModel.FiltersSummaryApplied"
                        .GetTranslated(),
                    GetActiveFiltersCount());
        }
        private string GetFiltersActionText()
        {
            return _activeFilterChips.Count == 0 && _activeFilterServices.Count == 0
                ? "RadarDrawerViewModel.FiltersActionSelect".GetTranslated()
                : "RadarDrawerViewModel.FiltersActionEdit".GetTranslated();
        }

        /// <summary>
        /// Both branches come to chips plus checked services, e.g. 2 chips and 3 services of which
        /// 1 is checked give 3.
        /// </summary>
        private int GetActiveFiltersCount()
        {
            return _activeFilterChips.Count >= 1 && !_activeFilterServices.Any(x => x.IsChecked)
                ? _activeFilterChips.Count : _activeFilterChips.Count + _activeFilterServices.Count(x => x.IsChecked);
        }

        /// <summary>
        /// Compares at minute precision against local time and expects RadarStartDateTime to have a
        /// value; today and tomorrow get relative labels with HH:mm, other dates the extension's
        /// short format.
        /// </summary>
        private string FormatRadarStartDateTimeText()
        {
            var now = DateTime.Now;
            var today = new DateTime(now.Year, now.Month, now.Day);
            var tomorrow = new DateTime(now.Year, now.Month, now.Day).AddDays(1);
            var radarStartDate = new DateTime(RadarStartDateTime.Value.Year, RadarStartDateTime.Value.Month, RadarStartDateTime.Value.Day);
            
            var nowMinusOne = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddMinutes(-1);
            var nowPlusOne = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddMinutes(1);
            var radarStartTime = new DateTime(RadarStartDateTime.Value.Year, RadarStartDateTime.Value.Month, RadarStartDateTime.Value.Day, 
                RadarStartDateTime.Value.Hour, RadarStartDateTime.Value.Minute, 0);

            // Both sides are truncated to whole minutes, so only the current minute matches: at
            // 10:15:40 the bounds are 10:14 and 10:16, a start of 10:15:05 shows "Now" and 10:16
            // shows today's time.
            if (radarStartTime > nowMinusOne && radarStartTime < nowPlusOne)
            {
                return "RadarDrawerViewModel.Now".GetTranslated();
            }
            else if (today == radarStartDate)
            {
                return string.Format("RadarDrawerViewModel.Today".GetTranslated(), RadarStartDateTime.Value.ToString("HH:mm"));
            }
            else if (tomorrow == radarStartDate)
            {
                return string.Format("RadarDrawerViewModel.Tomorrow".GetTranslated(), RadarStartDateTime.Value.ToString("HH:mm"));
            }

            return RadarStartDateTime.Value.MakeShortFormatWithHour();
        }

        /// <summary>
        /// Only for personal users turning on auto-reserve without a default card; the primary
        /// button runs OpenPaymentCardsCommand.
        /// </summary>
        private async Task ShowNoCardPopup()
        {
            if (CreditCard == null && AutoReserveCar && !IsCompany)
            {
                var buttons = new List<PopoverButtonConfig>
                {
                    new PopoverButtonConfig("RadarDrawerViewModel.AddCardPopupButton".GetTranslated(), Enum.PopoverButtonActionType.Primary, OpenPaymentCardsCommand),
                    new PopoverButtonConfig("NotificationsCancel".GetTranslated(), Enum.PopoverButtonActionType.Secondary),
                };

                await CommonService.NotificationService.AlertAsync(
                    "RadarDrawerViewModel.ReserveAutoNoCardPopupDescription".GetTranslated(),
                    string.Empty, buttons);
            }
        }
        /// <summary>
        /// With a model present, the drawer mirrors its start, auto-reserve and filters; with none,
        /// an auto-reserved end closes the drawer and returns, otherwise the form resets to now
        /// with the map's current filters.
        /// </summary>
        private void OnRadarModelChanged(RadarModelChangedMessage obj)
        {
            try
            {
                if (_radarService.RadarModel != null)
                {
                    RadarStartDateTime = _radarService.RadarModel.ValidFrom.DateTime;
                    AutoReserveCar = _radarService.RadarModel.AutoReserveCar;
                    // Cleared first so repeated model changes do not append duplicate filters.
                    _activeFilterChips.Clear();
                    _activeFilterServices.Clear();
                    _radarService.RadarModel?.RadarFilter?.FilterChips?.ForEach(a => _activeFilterChips.Add(new ServiceFilterChipsViewModel(a)));
                    _radarService.RadarModel?.RadarFilter?.FilterServices?.ForEach(a => _activeFilterServices.Add(new ServiceFilterItemViewModel(new ServiceDto() { Id = a }) { IsChecked = true }));
                }
                else
                {
                    if (obj.IsAutoReserved)
                    {
                        CloseRadarCommandBehaviour();
                        return;
                    }

                    RadarStartDateTime = SystemDateTime.Now;
                    // New lists are built so later changes to the map's lists do not alter the
                    // drawer's lists.
                    _activeFilterChips = new List<ServiceFilterChipsViewModel>(MapViewModel.Instance.SelectedFilterChips);
                    _activeFilterServices = new List<ServiceFilterItemViewModel>(MapViewModel.Instance.ServiceFilterItems);
                }

                UpdateActiveProperties();
            }
            catch (Exception e)
            {
                // Only the exception message is logged; the handler does not rethrow.
                Utils.Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Any state other than Closed counts as open; opening with no active radar resets start
        /// time, zoom and auto-reserve before the map controller is told the new visibility.
        /// </summary>
        private void OnRadarDrawerStateChangedMessage(RadarDrawerStateChangedMessage obj)
        {
            _isRadarOpen = obj.Parameter != DrawerState.Closed;

            if (_isRadarOpen && !IsRadarActive)
            {
                EventTracker.RadarOpened();

                RadarStartDateTime = SystemDateTime.Now;
                Zoom = _mainMapController.RadarZoom;
                // Setting false also keeps the no-card popup from showing on open.
                AutoReserveCar = false;
            }

            _mainMapController.RadarDrawerVisibilityChanged(_isRadarOpen, _radarService.IsRadarActive, _radarService.RadarModel);

            UpdateActiveProperties();
        }

        /// <summary>
        /// Filter results are copied into new lists and refresh the summary and filter labels.
        /// </summary>
        private void OnServiceFilterApplied(ServiceFilterAppliedMessage obj)
        {
            //Preserve the previously applied filters while the radar is active.
            if (IsRadarActive == true)
            {
                return;
            }

            _activeFilterChips = new List<ServiceFilterChipsViewModel>(obj.ActiveFilterChips);
            _activeFilterServices = new List<ServiceFilterItemViewModel>(obj.ActiveFilterServices);


            RadarSummaryText = GetRadarSummary();
            RaisePropertyChanged(nameof(FiltersActionText));
            RaisePropertyChanged(nameof(FiltersAppliedText));
        }

        #region Commands Behaviours

        /// <summary>
        /// Registers for push first, records the zoom and builds the radar from the map centre and
        /// radius; on success the drawer closes, otherwise the result is shown as an error.
        /// </summary>
        private async Task StartCommandBehaviour()
        {
            // If the display reads "Now" the stored minute may have passed, so the field is
            // refreshed directly, bypassing the setter and its summary rebuild.
            if (RadarStartDateTimeText == "RadarDrawerViewModel.Now".GetTranslated())
            {
                _radarStartDateTime = DateTime.Now;
            }

            await _pushNotificationService.RegisterForPushNotifications();

            // Captured before the request, so it is set even when the radar call fails.
            _activeRadarZoom = _mainMapController.RadarZoom;
            var centerPoint = _mainMapController.CurrentPosition;

            var radarSet = await _radarService.SetRadarAsync(new RadarModel
            {
                Latitude = centerPoint.Latitude,
                Longitude = centerPoint.Longitude,
                Radius = _mainMapController.RadarRadius,
                AutoReserveCar = AutoReserveCar,
                IsQuickRadar = false,
                ValidFrom = new DateTimeOffset(RadarStartDateTime.Value),
                RadarFilter = new RadarFilterModel
                {
                    FilterChips = _activeFilterChips.Select(a => a.ServiceFilterChip).ToList(),
                    FilterServices = _activeFilterServices.Where(x => x.IsChecked == true).Select(a => a.Id).ToList()
                }
            });

            if (radarSet.Success)
            {
                EventTracker.RadarEnabled();

                UpdateActiveProperties();
                CloseRadarCommand.Execute();
            }
            else
                await CommonService.NotificationService.ErrorAsync(radarSet);
        }

        /// <summary>
        /// The delete result is not inspected; bindings are refreshed from the service state
        /// afterwards.
        /// </summary>
        private async Task StopCommandBehaviour()
        {
            await _radarService.DeleteRadarAsync();

            UpdateActiveProperties();
        }

        /// <summary>
        /// Hands the drawer's own lists to the filter screen; results come back through
        /// ServiceFilterAppliedMessage.
        /// </summary>
        private async void OpenFiltersCommandBehaviour()
        {
            await Navigation.Navigate<AssetFilterViewModel, AssetFilterViewModel.NavigationParameters>(
                new AssetFilterViewModel.NavigationParameters(_activeFilterServices, _activeFilterChips));
        }

        /// <summary>
        /// Does nothing while a radar is active and returns a completed task.
        /// </summary>
        private Task OpenPaymentCardsCommandBehaviour()
        {
            if (IsRadarActive)
                return Task.FromResult(true);

            return Navigation.Navigate<PaymentsViewModel>();
        }

        /// <summary>
        /// The published Closed message also reaches this instance's own subscription, which clears
        /// _isRadarOpen and informs the map controller.
        /// </summary>
        private void CloseRadarCommandBehaviour()
        {
            if (_isRadarOpen)
            {
                CommonService.Messenger.Publish(
                    new RadarDrawerStateChangedMessage(this, DrawerState.Closed));
            }
        }

        /// <summary>
        /// Raises every property whose value depends on the radar service or the cached filters.
        /// </summary>
        private void UpdateActiveProperties()
        {
            RadarSummaryText = GetRadarSummary();
            RaisePropertyChanged(nameof(IsRadarActive));
            RaisePropertyChanged(nameof(AutoReserveCar));
            RaisePropertyChanged(nameof(FiltersActionText));
            RaisePropertyChanged(nameof(FiltersAppliedText));
            RaisePropertyChanged(nameof(IsEnableButtonActive));
            RaisePropertyChanged(nameof(IsDisableButtonActive));
            RaisePropertyChanged(nameof(RadiusText));
            RaisePropertyChanged(nameof(RadarActiveDurationDetailsLabel));
            RaisePropertyChanged(nameof(Zoom));
            RaisePropertyChanged(nameof(AndroidZoom));
        }

        /// <summary>
        /// The radius label always follows zoom; the zoom value is echoed only when the change did
        /// not come from the slider, to the iOS or Android binding.
        /// </summary>
        private void MainMapController_ZoomChanged(bool changedFromSlider)
        {
            RaisePropertyChanged(nameof(RadiusText));

            if (!changedFromSlider)
            {
                RaisePropertyChanged(App.RuntimePlatform == RuntimePlatform.iOS ? nameof(Zoom) : nameof(AndroidZoom));
            }
        }

        private int GetRadarDurationMinutes()
        {
            if (!IsRadarForSpecificVehicle)
                return AppSettingsViewModel.Instance.RadarDurationMinutes;

            return AppSettingsViewModel.Instance.BelongingsRadarDurationMinutes;
        }
        /// <summary>
        /// Whole hours win over minutes: 90 minutes gives TotalHours 1.5 and the hours text with 1,
        /// while 45 minutes gives 0 hours and the minutes text with 45.
        /// </summary>
        private string GetRadarActiveDurationDetailsLabel()
        {
            var duration = new TimeSpan(0, GetRadarDurationMinutes(), 0);
            var floorHours = Math.Floor(duration.TotalHours);
            return floorHours > 0 ? string.Format("RadarDrawerViewModel.ActiveFor".GetTranslated(), floorHours)
                        : string.Format("RadarDrawerViewModel.ActiveForMinutes".GetTranslated(), duration.Minutes);
        }

        /// <summary>
        /// Uses the active model's radius while a radar runs, else the controller's, rounded to a
        /// multiple of 50 and shown with group separators plus " m".
        /// </summary>
        private string GetRadiusText()
        {
            if (!IsRadarForSpecificVehicle)
                return $"{Math.Round((IsRadarActive ? _radarService.RadarModel.Radius / 50 : _mainMapController.RadarRadius / 50), 0) * 50:n0} m";            
            return "RadarDrawerViewModel.ForgotBelongingsDistance".GetTranslated();
        }

        private int GetAndroidZoomLevel()
        {
            // Inverse of the AndroidZoom setter; the belongings case pins the slider to 0.
            if (!IsRadarForSpecificVehicle)
                return (int)Math.Round(Math.Abs(MinimumZoom - Zoom) * 1000, 0);

            return AndroidMinimumZoom;
        }

        private float GetZoomLevel()
        {
            // While active, the zoom captured at start wins if one was recorded; the belongings
            // case always reports MinimumZoom.
            var radarZoom = IsRadarActive && _activeRadarZoom > 0 ? _activeRadarZoom : _mainMapController.RadarZoom;

            if (IsRadarForSpecificVehicle)
                return MinimumZoom;

            return radarZoom;
        }

        private void UpdateCreditCard()
        {
            // Wraps the service's default card, or clears it when there is none.
            CreditCard = _creditCardService.DefaultCreditCard == null 
                ? null : new CreditCardItemViewModel(_creditCardService.DefaultCreditCard);
        }

        #endregion

        #endregion
    }
}
