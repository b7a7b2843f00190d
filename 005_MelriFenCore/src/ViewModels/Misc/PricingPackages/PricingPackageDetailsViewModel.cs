/*
 * Shows the details of one pricing package and lets the user act on it. Prepare stores the
 * navigation parameters. Initialize then creates the information and footer child view models,
 * hands the footer this view model's ActionCommand, and loads the package, either from the asset
 * service's relocation packages or from the service's pricing package list. Once loaded, the
 * package item feeds the information child through UpdateData and every computed property here,
 * such as Title, Description and the price strings. The footer action either opens a purchase
 * popover or asks for a franchise choice and runs the reservation callback supplied by the caller,
 * closing this screen when that succeeds.
 */
using System;
using MelriFen.Api.Dto;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.FinesAndDamages;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Models;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages
{
    public class PricingPackageDetailsViewModel : BaseViewModel<PricingPackageDetailsViewModel.NavParameter>
    {
        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;


        private readonly IAssetService _assetService;
        private readonly ICountryManager _countryManager;
        private readonly IPopoverService _popoverService;

        /// <summary>
        /// Drives most branches: the relocation lookup and texts, the wide footer button, and
        /// whether the action purchases or reserves.
        /// </summary>
        private PricingPackageViewCaller _caller;
        /// <summary>
        /// Stays null until LoadPackageByIdForService finds a package. PackagePrice and
        /// DefaultPackagePrice dereference it without a check, so they are only meaningful after
        /// loading.
        /// </summary>
        private PricingPackageItemViewModel _package = null;
        private int _assetId;
        private int _serviceId;
        /// <summary>
        /// A value of -1 selects the package flagged as default tariff instead of matching on
        /// PackageId.
        /// </summary>
        private int _packageId;
        private bool _isLoading;

        /// <summary>
        /// Supplied by the caller through NavParameter; ActionCommandBehavior invokes it with the
        /// reservation parameters and closes the screen only when it returns true.
        /// </summary>
        private System.Func<StartReservationParams, Task<bool>> _startReservationFunction;

        public class NavParameter
        {
            public int AssetId { get; set; }
            public int ServiceId { get; set; }
            public int PackageId { get; set; }
            public PricingPackageViewCaller Caller { get; set; }

            public System.Func<StartReservationParams, Task<bool>> StartReservationFunction { get; }

            public NavParameter(int assetId,int serviceId, int packageId, PricingPackageViewCaller caller, System.Func<StartReservationParams, Task<bool>> startReservationFunction)
            {
                Caller = caller;
                AssetId = assetId;
                ServiceId = serviceId;
                PackageId = packageId;
                StartReservationFunction = startReservationFunction;
            }
        }

        public PricingPackageDetailsViewModel(ICountryManager countryManager, IPopoverService popoverService, IAssetService assetService, IUserProfileService userProfileService)
        {
            _assetService = assetService;
            _countryManager = countryManager;
            _popoverService = popoverService;

            // The same command instance is handed to the footer in Initialize, so the footer
            // button runs ActionCommandBehavior.
            ActionCommand = new AsyncCommand(ActionCommandBehavior);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsPromotion => _package != null && _package.IsPromotion;
        /// <summary>
        /// True only for the asset drawer relocation caller; every other caller value gives false.
        /// </summary>
        public bool IsRelocation => _caller switch
        {
            PricingPackageViewCaller.AssetDrawerViewModelRelocation => true,
            _ => false,
        };

        public string PromoBadgeTitle => IsRelocation ?
            "PricingPackageDetailsViewModel.RelocationBadgeLabel".GetTranslated():
            "PricingPackageDetailsViewModel.PromoLabel".GetTranslated() ;

        public string Title => GetTitle();

        /// <summary>
        /// Falls back to a translated default title when the package is null or its promotion title
        /// is null or empty.
        /// </summary>
        public string PromotionTitle => !string.IsNullOrEmpty(_package?.PromotionTitle)
            ? _package.PromotionTitle
            : "PricingPackageItemViewModel.PromotionDefaultTitle".GetTranslated();

        public string Description => GetDescriptionText();

        /// <summary>
        /// Formats with two decimals followed by the country currency symbol, so 12.5 becomes
        /// "12.50" and then the symbol; when FullDto is null the interpolated price is empty and
        /// only the symbol remains.
        /// </summary>
        public string PackagePrice => $"{_package.FullDto?.PurchasePrice:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
        public string DefaultPackagePrice => $"{_package.DefaultPackagePrice:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
        /// <summary>
        /// Visible when no package is loaded yet or when the package is not the default tariff.
        /// </summary>
        public bool PackagePriceVisible => _package?.IsDefaultTariff != true;

        public PricingFooterViewModel PricingFooterViewModel { get; private set; }

        public PricingPackageInformationViewModel InformationVm { get; private set; }

        public AsyncCommand ActionCommand { get; }

        /// <summary>
        /// Checks in priority order: a loaded relocation package gets a title formatted with its
        /// start and finish city, then a promotion uses PromotionTitle, otherwise the package's own
        /// title, or an empty string before loading.
        /// </summary>
        private string GetTitle()
        {
            if (IsRelocation && _package != null)
            {
                return string.Format("PricingPackageDetailsViewModel.RelocationTitle".GetTranslated(), _package.StartCity, _package.FinishCity);
            }

            if (IsPromotion)
            {
                return PromotionTitle;
            }


            return _package == null ? string.Empty : _package.Title;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            PricingFooterViewModel?.ViewDestroy(viewFinishing);
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Re-raises IsLoading so a view that binds after loading has already started shows the
        /// current state.
        /// </summary>
        public override void ViewAppeared()
        {
            RaisePropertyChanged(nameof(IsLoading));
            base.ViewAppeared();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            InformationVm = ViewModelLoader.Load<PricingPackageInformationViewModel>();

            PricingFooterViewModel = ViewModelLoader.Load<PricingFooterViewModel>();

            PricingFooterViewModel.ActionCommand = ActionCommand;
            PricingFooterViewModel.SetButtonTitleRegular("PricingPackageViewModel.Reserve".GetTranslated());
            PricingFooterViewModel.SetButtonTitleWide("PricingPackageViewModel.Purchase".GetTranslated());

            // Only the two reservation drawer callers get the wide Purchase button; the same two
            // callers make ActionCommandBehavior purchase rather than reserve.
            var isWideButtonMode = _caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse ||
                                   _caller == PricingPackageViewCaller.ReservationDrawerViewModelExtended;

            PricingFooterViewModel.SetWideButtonMode(isWideButtonMode);

            // _package is assigned only by the loader, so a new instance loads here using the
            // service and package ids stored by Prepare.
            if (_package == null)
            {
                await LoadPackageByIdForService(_serviceId, _packageId);
                return;
            }
        }

        /// <summary>
        /// Sets IsLoading, resolves the package, wraps it in a PricingPackageItemViewModel with the
        /// current currency symbol, pushes it to the information child and raises all property
        /// changes so the computed texts refresh. Every failure path shows an error notification
        /// and closes this screen.
        /// </summary>
        private async Task LoadPackageByIdForService(int serviceId, int packageId)
        {
            try
            {
                IsLoading = true;

                // Relocation packages are looked up in the asset service's RelocationPackages
                // after a fixed 500 ms delay; an id that is not found falls through to the normal
                // service lookup below.
                if (_caller == PricingPackageViewCaller.AssetDrawerViewModelRelocation)
                {
                    await Task.Delay(500);
                    var relocationOption = _assetService.RelocationPackages.FirstOrDefault(x => x.Id == _packageId);
                    if (relocationOption != null)
                    {
                        _package = new PricingPackageItemViewModel(relocationOption, _countryManager.CurrentCountryConfig.CurrencySymbol);
                        InformationVm?.UpdateData(_package);
                        await RaisePropertyChanged(nameof(IsRelocation));
                        await RaiseAllPropertiesChanged();
                        IsLoading = false;
                        return;
                    }
                }


                // ConfigureAwait(false) lets the code after this await continue off the original
                // synchronization context.
                var result = await _assetService.GetPricingPackages(serviceId).ConfigureAwait(false);
                if (result.Success)
                {
                    if (result.Result.Packages?.Count > 0)
                    {
                        // For example, packageId -1 takes the first package with IsDefaultTariff,
                        // while packageId 42 takes the first package whose PackageId is 42; no
                        // match leads to the error branch.
                        var currentPackage = packageId == -1 ?
                            result.Result.Packages.FirstOrDefault(x => x.IsDefaultTariff) :
                            result.Result.Packages.FirstOrDefault(x => x.PackageId == packageId);

                        if (currentPackage == null)
                        {
                            Logger.Error("Selected package is null");
                            await CommonService.NotificationService.UnknownErrorAsync();
                            await Navigation.Close(this);
                            return;
                        }
                        else
                        {
                            _package = new PricingPackageItemViewModel(currentPackage, _countryManager.CurrentCountryConfig.CurrencySymbol);
                            InformationVm?.UpdateData(_package);
                            await RaiseAllPropertiesChanged();
                            IsLoading = false;
                            return;
                        }
                    }
                }

                // Reached when the call was not successful or returned a null or empty package
                // list; both cases pass the result to ErrorAsync and close.
                await CommonService.NotificationService.ErrorAsync(result);
                await Navigation.Close(this);

            }
            catch (Exception e)
            {
                // Exceptions, including those thrown by the service call, are logged by message
                // only and end in the generic error notification and a close.
                Logger.Error(e.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
                await Navigation.Close(this);
            }
        }

        public override void Prepare(NavParameter parameter)
        {
            // Prepare runs before Initialize, which depends on these stored values.
            _caller = parameter.Caller;
            _assetId = parameter.AssetId;
            _serviceId = parameter.ServiceId;
            _packageId = parameter.PackageId;
            _startReservationFunction = parameter.StartReservationFunction;
            base.Prepare();
        }

        protected override Task BackCommandBehaviour()
        {
            return Navigation.Close(this);
        }
        /// <summary>
        /// Reservation drawer callers purchase the package instead of reserving it. For other
        /// callers, a package with a positive franchise price first shows the franchise popover,
        /// and a null or cancelled result aborts. Packages without a franchise price keep a default
        /// FranchisePopoverResult.
        /// </summary>
        private async Task ActionCommandBehavior()
        {
            if (_caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse || _caller == PricingPackageViewCaller.ReservationDrawerViewModelExtended)
            {
                await PurchasePricingPackage();
                return;
            }

            var franchiseResult = new FranchisePopoverResult();

            if (_package.FullDto?.FranchisePrice > 0d)
            {
                franchiseResult = await _popoverService.ShowFranchisePopover((decimal)(_package.FullDto?.FranchisePrice ?? 0d), _countryManager.CurrentCountryConfig.CurrencySymbol);

                if (franchiseResult == null || franchiseResult.IsCanceled)
                {
                    return;
                }
            }

            // PackageName reuses Title, so relocation and promotion packages pass their display
            // title rather than the package's plain title.
            var paramsEntity = new StartReservationParams()
            {
                AssetId = _assetId,
                PackageId = _package.FullDto?.PackageId,
                PackageName = Title,
                IsFranchiseSelected = franchiseResult.IsFranchiseSelected
            };

            var success = await (_startReservationFunction?.Invoke(paramsEntity));
            // On success, iOS closes all popover modal stacks and Android closes the stack
            // together with its root before this view model closes.
            if (success)
            {
                if (IsIos)
                {
                    CloseAllPopoverModalStacks = true;
                }
                else if (IsAndroid)
                {
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                }

                await Navigation.Close(this);
            }
        }

        /// <summary>
        /// Opens the purchase popover for the navigation package id. A true result sets
        /// StackWithRoot on every platform, plus the iOS popover flag, before closing through
        /// BackCommandBehaviour.
        /// </summary>
        private async Task PurchasePricingPackage()
        {
            var viewModel = ViewModelLoader.Load<PurchasePopoverViewModel>();
            viewModel.SetPackageData(_packageId);

            var result = await _popoverService.ShowFloatingStatefulPopover(viewModel);
            if (result)
            {
                if (IsIos)
                {
                    CloseAllPopoverModalStacks = true;
                }


                CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                await BackCommandBehaviour();
            }
        }

        private string GetDescriptionText()
        {
            if (_package == null)
            {
                return string.Empty;
            }

            // The default tariff returns only the tariff explanation, so any promotion text is
            // dropped. Relocation returns a formatted saving. Other packages get the trimmed
            // promotion description and a blank line before the package explanation.
            var promoText = _package.IsPromotion ? _package.PromotionDescription.Trim() + "\n\n" : string.Empty;

            if (_package.IsDefaultTariff)
            {
                return "PricingPackageDetailsViewModel.ExplanationTariff".GetTranslated();
            }
            else
            {
                if (_caller == PricingPackageViewCaller.AssetDrawerViewModelRelocation)
                {
                    var infoString = "PricingPackageDetailsViewModel.RelocationDescription".GetTranslated();
                    var city = _package.FinishCity;
                    var defaultPrice = _package.DefaultPackagePrice;
                    var packagePrice = _package.FullDto.PurchasePrice;
                    // For example, a default price of 30 and a purchase price of 22.5 give a
                    // difference of 7.5, which is formatted together with the finish city and the
                    // currency symbol.
                    var priceDifference = (decimal?)defaultPrice - packagePrice;
                    return string.Format(infoString, city, priceDifference, _countryManager.CurrentCountryConfig.CurrencySymbol);
                }
                
                return promoText + "PricingPackageDetailsViewModel.ExplanationPackage".GetTranslated().Trim();
            }
        }
    }
}
