/*
 * Shows a subscription's trip balance, included minutes and distance, expiry date and the default
 * tariff's extra-time and extra-distance prices, and opens rate popovers or the fines-and-damages
 * screen. Prepare stores the service id and subscription from the navigation parameter, and
 * Initialize reads both. Initialize first fills the labels from the subscription alone, falling
 * back to zeros or "--" when data is absent, and only then loads pricing packages for the service.
 * The two price properties are computed on each read from the loaded package, so they are
 * re-raised once it arrives. Until then, or if loading fails, they show a dash before the currency
 * symbol, and the popovers receive null rates.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.Misc.FinesAndDamages;

namespace MelriFen.Core.ViewModels.Misc;

public class ActiveSubscriptionViewModel : BaseViewModel<ActiveSubscriptionViewModel.NavParameter>
{
    private readonly IAssetService _assetService;
    private readonly IPopoverService _popoverService;
    private readonly ICountryManager _countryManager;

    private SubscriptionModel _subscriptionModel;
    /// <summary>
    /// Tariff flagged as default among the service's packages; it stays null until loading succeeds
    /// and a default exists.
    /// </summary>
    private PricingPackageDto _defaultServicePricingPackage;
    private int _serviceId;

    public ActiveSubscriptionViewModel(IAssetService assetService, IPopoverService popoverService, ICountryManager countryManager)
    {
        _assetService = assetService;
        _popoverService = popoverService;
        _countryManager = countryManager;

        OpenExtraDurationPopoverCommand = new AsyncCommand(OpenExtraDurationPopoverCommandBehavior);
        OpenExtraDistancePopoverCommand = new AsyncCommand(OpenExtraDistancePopoverCommandBehavior);
        OpenFinesAndDamagesCommand = new AsyncCommand(OpenFinesAndDamagesCommandBehavior);

    }

    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

    public AsyncCommand OpenExtraDurationPopoverCommand { get; }
    public AsyncCommand OpenExtraDistancePopoverCommand { get; }

    public AsyncCommand OpenFinesAndDamagesCommand { get; }

    public int BalanceGraphFillPercentage { get; private set; }
    public string FormattedTripsBalanceLabel { get; private set; }
    public string FormattedTripIncludeLabel { get; private set; }
    public string FormattedExpirationDateLabel { get; private set; }

    public string FormattedExtraMinutePrice => GetFormattedPrice(_defaultServicePricingPackage?.ExtraMinutePrice);
    public string FormattedExtraKmPrice => GetFormattedPrice(_defaultServicePricingPackage?.ExtraKmPrice);

    /// <summary>
    /// Only stores values; the labels and the pricing fetch wait for Initialize.
    /// </summary>
    public override void Prepare(NavParameter parameter)
    {
        _serviceId = parameter.ServiceId;
        _subscriptionModel = parameter.SubscriptionModel;
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        FormattedTripsBalanceLabel = string.Format("ActiveSubscriptionViewModel.TripsBalance".GetTranslated(),
            _subscriptionModel?.RemainingTrips ?? 0, _subscriptionModel?.InitialTrips ?? 0);
        FormattedTripIncludeLabel = string.Format("ActiveSubscriptionViewModel.TripInclude".GetTranslated(),
            _subscriptionModel?.IncludedMinutes ?? 0, _subscriptionModel?.IncludedKm ?? 0);

        FormattedExpirationDateLabel = _subscriptionModel?.ValidUntil?.ToString(DateTimeExtensions.ShortFormat) ?? "--";

        // Float division keeps the fraction before the int cast truncates it, e.g. 2 of 3 trips
        // gives 0.6667 * 100 = 66.67, stored as 66. With no subscription this is 0 / 1 = 0.
        BalanceGraphFillPercentage =
            (int) ((_subscriptionModel?.RemainingTrips ?? 0) / ((float) (_subscriptionModel?.InitialTrips ?? 1)) * 100);

        // Runs after the labels are set, so they do not wait on the network call.
        await LoadDefaultServicePricingPackage(_serviceId);
    }

    private async Task OpenExtraDurationPopoverCommandBehavior()
    {
        // Rates may be null if the command runs before the package has loaded or when no default
        // tariff exists.
        await _popoverService.ShowExtraDurationRatePopover(
            "ActiveSubscriptionViewModel.ExtraDurationPopoverTitle".GetTranslated(),
            "ActiveSubscriptionViewModel.ExtraDurationPopoverSubtitle".GetTranslated(),
            _defaultServicePricingPackage?.ExtraDayPrice,
            _defaultServicePricingPackage?.ExtraHourPrice,
            _defaultServicePricingPackage?.ExtraMinutePrice,
            _countryManager.CurrentCountryConfig.CurrencySymbol);
    }

    private async Task OpenExtraDistancePopoverCommandBehavior()
    {
        await _popoverService.ShowExtraDistanceRatePopover(
            "ActiveSubscriptionViewModel.ExtraDistancePopoverTitle".GetTranslated(),
            "ActiveSubscriptionViewModel.ExtraDistancePopoverSubtitle".GetTranslated(),
            _defaultServicePricingPackage?.ExtraKmPrice,
            _countryManager.CurrentCountryConfig.CurrencySymbol);
    }

    private async Task OpenFinesAndDamagesCommandBehavior()
    {
        await Navigation.Navigate<FinesAndDamagesViewModel>();
    }

    private async Task LoadDefaultServicePricingPackage(int serviceId)
    {
        try
        {
            var getServicePricingPackagesResult = await _assetService.GetPricingPackages(serviceId);
            if (getServicePricingPackagesResult.Success)
            {
                // Null when the result, its package list or a default-flagged package is missing,
                // so the price labels fall back to the dash form.
                _defaultServicePricingPackage = getServicePricingPackagesResult.Result?.Packages
                    ?.FirstOrDefault(x => x.IsDefaultTariff);
                // The price properties have no backing fields, so bindings only see the new
                // package through these explicit notifications.
                await RaisePropertyChanged(nameof(FormattedExtraMinutePrice));
                await RaisePropertyChanged(nameof(FormattedExtraKmPrice));
            }
        }
        catch (Exception e)
        {
            // Only the message is logged; the package stays as it was, so the screen keeps its
            // dash prices.
            Logger.Error(e.Message);
        }
    }

    private string GetFormattedPrice(double? value)
    {
        // F2 always prints two decimals in the current culture, e.g. 0.5 becomes "0.50" followed
        // by a space and the currency symbol.
        return value == null
            ? $"- {_countryManager.CurrentCountryConfig.CurrencySymbol}"
            : $"{value:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
    }

    /// <summary>
    /// SubscriptionModel may be null; Initialize substitutes defaults for every value it reads from
    /// it.
    /// </summary>
    public class NavParameter
    {
        public NavParameter(int serviceId, SubscriptionModel subscriptionModel)
        {
            ServiceId = serviceId;
            SubscriptionModel = subscriptionModel;
        }

        public SubscriptionModel SubscriptionModel { get; }

        public int ServiceId { get; }
    }
}
