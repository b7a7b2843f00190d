/*
 * A filter screen view model that lets the user narrow map assets by service and by feature chips,
 * then publishes the chosen filters through the messenger and navigates back. Prepare builds the
 * chip and category lists and stores the filters that were already active; Initialize subscribes
 * to messages and loads services into a full item list, restores earlier selections, then derives
 * the visible subset from the checked chips. Selection state lives in the IsChecked flags of the
 * item and chip view models, so handlers raise this view model's properties by hand after changing
 * them. FilteredAssetsCount is recomputed from the asset service on every read.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Misc;

public class AssetFilterViewModel : BaseViewModel<AssetFilterViewModel.NavigationParameters>
{
    private readonly IAssetService _assetService;
    /// <summary>
    /// Full sorted list of visible services and relocation packages; FilteredServiceItems is the
    /// chip-narrowed subset and may be this same list instance when no chip is checked.
    /// </summary>
    private List<ServiceFilterItemViewModel> _serviceFilterItems;
    private List<ServiceFilterItemViewModel> _filteredServiceItems;
    /// <summary>
    /// Starts true so IsAnyServicesAvailable reports true until LoadServices finishes.
    /// </summary>
    private bool _isLoading = true;
    public AssetFilterViewModel(IAssetService assetService)
    {
        _assetService = assetService;

        _serviceFilterItems = new List<ServiceFilterItemViewModel>();
        FilteredServiceItems = new List<ServiceFilterItemViewModel>();
        ServiceFilterChips = new List<ServiceFilterChipsViewModel>();

        ClearFilterCommand = new MvxCommand(ClearFilterCommandBehavior);
        ActivateFilterCommand = new MvxCommand(ActivateFilterCommandBehavior);
        ServiceFilterItemSelectedCommand = new MvxCommand(ServiceFilterItemSelectedCommandBehavior);
        ServiceFilterChipSelectedCommand = new MvxCommand<ServiceFilterChipsViewModel>(ServiceFilterChipSelectedCommandBehavior);
    }

    /// <summary>
    /// Unchecks every service and chip, rebuilds the visible list (with no chip checked this
    /// returns the full list unchanged) and publishes empty lists so listeners drop all filters.
    /// The properties are raised by hand because changing IsChecked on child items does not notify
    /// this view model.
    /// </summary>
    private void ClearFilterCommandBehavior()
    {
        _serviceFilterItems.ForEach(x => x.IsChecked = false);
        ServiceFilterChips.ForEach(x => x.IsChecked = false);

        FilteredServiceItems = FilterServicesBySelectedChips(_serviceFilterItems);
        
        // Publishing is queued onto the main thread rather than run inline.
        MainThread.BeginInvokeOnMainThread(() => CommonService.Messenger.Publish(new ServiceFilterAppliedMessage(this, new List<ServiceFilterItemViewModel>(), new List<ServiceFilterChipsViewModel>())));

        RaisePropertyChanged(nameof(IsAnyAssetFiltersApplied));
        RaisePropertyChanged(nameof(IsAnyServicesAvailable));
        RaisePropertyChanged(nameof(FilteredServiceItems));
        RaisePropertyChanged(nameof(ServiceFilterChips));
        RaisePropertyChanged(nameof(FilteredAssetsCount));
    }

    /// <summary>
    /// Builds the service list to publish. If the user checked services, those are sent. Otherwise
    /// the visible list is sent, unless it holds every service, in which case an empty list is
    /// sent. Example: 10 services with the Electric chip leaving 3 and none checked publishes those
    /// 3; with no chip checked, 10 equals 10 and an empty list goes out.
    /// </summary>
    private void ActivateFilterCommandBehavior()
    {
        EventTracker.FilterSelected();

        var selectedServices = FilteredServiceItems.Where(x => x.IsChecked).ToList();

        // Equal counts mean the chips removed nothing.
        var filteredServices = FilteredServiceItems.Count == _serviceFilterItems.Count
            ? new List<ServiceFilterItemViewModel>()
            : FilteredServiceItems;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            CommonService.Messenger.Publish(new ServiceFilterAppliedMessage(this,
                selectedServices.Count == 0 ? filteredServices : selectedServices,
                ServiceFilterChips.Where(x => x.IsChecked).ToList()));
        });
        BackCommand.Execute();
    }

    /// <summary>
    /// Does not change any selection; it only refreshes the count and the applied flag, and skips
    /// even that when no service is visible.
    /// </summary>
    private void ServiceFilterItemSelectedCommandBehavior()
    {
        if (FilteredServiceItems.Any())
        {
            RaisePropertyChanged(nameof(FilteredAssetsCount));
            RaisePropertyChanged(nameof(IsAnyAssetFiltersApplied));
        }
    }

    /// <summary>
    /// Recomputes from the full list rather than the current subset, so unchecking a chip brings
    /// back the services it had removed.
    /// </summary>
    private void ServiceFilterChipSelectedCommandBehavior(ServiceFilterChipsViewModel arg)
    {
        arg.IsChecked = !arg.IsChecked;
        FilteredServiceItems = FilterServicesBySelectedChips(_serviceFilterItems);

        RaisePropertyChanged(nameof(IsAnyAssetFiltersApplied));
        RaisePropertyChanged(nameof(FilteredAssetsCount));
        RaisePropertyChanged(nameof(IsAnyServicesAvailable));
    }
    #region Properties
    public List<ServiceFilterChipsViewModel> ServiceFilterChips { get; }
    
    public List<ServiceFilterCategoryItemViewModel> CategoryItems { get; private set; }
    
    public List<ServiceFilterItemViewModel> MapActiveFilters { get; private set; }
    
    public List<ServiceFilterChipsViewModel> MapActiveServiceFilterChips { get; private set; }

    public List<ServiceFilterItemViewModel> FilteredServiceItems
    {
        get => _filteredServiceItems;
        set => SetProperty(ref _filteredServiceItems, value);
    }

    /// <summary>
    /// Checks the full list, so a checked service hidden by a chip still counts as an applied
    /// filter.
    /// </summary>
    public bool IsAnyAssetFiltersApplied => _serviceFilterItems.Any(x => x.IsChecked) || ServiceFilterChips.Any(x => x.IsChecked);

    /// <summary>
    /// With no checked visible service, the count starts from all assets. Otherwise it keeps assets
    /// whose ServiceId or RelocationId matches a checked item, with a null RelocationId compared as
    /// 0. Each checked chip then narrows further, so chips combine as AND. Example: checked item 5
    /// plus FullTank counts full-tank assets with ServiceId 5 or RelocationId 5. A null asset
    /// collection yields 0.
    /// </summary>
    public int FilteredAssetsCount
    {
        get
        {
            var checkedServiceIds = FilteredServiceItems.Where(x => x.IsChecked).Select(i => i.Id).ToList();
            
            IEnumerable<AssetItemViewModel> filteredAssets = !checkedServiceIds.Any()
                ? _assetService.Assets?.Values
                : _assetService.Assets?.Values.Where(x => checkedServiceIds.Contains(x.ServiceId)
                                                          || checkedServiceIds.Contains(x.RelocationId ?? 0));

            foreach (ServiceFilterChipsViewModel chips in ServiceFilterChips.Where(x => x.IsChecked))
                switch (chips.ServiceFilterChip)
                {
                    case ServiceFilterChip.FullTank:
                        filteredAssets = filteredAssets?.Where(x => x.IsFullTank);
                        break;
                    case ServiceFilterChip.Discounted:
                        filteredAssets = filteredAssets?.Where(x =>
                            x.IsIdleCarDiscountAvailable || x.IsLowFuelDiscountAvailable);
                        break;
                    case ServiceFilterChip.New:
                        filteredAssets = filteredAssets?.Where(x => x.IsNewArrival);
                        break;
                    // Scooters count as electric here, and Fuel is the exact complement, so
                    // checking both Electric and Fuel gives 0.
                    case ServiceFilterChip.Electric:
                        filteredAssets = filteredAssets?.Where(x =>
                            x.ServiceType is ServiceType.CarSharingElectric or ServiceType.Scooter);
                        break;
                    case ServiceFilterChip.Fuel:
                        filteredAssets = filteredAssets?.Where(x =>
                            x.ServiceType != ServiceType.CarSharingElectric && x.ServiceType != ServiceType.Scooter);
                        break;
                    case ServiceFilterChip.Scooters:
                        filteredAssets = filteredAssets?.Where(x =>
                            x.ServiceType == ServiceType.Scooter);
                        break;
                }
            
            return filteredAssets?.Count() ?? 0;
        }
    }

    /// <summary>
    /// Stays true while loading so the empty state is only shown once services have been loaded.
    /// </summary>
    public bool IsAnyServicesAvailable => IsLoading || FilteredServiceItems.Count > 0;

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    #endregion
    
    #region Commands

    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModal;

    public IMvxCommand ClearFilterCommand { get; }
    public IMvxCommand ActivateFilterCommand { get; }
    public IMvxCommand ServiceFilterItemSelectedCommand { get; }
    public IMvxCommand<ServiceFilterChipsViewModel> ServiceFilterChipSelectedCommand { get; }
    #endregion

    /// <summary>
    /// Adds one item per visible service, then one per relocation package, with a type value built
    /// from that package's assets.
    /// </summary>
    private void LoadServiceFilterItems(List<ServiceDto> services)
    {
        _serviceFilterItems = new List<ServiceFilterItemViewModel>();
        foreach (ServiceDto service in services.Where(x => x.IsVisible))
        {
            _serviceFilterItems.Add(new ServiceFilterItemViewModel(service));
        }
        
        foreach (RelocationPackageDto relocationPackage in _assetService.RelocationPackages)
        {
            // DistinctBy keeps one asset per service type, so each type is added to filterServices
            // only once; the sum is later tested with HasFlag in FilterServicesBySelectedChips.
            List<AssetItemViewModel> assetsGroupedByServiceType = _assetService.Assets?.Values
                .Where(x => x.RelocationId == relocationPackage.Id)
                .DistinctBy(x => x.ServiceType)
                .ToList();
            
            // No item is added when the asset collection is null; a package with no matching
            // assets still gets an item, with a type value of 0.
            if (assetsGroupedByServiceType != null)
            {
                var filterServices = 0;

                foreach (var assetItem in assetsGroupedByServiceType)
                {
                    filterServices += assetItem.ServiceType switch
                    {
                        ServiceType.Car => (int)FilterServiceTypes.Car,
                        ServiceType.CarSharingElectric => (int)FilterServiceTypes.Electric,
                        ServiceType.CarSharingFuel => (int)FilterServiceTypes.Fuel,
                        ServiceType.Scooter => (int)FilterServiceTypes.Scooter,
                        _ => (int)FilterServiceTypes.Car
                    };
                }

                _serviceFilterItems.Add(new ServiceFilterItemViewModel(relocationPackage, filterServices));
            }
        }
        // Sorted by price per minute, then name. The visible list is set to this same instance
        // until chip filtering replaces it.
        _serviceFilterItems = _serviceFilterItems.OrderBy(x => x.PricePerMinute).ThenBy(x => x.ServiceName).ToList();
        FilteredServiceItems = _serviceFilterItems;
        // Restores earlier selections by Id; entries with no matching item are ignored.
        if (MapActiveFilters != null) MapActiveFilters.ForEach(x =>
        {
            ServiceFilterItemViewModel service = FilteredServiceItems.FirstOrDefault(y => y.Id == x.Id);
            if (service != null)
                service.IsChecked = x.IsChecked;
        });
    }
    
    /// <summary>
    /// Restores chip states by chip kind. A stored chip with no counterpart, such as New when
    /// Prepare did not add it, is skipped.
    /// </summary>
    private void UpdateServiceFilterChips()
    {
        if (MapActiveServiceFilterChips == null) return;
        MapActiveServiceFilterChips.ForEach(x =>
        {
            ServiceFilterChipsViewModel chips = ServiceFilterChips.FirstOrDefault(y => y.ServiceFilterChip == x.ServiceFilterChip);
            if (chips != null)
                chips.IsChecked = x.IsChecked;
        });
    }
    
    /// <summary>
    /// Each checked chip narrows the list further. New, Electric, Fuel and Scooters test the
    /// service items themselves. FullTank and Discounted narrow a shared asset sequence instead,
    /// and afterwards only items owning a remaining asset by ServiceId or RelocationId are kept.
    /// With no chip checked, the input list is returned as is.
    /// </summary>
    private List<ServiceFilterItemViewModel> FilterServicesBySelectedChips(
        List<ServiceFilterItemViewModel> serviceFilterItems)
    {
        var anySelected = false;
        IEnumerable<AssetItemViewModel> filteredAssets = null;
        
        foreach (ServiceFilterChipsViewModel chips in ServiceFilterChips.Where(x => x.IsChecked))
        {
            anySelected = true; 
            switch (chips.ServiceFilterChip)
            {
                case ServiceFilterChip.New:
                    serviceFilterItems = serviceFilterItems.Where(x => x.IsNew).ToList();
                    break;
                case ServiceFilterChip.FullTank:
                    // ??= lets a second asset chip narrow the sequence already built, so FullTank
                    // plus Discounted needs an asset that matches both.
                    filteredAssets ??= _assetService.Assets?.Values.ToList() ?? new List<AssetItemViewModel>();
                    filteredAssets = filteredAssets.Where(x => x.IsFullTank);
                    break;
                case ServiceFilterChip.Discounted:
                    filteredAssets ??= _assetService.Assets?.Values.ToList() ?? new List<AssetItemViewModel>();
                    filteredAssets = filteredAssets.Where(x => x.IsIdleCarDiscountAvailable || x.IsLowFuelDiscountAvailable);
                    break;
                case ServiceFilterChip.Electric:
                    serviceFilterItems = serviceFilterItems
                        .Where(x => x.FilterServiceType.HasFlag(FilterServiceTypes.Electric) || x.FilterServiceType.HasFlag(FilterServiceTypes.Scooter)).ToList();
                    break;
                case ServiceFilterChip.Fuel:
                    serviceFilterItems = serviceFilterItems.Where(x => !x.FilterServiceType.HasFlag(FilterServiceTypes.Electric) && !x.FilterServiceType.HasFlag(FilterServiceTypes.Scooter)).ToList();
                    break;
                case ServiceFilterChip.Scooters:
                    serviceFilterItems = serviceFilterItems.Where(x => x.FilterServiceType.HasFlag(FilterServiceTypes.Scooter)).ToList();
                    break;
            }
        }

        if (filteredAssets != null)
        {
            // filteredAssets is a lazy query, so it is re-enumerated for each service item.
            serviceFilterItems = serviceFilterItems.Where(x => filteredAssets.Any(y => y.ServiceId == x.Id || y.RelocationId == x.Id)).ToList();
        }

        if (anySelected)
        {
            // When any chip is checked, services with no assets at all are dropped. Every chip
            // branch above has already replaced the list with a new one, so this RemoveAll does
            // not touch _serviceFilterItems.
            serviceFilterItems.RemoveAll(x => !(_assetService?.Assets?.Values.Any(y => y.ServiceId == x.Id || y.RelocationId == x.Id) ?? false));
        }

        return serviceFilterItems;
    }

    #region live data updates

    /// <summary>
    /// The handlers are registered with strong references in the messenger before services load, so
    /// messages arriving during loading are still handled.
    /// </summary>
    public override async Task Initialize()
    {
        EventTracker.FilterOpened();
        CommonService.Messenger.Subscribe<AssetsLoadedMessage>(OnAssetsLoaded, MvxReference.Strong);
        CommonService.Messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged, MvxReference.Strong);
        CommonService.Messenger.Subscribe<CountryChangedMessage>(OnCountryChanged, MvxReference.Strong);
        await LoadServices();
        await base.Initialize();
    }

    private async Task LoadServices()
    {
        // On Android, loading waits a fixed delay first, and IsLoading stays true during the wait.
        if (IsAndroid)
        {
            await Task.Delay(620);
        }
        
        var services = await _assetService.GetServices();
        
        // When no services come back, the lists keep their previous contents, and the properties
        // are still raised and loading still ends.
        if (services != null)
        {
            LoadServiceFilterItems(services);
            
            // Chip states are restored before filtering so the restored chips narrow the restored
            // services.
            UpdateServiceFilterChips();
            
            FilteredServiceItems = FilterServicesBySelectedChips(_serviceFilterItems);
        }

        // All derived properties are raised because the steps above changed item flags without
        // notification.
        await RaisePropertyChanged(nameof(IsAnyAssetFiltersApplied));
        await RaisePropertyChanged(nameof(IsAnyServicesAvailable));
        await RaisePropertyChanged(nameof(FilteredAssetsCount));
        await RaisePropertyChanged(nameof(FilteredServiceItems));
        await RaisePropertyChanged(nameof(ServiceFilterChips));
        
        IsLoading = false;
    }

    /// <summary>
    /// Must run before loading, which reads the stored active filters. The New chip is added only
    /// if some asset is a new arrival at this moment, and it comes first.
    /// </summary>
    public override void Prepare(NavigationParameters parameters)
    {
        if (_assetService.Assets?.Values.Any(x => x.IsNewArrival) == true)
            ServiceFilterChips.Add(new ServiceFilterChipsViewModel(ServiceFilterChip.New));

        ServiceFilterChips.AddRange(new List<ServiceFilterChipsViewModel>()
        {
            new (ServiceFilterChip.FullTank),
            new (ServiceFilterChip.Discounted),
            new (ServiceFilterChip.Electric),
            new (ServiceFilterChip.Fuel),
            new (ServiceFilterChip.Scooters),
        });

        CategoryItems = new List<ServiceFilterCategoryItemViewModel>()
        {
            new(this, ServiceCategory.Popular),
            new(this, ServiceCategory.Dealers),
            new(this, ServiceCategory.FuelCars),
            new(this, ServiceCategory.ElectricCars),
            new(this, ServiceCategory.Scooters),
            new(this, ServiceCategory.VanL),
            new(this, ServiceCategory.VanXL),
            new(this, ServiceCategory.SmartCoupe),
            new(this, ServiceCategory.SmartCabrio),
            new(this, ServiceCategory.SmartBrabus),
            new(this, ServiceCategory.Premium)
        };
        
        MapActiveFilters = parameters.ActiveServiceFilters;
        
        MapActiveServiceFilterChips = parameters.ActiveServiceFilterChips;
    }

    /// <summary>
    /// A country change clears every selection and publishes empty filters.
    /// </summary>
    private void OnCountryChanged(CountryChangedMessage obj)
    {
        ClearFilterCommand.Execute();
    }
    
    /// <summary>
    /// Only a logout clears filters; other auth changes are ignored.
    /// </summary>
    private void OnAuthStatusChanged(AuthStatusChangedMessage obj)
    {
        if (obj.Parameter == AuthStatus.LoggedOut)
        {
            ClearFilterCommand.Execute();
        }
    }

    /// <summary>
    /// New assets only change the count; the service list is not rebuilt.
    /// </summary>
    private void OnAssetsLoaded(AssetsLoadedMessage obj)
    {
        RaisePropertyChanged(nameof(FilteredAssetsCount));
    }
    #endregion
    
    /// <summary>
    /// Carries the filters and chips currently active on the map. Either list may be null, which
    /// the restore code tolerates.
    /// </summary>
    public class NavigationParameters
    {
        public NavigationParameters(List<ServiceFilterItemViewModel> activeServiceFilters, List<ServiceFilterChipsViewModel> activeServiceFilterChips)
        {
            ActiveServiceFilters = activeServiceFilters;
            ActiveServiceFilterChips = activeServiceFilterChips;
        }

        public List<ServiceFilterItemViewModel> ActiveServiceFilters { get; }

        public List<ServiceFilterChipsViewModel> ActiveServiceFilterChips { get; }
    }
}
