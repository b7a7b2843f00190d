/*
 * Drives a pricing-package picker screen: it loads a two-level matrix (duration, then distance,
 * then package) plus promotion packages for a service, builds selectable item lists, and shows the
 * chosen package's price, title and savings. On load, and on each duration pick, it preselects the
 * entry nearest the value stored in Preferences. The chain runs from GetPricingPackages to
 * MatrixDurationItemSelectCommandBehavior, then MatrixDistanceItemSelectCommandBehavior, then
 * SetSelectedPricingPackagesPackage. The action button either purchases the package through a
 * popover (reservation-drawer callers) or calls the caller-supplied reservation function. Custom
 * and promotion items navigate on to other screens and pass the caller and reservation callback
 * along.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems;
using MelriFen.Core.ViewModels.Misc.PricingPackages.PromotionalItems;
using MelriFen.Core.ViewModels.Popover;
using Microsoft.Maui.Storage;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages;

/// <summary>
/// Screen view model; Prepare must store the navigation data before Initialize loads the sub view
/// models and then the matrix.
/// </summary>
public class PricingPackageViewModel : BaseViewModel<PricingPackageViewModel.NavParameter>
{
    /// <summary>
    /// Preferences keys for the last chosen duration and distance matrix keys; they persist between
    /// sessions and steer preselection on the next load.
    /// </summary>
    private const string LastSelectedPricingPackagesMatrixDurationKey = "LastSelectedPricingPackagesMatrixDuration";
    private const string LastSelectedPricingPackagesMatrixDistanceKey = "LastSelectedPricingPackagesMatrixDistance";

    private readonly IAssetService _assetService;
    private readonly ICountryManager _countryManager;
    private readonly IPopoverService _popoverService;
    /// <summary>
    /// Copied from NavParameter in Prepare; read by Initialize, the loaders and the commands.
    /// </summary>
    private int _assetId;
    private int _serviceId;
    private int? _relocationPackageId;
    /// <summary>
    /// Starts true so the view shows loading until Initialize has fetched and preselected the
    /// matrix.
    /// </summary>
    private bool _isLoading = true;
    private string _packagePriceLabel = string.Empty;
    private bool _isSavingsOverPayAsYouGoVisible = false;
    private string _packageTitleLabel;
    private string _savingsOverPayAsYouGoFormatted;
    private PricingPackageViewCaller _caller;
    /// <summary>
    /// Result of the matrix request; Packages is indexed first by duration key, then by distance
    /// key, to reach a PricingPackagesPackageDto.
    /// </summary>
    private PricingPackagesMatrixDto _pricingPackagesMatrixData;
    private Func<StartReservationParams, Task<bool>> _startReservationFunction;

    public PricingPackageViewModel(IAssetService assetService,
        ICountryManager countryManager,
        IPopoverService popoverService)
    {
        _assetService = assetService;
        _countryManager = countryManager;
        _popoverService = popoverService;
        PromotionItems = new();
        MatrixDurationItems = new();
        MatrixDistanceItems = new();

        ActionCommand = new AsyncCommand(ActionCommandBehavior);

        MatrixCustomDurationSelectCommand = new AsyncCommand(MatrixCustomDurationSelectCommandBehavior);
        MatrixCustomDistanceSelectCommand = new AsyncCommand(MatrixCustomDistanceSelectCommandBehavior);
        MatrixDurationItemSelectCommand = new AsyncCommand<IPricingPackagesMatrixValueItemViewModel>(MatrixDurationItemSelectCommandBehavior);
        MatrixDistanceItemSelectCommand = new AsyncCommand<IPricingPackagesMatrixValueItemViewModel>(MatrixDistanceItemSelectCommandBehavior);

        PromotionPackageItemSelectCommand = new AsyncCommand<IPricingPackagesPromotionItemViewModel>(PromotionPackageItemSelectCommandBehavior);
    }

    public PricingPackagesPackageDto SelectedPricingPackagesPackage { get; private set; }
    public PricingFooterViewModel PricingFooterViewModel { get; private set; }

    public string PackagePriceLabel
    {
        get => _packagePriceLabel;
        set => SetProperty(ref _packagePriceLabel, value);
    }

    public string PackageTitleLabel
    {
        get => _packageTitleLabel;
        set => SetProperty(ref _packageTitleLabel, value);
    }

    public bool IsSavingsOverPayAsYouGoVisible
    {
        get => _isSavingsOverPayAsYouGoVisible;
        private set => SetProperty(ref _isSavingsOverPayAsYouGoVisible, value);
    }

    public string SavingsOverPayAsYouGoFormatted
    {
        get => _savingsOverPayAsYouGoFormatted;
        private set => SetProperty(ref _savingsOverPayAsYouGoFormatted, value);
    }

    /// <summary>
    /// Reflects only the promotion packages of the loaded matrix; while the matrix is still null
    /// this yields false.
    /// </summary>
    public bool IsSpecialOffersVisible => _pricingPackagesMatrixData?.PromotionPackages?.Any() == true;

    public List<IPricingPackagesPromotionItemViewModel> PromotionItems { get; }
    public List<IPricingPackagesMatrixItemViewModel> MatrixDurationItems { get; }
    public List<IPricingPackagesMatrixItemViewModel> MatrixDistanceItems { get; }

    public PricingPackageInformationViewModel InformationVm { get; private set; }

    public AsyncCommand ActionCommand { get; }

    public AsyncCommand MatrixCustomDurationSelectCommand { get; }
    public AsyncCommand MatrixCustomDistanceSelectCommand { get; }
    public AsyncCommand<IPricingPackagesMatrixValueItemViewModel> MatrixDurationItemSelectCommand { get; }
    public AsyncCommand<IPricingPackagesMatrixValueItemViewModel> MatrixDistanceItemSelectCommand { get; }
    public AsyncCommand<IPricingPackagesPromotionItemViewModel> PromotionPackageItemSelectCommand { get; }

    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }

    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

    public override void Prepare(NavParameter parameter)
    {
        _caller = parameter.Caller;
        _assetId = parameter.AssetId;
        _serviceId = parameter.ServiceId;
        _relocationPackageId = parameter.RelocationPackageId;
        _startReservationFunction = parameter.StartReservationFunction;
        base.Prepare();
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        // InformationVm must exist before GetPricingPackages runs, because preselecting a package
        // calls InformationVm.UpdateData.
        InformationVm = ViewModelLoader.Load<PricingPackageInformationViewModel>();

        PricingFooterViewModel = ViewModelLoader.Load<PricingFooterViewModel>();
        // The footer's button runs this screen's ActionCommand, so purchase or reserve logic stays
        // here.
        PricingFooterViewModel.ActionCommand = ActionCommand;
        PricingFooterViewModel.SetButtonTitleRegular("PricingPackageViewModel.Reserve".GetTranslated());
        PricingFooterViewModel.SetButtonTitleWide("PricingPackageViewModel.Purchase".GetTranslated());
        // Both reservation-drawer callers switch the footer to wide-button mode; the same caller
        // test decides purchase versus reservation in ActionCommandBehavior and
        // NavigateToCustomItem.
        bool isDrawerCaller = _caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse || _caller == PricingPackageViewCaller.ReservationDrawerViewModelExtended;
        PricingFooterViewModel.SetWideButtonMode(isDrawerCaller);

        await GetPricingPackages();
        IsLoading = false;
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // Null-conditional because the footer only exists once Initialize has run.
        PricingFooterViewModel?.ViewDestroy(viewFinishing);
        base.ViewDestroy(viewFinishing);
    }

    /// <summary>
    /// Fetches the matrix, builds the duration and promotion lists, then preselects a duration,
    /// which cascades into selecting a distance and a package.
    /// </summary>
    private async Task GetPricingPackages()
    {
        RelocationPackageDto relocationPackage = null;
        var pricingPackagesMatrixResponse = await _assetService.GetPricingPackagesMatrix(_serviceId);
        // The relocation package is looked up in the asset service's cached list, so a missing id
        // simply leaves it null.
        if (_relocationPackageId != null)
        {
            relocationPackage = _assetService.RelocationPackages.FirstOrDefault(x => x.Id == _relocationPackageId);
        }

        if (!pricingPackagesMatrixResponse.Success)
        {
            await CommonService.NotificationService.ErrorAsync(pricingPackagesMatrixResponse);
            await Navigation.Close(this);
            return;
        }
        else if (pricingPackagesMatrixResponse.Result.Packages.Count == 0
                 && pricingPackagesMatrixResponse.Result.PromotionPackages.Count == 0
                 && relocationPackage == null)
        {
            await CommonService.NotificationService.ErrorAsync(
                title: "PricingPackageViewModel.NoPackagesErrorTitle".GetTranslated(),
                message: "PricingPackageViewModel.NoPackagesErrorMessage".GetTranslated());
            await Navigation.Close(this);
        }

        // Keeps the matrix for the later distance lookups and for IsSpecialOffersVisible.
        _pricingPackagesMatrixData = pricingPackagesMatrixResponse.Result;

        // Preferences.Get returns 0 when nothing was saved, so the first visit picks the key
        // nearest 0.
        var lastDuration = Preferences.Get(LastSelectedPricingPackagesMatrixDurationKey, 0);
        // Index 0 of MatrixDurationItems is the custom item, so real durations occupy 1..n and the
        // default choice is the first real one.
        var closestDurationItemIndex = 1;
        var closestDurationItemDiff = int.MaxValue;
        MatrixDurationItems.Add(new PricingPackagesCustomPackageItemViewModel(MatrixCustomDurationSelectCommand));
        for (int i = 1; i <= _pricingPackagesMatrixData.Packages.Keys.Count; i++)
        {
            var duration = _pricingPackagesMatrixData.Packages.Keys.ElementAt(i - 1);
            // Nearest-match search with strict less-than keeps the earliest key on ties; e.g. keys
            // 60, 180, 300 with a saved 200 give diffs 140, 20, 100, so index 2 (180) wins.
            int diff = Math.Abs(duration - lastDuration);
            if (diff < closestDurationItemDiff)
            {
                closestDurationItemDiff = diff;
                closestDurationItemIndex = i;
            }

            var durationItemViewModel = new PricingPackagesDurationItemViewModel(duration, MatrixDurationItemSelectCommand);
            MatrixDurationItems.Add(durationItemViewModel);
        }

        if (relocationPackage?.PricingPackage != null)
        {
            // Mutates the cached relocation DTO so the promotion item carries the relocation id as
            // its package id and a "StartCity - FinishCity" title; a null zone leaves that side
            // empty.
            relocationPackage.PricingPackage.PackageId = relocationPackage.Id;
            relocationPackage.PricingPackage.PromotionTitle = $"{relocationPackage.StartZone?.City} - {relocationPackage.FinishZone?.City}";
            // The relocation item is added before the matrix promotions, so it is listed first.
            PromotionItems.Add(new PricingPackagesDriveOverPromotionItemViewModel(relocationPackage.PricingPackage,
                _countryManager.CurrentCountryConfig.CurrencySymbol, PromotionPackageItemSelectCommand));
        }

        foreach (var p in pricingPackagesMatrixResponse.Result.PromotionPackages)
        {
            PromotionItems.Add(new PricingPackagesPromotionItemViewModel(p, _countryManager.CurrentCountryConfig.CurrencySymbol, PromotionPackageItemSelectCommand));
        }

        // With no durations only the custom item exists (Count 1), so nothing is preselected and
        // SelectedPricingPackagesPackage stays null.
        if (MatrixDurationItems.Count > closestDurationItemIndex)
        {
            if (MatrixDurationItems[closestDurationItemIndex] is BasePricingPackagesMatrixItemViewModel pricingPackagesDurationItemViewModel)
            {
                await MatrixDurationItemSelectCommandBehavior(pricingPackagesDurationItemViewModel);
            }
        }

        // The lists are mutated in place, so change notifications are raised by name for the view
        // to rebind.
        await RaisePropertyChanged(nameof(MatrixDurationItems));
        await RaisePropertyChanged(nameof(PromotionItems));
        await RaisePropertyChanged(nameof(IsSpecialOffersVisible));
    }

    /// <summary>
    /// Single place that updates the selected package and every label derived from it, plus the
    /// information panel.
    /// </summary>
    private void SetSelectedPricingPackagesPackage(PricingPackagesPackageDto pricingPackagesPackageDto)
    {
        SelectedPricingPackagesPackage = pricingPackagesPackageDto;

        PackagePriceLabel = GetFormattedPriceLabel(pricingPackagesPackageDto.PurchasePrice);
        PackageTitleLabel = GetFormattedPackageTitle(
            pricingPackagesPackageDto.IncludedMinutes.GetValueOrDefault(),
            pricingPackagesPackageDto.IncludedKm.GetValueOrDefault());

        // The savings text is built from a translated format template even when the savings line
        // is hidden.
        SavingsOverPayAsYouGoFormatted =
            string.Format("PricingPackagesCustomViewModel.SavingsTitle".GetTranslated(),
                GetFormattedPriceLabel(pricingPackagesPackageDto.SavingOverPayAsYouGo));

        IsSavingsOverPayAsYouGoVisible = pricingPackagesPackageDto.SavingOverPayAsYouGo > 0 == true;

        // Wraps the package in an item view model marked with the PackageList breakdown location
        // for the information panel.
        InformationVm.UpdateData(
            new PricingPackageItemViewModel(pricingPackagesPackageDto.CopyTo(), _countryManager.CurrentCountryConfig.CurrencySymbol)
            {
                BreakdownLocation = PricingBreakdownLocation.PackageList
            });
    }

    private string GetFormattedPackageTitle(int includedMinutes, int includedKm)
    {
        // The translated conjunction is lowercased so the title reads like "<duration> and
        // <distance>".
        string and = "PricingPackageViewModel.And".GetTranslated().ToLower();
        // Minutes become a TimeSpan, e.g. 90 gives 1 hour 30 minutes, before the readable-format
        // extension renders it.
        string duration = new TimeSpan(0, includedMinutes, 0).MakeReadableFormat();
        string distance = string.Format("PricingPackageViewModel.DistanceFormattingKm".GetTranslated(), includedKm);
        return $"{duration} {and} {distance}";
    }

    /// <summary>
    /// A missing price shows a dash, e.g. "- " plus the symbol; 12.5 gives "12.50" (current culture
    /// decimal separator), a space, then the currency symbol.
    /// </summary>
    private string GetFormattedPriceLabel(double? value)
    {
        if (!value.HasValue)
        {
            return $"- {_countryManager.CurrentCountryConfig.CurrencySymbol}";
        }

        return $"{value:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
    }

    protected override Task BackCommandBehaviour()
    {
        return Navigation.Close(this);
    }

    /// <summary>
    /// Handles the footer button: validates the selection, then purchases or starts a reservation
    /// depending on the caller; any exception is logged, reported and closes the screen.
    /// </summary>
    private async Task ActionCommandBehavior()
    {
        try
        {
            // Guards the case where no package got selected, such as an empty matrix, before any
            // purchase or reservation is attempted.
            if (SelectedPricingPackagesPackage?.PackageId == null)
            {
                Logger.Error("SelectedPricingPackagesPackage packageId is null");
                await CommonService.NotificationService.UnknownErrorAsync();
                return;
            }

            // Reservation-drawer callers buy the package through the purchase popover instead of
            // starting a reservation.
            if (_caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse || _caller == PricingPackageViewCaller.ReservationDrawerViewModelExtended)
            {
                await PurchasePricingPackage();
                return;
            }

            // The default result stands in when no franchise popover is shown, so
            // IsFranchiseSelected keeps its default value.
            var response = new FranchisePopoverResult();

            if (SelectedPricingPackagesPackage?.FranchisePrice > 0)
            {
                response = await _popoverService.ShowFranchisePopover((decimal)SelectedPricingPackagesPackage?.FranchisePrice, _countryManager.CurrentCountryConfig.CurrencySymbol);
                // A null result counts as a cancel, and either way nothing is reserved and the
                // screen stays open.
                if (response?.IsCanceled ?? true)
                {
                    return;
                }
            }

            var reservationParams = new StartReservationParams
            {
                AssetId = _assetId,
                PackageId = SelectedPricingPackagesPackage?.PackageId,
                PackageName = PackageTitleLabel,
                IsFranchiseSelected = response.IsFranchiseSelected
            };

            // The screen closes only when the caller's reservation function reports success; on
            // false it stays open for another try.
            if (await _startReservationFunction(reservationParams))
            {
                await Navigation.Close(this);
            }
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
            await CommonService.NotificationService.UnknownErrorAsync();
            await Navigation.Close(this);
        }
    }

    /// <summary>
    /// Selects a duration, rebuilds the distance list for it, and preselects the distance nearest
    /// the saved one, which in turn selects the package.
    /// </summary>
    private async Task MatrixDurationItemSelectCommandBehavior(IPricingPackagesMatrixValueItemViewModel pricingPackagesDurationItemViewModel)
    {
        // Saved before the already-selected check, so tapping the current item or the preselection
        // during load still records it.
        Preferences.Set(LastSelectedPricingPackagesMatrixDurationKey, pricingPackagesDurationItemViewModel.OriginalValue);

        if (pricingPackagesDurationItemViewModel.IsSelected)
        {
            return;
        }

        // Clears every item, including the custom one at index 0, so only one duration is ever
        // marked selected.
        foreach (var matrixItemViewModel in MatrixDurationItems)
        {
            matrixItemViewModel.IsSelected = false;
        }

        pricingPackagesDurationItemViewModel.IsSelected = true;

        // The distance list is rebuilt for each new duration, again with the custom item at index
        // 0 and real distances from index 1.
        MatrixDistanceItems.Clear();
        MatrixDistanceItems.Add(new PricingPackagesCustomPackageItemViewModel(MatrixCustomDistanceSelectCommand));

        var lastDistance = Preferences.Get(LastSelectedPricingPackagesMatrixDistanceKey, 0);
        var closestDistanceItemIndex = 1;
        var closestDistanceItemDiff = int.MaxValue;
        // Same nearest-match search as for durations, over the distance keys of this duration
        // only.
        for (int i = 1; i <= _pricingPackagesMatrixData.Packages[pricingPackagesDurationItemViewModel.OriginalValue].Keys.Count; i++)
        {
            var distance = _pricingPackagesMatrixData.Packages[pricingPackagesDurationItemViewModel.OriginalValue].Keys.ElementAt(i - 1);
            int diff = Math.Abs(distance - lastDistance);
            if (diff < closestDistanceItemDiff)
            {
                closestDistanceItemDiff = diff;
                closestDistanceItemIndex = i;
            }

            var distanceItemViewModel = new PricingPackagesDistanceItemViewModel(distance, MatrixDistanceItemSelectCommand);
            MatrixDistanceItems.Add(distanceItemViewModel);
        }

        // If this duration has no distances, nothing is preselected and the previously shown
        // package labels remain.
        if (MatrixDistanceItems.Count > closestDistanceItemIndex)
        {
            if (MatrixDistanceItems[closestDistanceItemIndex] is BasePricingPackagesMatrixItemViewModel pricingPackagesDistanceItemViewModel)
            {
                await MatrixDistanceItemSelectCommandBehavior(pricingPackagesDistanceItemViewModel);
            }
        }

        await RaisePropertyChanged(nameof(MatrixDistanceItems));
    }

    /// <summary>
    /// Marks a distance selected and resolves the package at the selected duration and this
    /// distance; it relies on a duration already being selected, which the selection chain ensures.
    /// </summary>
    private Task MatrixDistanceItemSelectCommandBehavior(IPricingPackagesMatrixValueItemViewModel pricingPackagesDistanceItemViewModel)
    {
        Preferences.Set(LastSelectedPricingPackagesMatrixDistanceKey, pricingPackagesDistanceItemViewModel.OriginalValue);

        if (pricingPackagesDistanceItemViewModel.IsSelected)
        {
            return Task.CompletedTask;
        }

        foreach (var matrixItemViewModel in MatrixDistanceItems)
        {
            matrixItemViewModel.IsSelected = false;
        }

        pricingPackagesDistanceItemViewModel.IsSelected = true;

        // First throws if no duration is selected; the cast holds because the custom item never
        // has IsSelected set to true by this code.
        var selectedDuration = (IPricingPackagesMatrixValueItemViewModel)MatrixDurationItems.First(x => x.IsSelected);
        var selectedDistance = pricingPackagesDistanceItemViewModel;

        // Both keys come from the matrix's own key sets, so this nested lookup finds an entry.
        SetSelectedPricingPackagesPackage(_pricingPackagesMatrixData.Packages[selectedDuration.OriginalValue][selectedDistance.OriginalValue]);

        return Task.CompletedTask;
    }

    private async Task MatrixCustomDurationSelectCommandBehavior()
    {
        // Custom duration keeps the km of the current package and lets the user set the minutes.
        // With no duration in the matrix no package is selected, and the km field starts empty.
        await NavigateToCustomItem(new PricingPackagesCustomPrefilledItemViewModel(prefilledValue: SelectedPricingPackagesPackage?.IncludedKm, CustomPackageFocusField.Duration));
    }

    private async Task MatrixCustomDistanceSelectCommandBehavior()
    {
        // Custom distance keeps the current package's minutes and focuses the distance field.
        await NavigateToCustomItem(new PricingPackagesCustomPrefilledItemViewModel(prefilledValue: SelectedPricingPackagesPackage.IncludedMinutes, CustomPackageFocusField.Distance));
    }

    /// <summary>
    /// Records the tracking event and opens the custom-package screen; drawer callers get the local
    /// purchase callback, others get the caller's reservation function.
    /// </summary>
    private async Task NavigateToCustomItem(PricingPackagesCustomPrefilledItemViewModel prop)
    {
        EventTracker.CustomPricingPackageOpened();
        await Navigation.Navigate<PricingPackagesCustomViewModel, PricingPackagesCustomViewModel.NavParameter>(
            new PricingPackagesCustomViewModel.NavParameter(_assetId, _serviceId, _caller,
                _caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse || _caller == PricingPackageViewCaller.ReservationDrawerViewModelExtended ? PurchaseCustomPricingPackage
                : _startReservationFunction, prop));
    }

    /// <summary>
    /// Opens the detail screen for a tapped promotion; items without a package id are rejected with
    /// an error.
    /// </summary>
    private async Task PromotionPackageItemSelectCommandBehavior(IPricingPackagesPromotionItemViewModel pricingPackagesPromotionItemViewModel)
    {
        if (pricingPackagesPromotionItemViewModel?.PricingPackage?.PackageId == null)
        {
            Logger.Error("PackageId is null");
            await CommonService.NotificationService.UnknownErrorAsync();
            return;
        }


        // Relocation items are shown with the relocation caller value so the detail screen treats
        // them as relocation offers.
        var isDriveOverPromotionPackage = pricingPackagesPromotionItemViewModel is PricingPackagesDriveOverPromotionItemViewModel;

        await Navigation.Navigate<PricingPackageDetailsViewModel, PricingPackageDetailsViewModel.NavParameter>(
            new PricingPackageDetailsViewModel.NavParameter(
                _assetId,
                _serviceId,
                pricingPackagesPromotionItemViewModel.PricingPackage.PackageId.GetValueOrDefault(),
                isDriveOverPromotionPackage ? PricingPackageViewCaller.AssetDrawerViewModelRelocation : _caller,
                (_caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse || _caller == PricingPackageViewCaller.AssetDrawerViewModelRelocation || _caller == PricingPackageViewCaller.AssetDrawerViewModel) ? _startReservationFunction : null),
            cancellationToken: default);
    }

    /// <summary>
    /// Shows the purchase popover for the selected package id and closes this screen when the
    /// popover reports success.
    /// </summary>
    private async Task PurchasePricingPackage()
    {
        var purchasePopover = ViewModelLoader.Load<PurchasePopoverViewModel>();
        purchasePopover.SetPackageData(SelectedPricingPackagesPackage.PackageId.GetValueOrDefault());
        var result = await _popoverService.ShowFloatingStatefulPopover(purchasePopover);

        if (result)
        {
            await BackCommandBehaviour();
        }
    }

    /// <summary>
    /// Callback handed to the custom-package screen for drawer callers: it buys the custom minutes
    /// and km via the popover and returns the popover's result, or false after reporting an
    /// exception.
    /// </summary>
    private async Task<bool> PurchaseCustomPricingPackage(StartReservationParams param)
    {
        try
        {
            var purchasePopover = ViewModelLoader.Load<PurchasePopoverViewModel>();
            purchasePopover.SetCustomPackageData(param.CustomPackageParametersDto.Minutes, param.CustomPackageParametersDto.Km);
            return await _popoverService.ShowFloatingStatefulPopover(purchasePopover);
        }
        catch (Exception e)
        {
            Logger.Error(e.Message);
            await CommonService.NotificationService.UnknownErrorAsync();
            return false;
        }
    }

    /// <summary>
    /// Navigation input for this screen; Prepare copies each value into a field before Initialize
    /// runs.
    /// </summary>
    public class NavParameter
    {
        public NavParameter(int assetId, int serviceId, int? relocationPackageId, PricingPackageViewCaller caller, Func<StartReservationParams, Task<bool>> startReservationFunction = null)
        {
            Caller = caller;
            AssetId = assetId;
            ServiceId = serviceId;
            RelocationPackageId = relocationPackageId;
            StartReservationFunction = startReservationFunction;
        }

        public PricingPackageViewCaller Caller { get; set; }
        public int AssetId { get; }
        public int ServiceId { get; }
        public int? RelocationPackageId { get; }
        public Func<StartReservationParams, Task<bool>> StartReservationFunction { get; }
    }
}
