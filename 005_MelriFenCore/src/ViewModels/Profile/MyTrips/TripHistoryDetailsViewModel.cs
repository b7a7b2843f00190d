/*
 * Loads one past trip by id and shows its details, prices, discounts and payments, and offers
 * commands to pay an open balance, open the receipt, reach help and look for forgotten belongings.
 * Prepare starts the load. The load fills the Discounts, Payments and Pricings collections, then
 * sets HistoryRecord, which raises change notifications for every derived display property. Paying
 * successfully reloads the record and sets a flag. Going back returns that flag with the record id
 * in NavResult. The forgotten-belongings flow opens an information screen, and its callback
 * decides whether to open the reservation tab, select the car on the map or create a radar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Reservation;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using MvvmCross;
using ICountryManager = MelriFen.Core.Services.Internal.Country.ICountryManager;
using IPopoverService = MelriFen.Core.Services.Internal.Platform.IPopoverService;
using IReservationHistoryService = MelriFen.Core.Services.Business.ReservationHistory.IReservationHistoryService;
using IReservationService = MelriFen.Core.Services.Business.IReservationService;
using IRadarService = MelriFen.Core.Services.Business.Radar.IRadarService;
using IUserProfileService = MelriFen.Core.Services.Business.IUserProfileService;

namespace MelriFen.Core.ViewModels.Profile.MyTrips;

public class TripHistoryDetailsViewModel : BaseViewModel<TripHistoryDetailsViewModel.NavParameter, TripHistoryDetailsViewModel.NavResult>
{
    private readonly IReservationHistoryService _reservationHistoryService;
    private readonly IUserProfileService _userProfileService;
    private readonly IRadarService _radarService;
    private readonly Services.Internal.IMainMapController _mainMapController;
    private readonly IReservationService _reservationService;
    private readonly ICountryManager _countryManager;
    /// <summary>
    /// Null until the load succeeds; the display properties then fall back to empty strings, "-" or
    /// false.
    /// </summary>
    private ReservationHistoryDto _historyRecord;
    private bool _isGeneratingReceipt;
    /// <summary>
    /// Set only after a payment succeeds and the record has been reloaded; BackCommandBehaviour
    /// reports it to the caller.
    /// </summary>
    private bool _wasPaid;
    private int _reservationHistoryId;
    /// <summary>
    /// Starts true so the view shows a loading state from the start. Only the success path of
    /// GetReservationHistoryItem sets it to false; after a failed response or an exception it stays
    /// true.
    /// </summary>
    private bool _isLoading = true;
    /// <summary>
    /// Empty until Prepare copies the current country's symbol, so price strings built before that
    /// have no symbol.
    /// </summary>
    private string _currencySymbol = string.Empty;

    public TripHistoryDetailsViewModel(ICountryManager countryManager, IReservationService reservationService,
        IReservationHistoryService reservationHistoryService, IUserProfileService userProfileService, IRadarService radarService,
        Services.Internal.IMainMapController mainMapController)
    {
        _reservationHistoryService = reservationHistoryService;
        _userProfileService = userProfileService;
        _radarService = radarService;
        _mainMapController = mainMapController;
        _reservationService = reservationService;
        _countryManager = countryManager;

        // The collections are created here, before any load, so bindings always see an empty
        // collection rather than null.
        Discounts = new ObservableCollection<AppliedDiscountsItemViewModel>();
        Payments = new ObservableCollection<TripHistoryPaymentsItemViewModel>();
        // A plain List, which raises no change events; the view learns of new rows only through
        // the explicit RaisePropertyChanged("Pricings") after a load.
        Pricings = new List<TripHistoryPricingItemViewModel>();

        PayNowCommand = new AsyncCommand(PayNowCommandBehavior);
        OpenHelpCenterCommand = new AsyncCommand(OpenHelpCenterCommandBehavior);
        OpenReceiptUrlCommand = new AsyncCommand(OpenReceiptUrlCommandBehavior);
        ForgotBelongingsCommand = new AsyncCommand(ForgotBelongingsCommandBehavior);
    }

    public AsyncCommand PayNowCommand { get; }
    public AsyncCommand OpenHelpCenterCommand { get; }
    public AsyncCommand OpenReceiptUrlCommand { get; }
    public AsyncCommand ForgotBelongingsCommand { get; }

    public ReservationHistoryDto HistoryRecord
    {
        get => _historyRecord;
        set
        {
            // RaiseAllPropertiesChanged is needed because nearly every display property is
            // computed from the record. Without it, the computed properties would keep showing
            // values from before the load.
            SetProperty(ref _historyRecord, value);
            RaiseAllPropertiesChanged();
        }
    }

    /// <summary>
    /// Built from the navigation id, not the loaded record, so it is available at once. An id of 42
    /// gives "#42".
    /// </summary>
    public string HistoryRecordId => $"#{_reservationHistoryId}";

    public string FullName => _historyRecord != null ? $"{_historyRecord.Make} {_historyRecord.Model}" : string.Empty;

    public string StartDate => HistoryRecord?.StartDateTime.MakeShortFormatWithHour() ?? string.Empty;

    public string EndDate => HistoryRecord?.EndDateTime.MakeShortFormatWithHour() ?? string.Empty;

    /// <summary>
    /// A null distance shows "-". A distance of 12 shows "12 km".
    /// </summary>
    public string Distance => HistoryRecord?.Distance != null ? $"{HistoryRecord?.Distance} km" : "-";

    public string Duration => HistoryRecord?.Duration.GetTranslatedAndFormatted() ?? string.Empty;

    /// <summary>
    /// The "0.00" format always gives two decimals, using the current culture's separator. A
    /// discount of 3.5 gives "3.50" followed by the cached symbol. Null gives "-", while 0 gives
    /// "0.00".
    /// </summary>
    public string DiscountPrice => _historyRecord?.TotalDiscount != null ? $"{string.Format("{0:0.00}", _historyRecord?.TotalDiscount)} {_currencySymbol}" : "-";

    public string TotalPrice => _historyRecord?.TotalPriceWithVAT != null ? $"{string.Format("{0:0.00}", _historyRecord?.TotalPriceWithVAT)} {_currencySymbol}" : "-";

    public string TotalPriceWithSubscription =>
        _historyRecord?.TotalPriceWithWithSubsciption != null ? $"{string.Format("{0:0.00}", _historyRecord?.TotalPriceWithWithSubsciption)} {_currencySymbol}" : "-";

    /// <summary>
    /// See GetHasNoPrice for the rules; HasPrice is its negation.
    /// </summary>
    public bool HasNoPrice => GetHasNoPrice();

    public bool ReceiptButtonVisible => HistoryRecord?.InvoiceAvailable == true;

    /// <summary>
    /// A null unpaid amount counts as 0. Any non-zero value, including a negative one, counts as a
    /// balance.
    /// </summary>
    public bool HasUnpaidBalance => (_historyRecord?.UnpaidAmount).GetValueOrDefault() != 0;

    public string NumberPlate => HistoryRecord?.NumberPlate ?? string.Empty;

    public string AssetImage => HistoryRecord?.CarImageUri ?? string.Empty;

    public string StartAddress => HistoryRecord?.StartAddress ?? string.Empty;

    public string EndAddress => HistoryRecord?.EndAddress ?? string.Empty;

    public bool SubscriptionUsed => HistoryRecord?.SubscriptionUsed ?? false;

    /// <summary>
    /// The translated template receives the amount with two decimals as {0} and the symbol as {1}.
    /// A null amount formats as an empty string. The symbol is read live from the country manager,
    /// not from the cached field.
    /// </summary>
    public string UnpaidBalance => string.Format("TripHistoryDetailsViewModel.Unpaid".GetTranslated(), string.Format("{0:0.00}", _historyRecord?.UnpaidAmount), _countryManager.CurrentCountryConfig.CurrencySymbol);

    public ObservableCollection<AppliedDiscountsItemViewModel> Discounts { get; }

    public ObservableCollection<TripHistoryPaymentsItemViewModel> Payments { get; }

    public List<TripHistoryPricingItemViewModel> Pricings { get; }

    /// <summary>
    /// Counts come from the collections, but these flags are re-read only when notified explicitly
    /// at the end of a load.
    /// </summary>
    public bool NoAppliedDiscounts => Discounts.Count == 0;

    public bool HasPrice => !HasNoPrice;

    public bool NoPayments => Payments.Count == 0;

    /// <summary>
    /// An auto-property with no change notification; the load raises its change explicitly after
    /// setting it.
    /// </summary>
    public bool IsForgotBelongingsVisible { get; set; }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    public bool IsGeneratingReceipt
    {
        get => _isGeneratingReceipt;
        set => SetProperty(ref _isGeneratingReceipt, value);
    }

    /// <summary>
    /// The load task is started but not awaited, so Prepare returns before the data arrives;
    /// IsLoading covers that gap.
    /// </summary>
    public override void Prepare(NavParameter parameter)
    {
        NameForNavResult = parameter.NameForNavResult;
        _reservationHistoryId = parameter.Id;
        GetReservationHistoryItem();
        _currencySymbol = _countryManager.CurrentCountryConfig.CurrencySymbol;
        base.Prepare();
    }

    protected override Task BackCommandBehaviour()
    {
        // The id is null if the record never loaded, so the caller can tell a finished payment and
        // which trip it concerns.
        return CloseWithResult(new NavResult(_wasPaid, HistoryRecord?.Id));
    }

    /// <summary>
    /// Fetches the trip record and rebuilds all list data from it. It is called from Prepare and
    /// again after a successful payment.
    /// </summary>
    private async Task GetReservationHistoryItem()
    {
        try
        {
            IsLoading = true;
            // Clearing first means a reload after payment replaces the rows instead of appending
            // duplicates.
            Discounts.Clear();
            Payments.Clear();
            Pricings.Clear();

            var response = await _reservationHistoryService.GetReservationHistoryItem(_reservationHistoryId);

            if (response.Success)
            {
                var discounts = response.Result?.Discounts ?? Enumerable.Empty<UserDiscountDto>();
                foreach (var discount in discounts)
                {
                    // Additions to the observable collections are queued to the main thread
                    // because they drive the UI. They may therefore arrive after the property
                    // notifications raised further down.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Discounts.Add(new AppliedDiscountsItemViewModel(discount));
                    });
                }

                var payments = response.Result?.Payments ?? Enumerable.Empty<PaymentsDto>();
                foreach (var payment in payments)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Payments.Add(new TripHistoryPaymentsItemViewModel(payment, _countryManager.CurrentCountryConfig.CurrencySymbol));
                    });
                }

                // Shown only when the trip's vehicle id appears in the profile's recently used
                // vehicles. A missing profile or list gives false, and a missing vehicle id is
                // looked up as 0.
                IsForgotBelongingsVisible = _userProfileService.ProfileData?.RecentlyUsedVehicles?.Contains(response.Result?.VehicleId ?? 0) ?? false;

                foreach (var package in response.Result?.Packages ?? Enumerable.Empty<TripHistoryPackagesDto>())
                {
                    // Package rows are added before the fee rows from AddOtherFees, so packages
                    // always appear first in Pricings.
                    Pricings.Add(new TripHistoryPricingItemViewModel(GetFormattedPackageTitle(package.IncludedMinutes, package.IncludedKm), package.Price, _countryManager.CurrentCountryConfig.CurrencySymbol));
                }

                HistoryRecord = response.Result;
                // hasPackages is true only for a non-empty package list. It switches the
                // pay-as-you-go labels to their "extra" wording.
                AddOtherFees((response.Result?.Packages != null) && response.Result.Packages.Count > 0);

                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    // a little delay until UI will be updated with signal that data is loaded
                    await Task.Delay(300);
                }

                // These explicit notifications follow the changes made after HistoryRecord was
                // set: the fee rows added to Pricings and the visibility flag. The bindings then
                // read the final state.
                await RaisePropertyChanged("HasPrice");
                await RaisePropertyChanged("Payments");
                await RaisePropertyChanged("Pricings");
                await RaisePropertyChanged("Discounts");
                await RaisePropertyChanged("HasNoPrice");
                await RaisePropertyChanged("NoPayments");
                await RaisePropertyChanged("UnpaidBalance");
                await RaisePropertyChanged("HasUnpaidBalance");
                await RaisePropertyChanged("NoAppliedDiscounts");
                await RaisePropertyChanged("ReceiptButtonVisible");
                await RaisePropertyChanged("IsForgotBelongingsVisible");

                IsLoading = false;
            }
            else
            {
                // On a failed response the error is shown and the screen closes, without loading
                // anything.
                await CommonService.NotificationService.ErrorAsync(response);
                BackCommand.Execute();
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged; no message is shown and IsLoading remains true.
            Logger.Error(ex.Message);
        }
    }

    /// <summary>
    /// Appends one pricing row for each fee greater than zero, in this fixed order. Null fees fail
    /// the lifted "&gt; 0" test and zero or negative fees are skipped. A PaygDurationPrice of 4.2
    /// with packages gives an "extra" duration row of 4.2. The values are cast to double for the
    /// row view model.
    /// </summary>
    private void AddOtherFees(bool hasPackages)
    {
        if (HistoryRecord?.PaygDurationPrice > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel(hasPackages ? "TripHistoryDetailsViewModel.ExtraPaygDurationPrice".GetTranslated() : "TripHistoryDetailsViewModel.PaygDurationPrice".GetTranslated(),
                (double)HistoryRecord.PaygDurationPrice, _currencySymbol));
        }

        if (HistoryRecord?.PaygDistancePrice > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel(hasPackages ? "TripHistoryDetailsViewModel.ExtraPaygDistancePrice".GetTranslated() : "TripHistoryDetailsViewModel.PaygDistancePrice".GetTranslated(),
                (double)HistoryRecord.PaygDistancePrice, _currencySymbol));
        }

        if (HistoryRecord?.FranchiseFee > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel("TripHistoryDetailsViewModel.FranchiseFee".GetTranslated(), (double)HistoryRecord.FranchiseFee, _currencySymbol));
        }

        if (HistoryRecord?.ParkingFee > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel("TripHistoryDetailsViewModel.ParkingFee".GetTranslated(), (double)HistoryRecord.ParkingFee, _currencySymbol));
        }

        if (HistoryRecord?.AmortizationFee > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel("TripHistoryDetailsViewModel.AmortizationFee".GetTranslated(), (double)HistoryRecord.AmortizationFee, _currencySymbol));
        }

        if (HistoryRecord?.OopsyFee > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel("TripHistoryDetailsViewModel.OopsyFee".GetTranslated(), (double)HistoryRecord.OopsyFee, _currencySymbol));
        }

        if (HistoryRecord?.MinTripFee > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel("TripHistoryDetailsViewModel.MinTripFee".GetTranslated(), (double)HistoryRecord.MinTripFee, _currencySymbol));
        }

        if (HistoryRecord?.CountryChangeFee > 0)
        {
            Pricings.Add(new TripHistoryPricingItemViewModel("TripHistoryDetailsViewModel.CountryChangeFee".GetTranslated(), (double)HistoryRecord.CountryChangeFee, _currencySymbol));
        }
    }

    private async Task OpenHelpCenterCommandBehavior()
    {
        // The no-network message does not stop the method; it still goes on to try opening help.
        if (!NetworkService.IsNetworkAvailable)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
        }

        try
        {
            var customerSupportProvider = Mvx.IoCProvider?.Resolve<Services.Business.CustomerSupport.ICustomerSupportProvider>();
            // Users registered with the support provider get its home screen. Everyone else gets
            // the country's FAQ page in an external browser. The English FAQ URL is used only when
            // the UI culture name is exactly "en-US", so "en-GB" gets the default address.
            if (customerSupportProvider?.IsUserRegistered == true)
            {
                customerSupportProvider.OpenHome();
            }
            else
            {
                await Browser.OpenAsync(CultureInfo.CurrentUICulture.Name == "en-US" ? _countryManager.CurrentCountryConfig.SupportFaqEnUrl : _countryManager.CurrentCountryConfig.SupportFaqAddress, BrowserLaunchMode.External);
            }
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
            await CommonService.NotificationService.UnknownErrorAsync();
        }
        finally
        {
            // The tracking event fires on every attempt, including failed ones.
            EventTracker.HelpFaqOpened();
        }
    }

    private async Task<bool> PayNowCommandBehavior()
    {
        try
        {
            // If the popover service cannot be resolved, the payment result falls back to false.
            var popupService = Mvx.IoCProvider?.Resolve<IPopoverService>();
            var vm = MelriFen.Core.Utils.ViewModelLoader.Load<PayAllDebtPopoverViewModel>();
            // A null unpaid amount opens the popover with a debt of 0.
            vm.SetDebtValue((decimal)(_historyRecord?.UnpaidAmount ?? 0));
            var paymentResult = await (popupService?.ShowFloatingStatefulPopover(vm) ?? Task.FromResult(false));
            if (paymentResult)
            {
                // The reload runs before _wasPaid is set, so the screen shows the new balance. The
                // flag is set only if this reload does not throw.
                await GetReservationHistoryItem();
                _wasPaid = true;
            }

            return paymentResult;
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
            return false;
        }
    }

    private async Task OpenReceiptUrlCommandBehavior()
    {
        try
        {
            IsGeneratingReceipt = true;
            // Without a loaded record the invoice is requested for id 0. A receipt URL is opened
            // only when the call succeeds and returns a non-empty download URL.
            var response = await _reservationHistoryService.GetInvoiceUrl(_historyRecord?.Id ?? 0);
            if (response.Success && !string.IsNullOrEmpty(response.Result?.DownloadUrl))
            {
                await Browser.OpenAsync(response.Result.DownloadUrl, BrowserLaunchMode.External);
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(response);
            }

            // Reset only on the normal path; if an exception is thrown, IsGeneratingReceipt stays
            // true.
            IsGeneratingReceipt = false;
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
        }
        finally
        {
            // The download event is tracked whether or not a receipt was opened.
            EventTracker.DownloadInvoice();
        }
    }

    /// <summary>
    /// Opens an information screen about forgotten belongings. Its first button runs
    /// rightButtonCallback, and its second shows the help popover.
    /// </summary>
    private async Task ForgotBelongingsCommandBehavior()
    {
        // Tries these in order: if the trip's car is in the current reservation, open the
        // reservation tab; if the car is among the map assets, select it on the map; if an active
        // radar already targets it, open the map; otherwise ask before replacing any other active
        // radar, then create a radar at the user's position. Every path returns false.
        async Task<bool> rightButtonCallback()
        {
            try
            {
                var currentAssetId = _reservationService.CurrentReservations.FirstOrDefault()?.AssetId;
                if (HistoryRecord?.VehicleId != null && currentAssetId.HasValue && HistoryRecord.VehicleId == currentAssetId)
                {
                    MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Reservation);
                    // StackWithRoot is set before BackCommand so the close unwinds to the root of
                    // the stack rather than going back one screen.
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                    BackCommand.Execute();
                    return false;
                }

                AssetItemViewModel asset = null;
                // The map view model is used through its static instance, and its asset dictionary
                // is keyed by vehicle id.
                if (HistoryRecord?.VehicleId != null && (MapViewModel.Instance.Assets?.TryGetValue(HistoryRecord.VehicleId, out asset) ?? false))
                {
                    MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map);
                    await MapViewModel.Instance.SetSelectedItemInMapController(asset, false);
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                    BackCommand.Execute();
                    return false;
                }

                if (_radarService.IsRadarActive && _radarService.RadarModel?.RadarFilter?.SpecificVehicleId != null && HistoryRecord?.VehicleId != null &&
                    _radarService.RadarModel.RadarFilter.SpecificVehicleId == HistoryRecord.VehicleId)
                {
                    MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map);
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                    BackCommand.Execute();
                    // The notification is started without awaiting, so closing and switching tabs
                    // are not held up by it.
                    _ = CommonService.NotificationService.InfoAsync("InformationViewModel.ForgotBelongingsRadarCreatedTitle".GetTranslated());
                    return false;
                }

                if (_radarService.IsRadarActive)
                {
                    // Only an active radar for a different vehicle reaches this point. The two
                    // buttons have no-op commands, and cancelling ends the flow without changing
                    // anything.
                    var confirmed = await CommonService.NotificationService.AlertAsync(
                        "InformationViewModel.DisableCurrentRadarTitle".GetTranslated(),
                        "InformationViewModel.DisableCurrentRadarMessage".GetTranslated(),
                        new List<PopoverButtonConfig>
                        {
                            new PopoverButtonConfig("NotificationsOk".GetTranslated(), PopoverButtonActionType.Primary, new AsyncCommand(() => Task.CompletedTask)),
                            new PopoverButtonConfig("NotificationsCancel".GetTranslated(), PopoverButtonActionType.Secondary, new AsyncCommand(() => Task.CompletedTask))
                        });
                    if (!confirmed)
                    {
                        return false;
                    }
                }

                var userPosition = _mainMapController.CurrentPosition;
                // Only the reservation id is checked here. The position is taken from the map
                // controller as it is.
                if (HistoryRecord?.Id == null)
                {
                    Logger.Error("User position or trip history reservation id is null");
                    await CommonService.NotificationService.UnknownErrorAsync();
                    return false;
                }

                var response = await _radarService.CreateRadarForBelongingsAsync(new RadarForgotBelongingsDto
                {
                    Id = HistoryRecord.Id,
                    Latitude = userPosition.Latitude,
                    Longitude = userPosition.Longitude
                });

                // On success the map tab is shown with a confirmation message and the screen
                // closes. On failure the error is shown and the screen stays open.
                if (response.Success)
                {
                    MainViewModel.Instance?.ShowTabInteraction.Raise(MainViewTab.Map);
                    _ = CommonService.NotificationService.InfoAsync("InformationViewModel.ForgotBelongingsRadarCreatedTitle".GetTranslated());
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                    BackCommand.Execute();
                    return false;
                }

                await CommonService.NotificationService.ErrorAsync(response);
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                await CommonService.NotificationService.UnknownErrorAsync();
                return false;
            }
        }

        // The description template takes the maximum trip length in minutes as {0} and the
        // availability window in hours as {1}, both from app settings.
        var navParam = new InformationViewModel.NavParameter(
            "InformationViewModel.ForgotBelongingsTitle".GetTranslated(),
            string.Format("InformationViewModel.ForgotBelongingsDescription".GetTranslated(), AppSettingsViewModel.Instance.ForgotBelongingsMaxTripTimeMinutes, AppSettingsViewModel.Instance.ForgotBelongingsAvailabilityHours),
            rightButtonCallback, "InformationViewModel.ForgotBelongingsFindTheCar".GetTranslated(),
            async () =>
            {
                await MelriFen.Core.Utils.ViewModelLoader.Load<GetHelpPopoverViewModel>().ShowGetHelpPopover(GetHelpPopoverCaller.ForgotBelongingsInformation);
                return false;
            }, "InformationViewModel.ForgotBelongingsGetHelp".GetTranslated(),
            "img_info_forgot_belongings");

        await Navigation.Navigate<InformationViewModel, InformationViewModel.NavParameter>(navParam);
    }

    /// <summary>
    /// Joins a readable duration, the lowercase translated "and" and a translated kilometre text.
    /// For example, 90 minutes and 50 km produce the readable form of 1:30, then "and", then the km
    /// text for 50.
    /// </summary>
    private static string GetFormattedPackageTitle(int includedMinutes, int includedKm)
    {
        var and = "PricingPackageViewModel.And".GetTranslated().ToLower();
        var minutes = new TimeSpan(0, includedMinutes, 0).MakeReadableFormat();
        var km = string.Format("PricingPackageViewModel.DistanceFormattingKm".GetTranslated(), includedKm);
        return $"{minutes} {and} {km}";
    }

    /// <summary>
    /// No price is shown when there is no record, when the reservation was canceled, or when the
    /// VAT total, the discount and the pre-discount total are all zero or null. A record with a VAT
    /// total of 0 and a discount of 2 still has a price.
    /// </summary>
    private bool GetHasNoPrice()
    {
        if (HistoryRecord == null || HistoryRecord.ReservationStatus == ReservationStatus.Canceled ||
            (HistoryRecord.TotalPriceWithVAT.GetValueOrDefault() == 0 &&
             HistoryRecord.TotalDiscount.GetValueOrDefault() == 0 &&
             HistoryRecord.TotalBeforeDiscount.GetValueOrDefault() == 0))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Carries the reservation history id to load, plus the name used for the navigation result.
    /// </summary>
    public class NavParameter : BaseNavParameter
    {
        public NavParameter(int id, string nameForNavResult) : base(nameForNavResult)
        {
            Id = id;
        }

        public int Id { get; }
    }

    /// <summary>
    /// Returned when going back: whether a payment succeeded on this screen, and the loaded
    /// record's id, or null if no record was loaded.
    /// </summary>
    public class NavResult
    {
        public NavResult(bool wasPaid, int? id)
        {
            WasPaid = wasPaid;
            Id = id;
        }

        public bool WasPaid { get; }

        public int? Id { get; }
    }
}
