/*
 * Keeps an in-memory catalog of the signed-in user's usable assets, together with their services
 * and relocation packages, and refreshes it in the background whenever a subscribed message or an
 * app resume asks for it. Initialize subscribes to messenger events and starts the first load.
 * LoadAssetsAction then fetches static data, live data, services and relocations in parallel. It
 * joins each live record with its static record and its service, leaving out assets the user has
 * hidden, and swaps the results in under a lock. Listeners are told through a start message and an
 * AssetsLoadedMessage.
 */
using System.Text.Json;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Business;

public class AssetService : IAssetService
{
    private readonly IAdditionalFeesApi _additionalFeesApi;
    private readonly INetworkService _networkService;
    private readonly ICountryManager _countryManager;
    private readonly ICommonService _commonService;
    private readonly ICarApi _carApi;
    private readonly IServiceApi _serviceApi;
    /// <summary>
    /// Holding the tokens keeps the subscriptions alive, because the MvvmCross messenger drops a
    /// subscription once its token is garbage collected.
    /// </summary>
    private readonly List<MvxSubscriptionToken> _subscriptionTokens = new();
    /// <summary>
    /// Guards the swap of Services, RelocationPackages and Assets at the end of a load, so two
    /// background loads cannot interleave those updates.
    /// </summary>
    private readonly object _loadLock = new();

    public AssetService(ICountryManager countryManager, ICommonService commonService, ICarApi carApi, IServiceApi serviceApi, IAdditionalFeesApi additionalFeesApi, INetworkService networkService)
    {
        _additionalFeesApi = additionalFeesApi;
        _networkService = networkService;
        _countryManager = countryManager;
        _commonService = commonService;
        _carApi = carApi;
        _serviceApi = serviceApi;

        // Collections start empty, so callers that read before the first load finishes see no
        // items rather than null.
        Assets = new Dictionary<int, AssetItemViewModel>();
        Services = new Dictionary<int, ServiceDto>();
        RelocationPackages = new List<RelocationPackageDto>();
    }

    public Dictionary<int, AssetItemViewModel> Assets { get; private set; }

    public Dictionary<int, ServiceDto> Services { get; }

    public List<RelocationPackageDto> RelocationPackages { get; }

    /// <summary>
    /// Must be called once before the service reacts to events; each call adds another set of
    /// subscriptions.
    /// </summary>
    public void Initialize()
    {
        _subscriptionTokens.Add(_commonService.Messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged));
        _subscriptionTokens.Add(_commonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTick));
        _subscriptionTokens.Add(_commonService.Messenger.Subscribe<CountryChangedMessage>(OnCountryChanged));
        _subscriptionTokens.Add(_commonService.Messenger.Subscribe<HiddenAssetsChangedMessage>(OnHiddenAssetsChanged));
        _subscriptionTokens.Add(_commonService.Messenger.Subscribe<NetworkStatusChangedMessage>(ConnectivityChanged));

        LoadAssetsAction();
    }

    public async Task<List<ServiceDto>?> GetServices()
    {
        // Returns null when offline or when the call fails; a null list later makes
        // ApplyServiceData reject every asset, so that load ends with an empty Assets.
        if (_networkService.IsNetworkAvailable == false) 
            return null;

        var response = await _serviceApi.GetServices();
        return response.Success ? response.Result : null;
    }

    public async Task<ApiResponse<List<AdditionalFeesDto>>> GetAdditionalFees()
    {
        return await _additionalFeesApi.GetAdditionalFees();
    }

    public async Task<ApiResponse<PricingPackagesAndDiscountsDto>> GetPricingPackages(int serviceId)
    {
        return await _serviceApi.GetPricingPackages(serviceId);
    }

    public async Task<ApiResponse<PricingPackagesMatrixDto?>> GetPricingPackagesMatrix(int serviceId)
    {
        return await _serviceApi.GetPricingPackagesMatrix(serviceId);
    }

    public async Task<ApiResponse<CustomPricingPackageDto>> GetPriceOfCustomPackage(int serviceId, int distance, int minutes)
    {
        return await _serviceApi.GetPriceOfCustomPackage(serviceId, distance, minutes);
    }

    public Task<ApiResponse<List<RelocationPackageDto>>> GetAllRelocations()
    {
        return _serviceApi.GetAllRelocations();
    }

    public void OnAppResume()
    {
        LoadAssetsAction();
    }

    private void OnCountryChanged(CountryChangedMessage obj)
    {
        LoadAssetsAction();
    }

    private void OnTimerTick(TimerTickMessage obj)
    {
        var parameters = obj.Parameter;

        // Reloads only on every thirtieth counter value after startup: counters 30 and 60 trigger
        // a load, while 0 and 45 do not.
        if (parameters.IsAppStartFinished && parameters.Counter % 30 == 0 && parameters.Counter != 0)
        {
            LoadAssetsAction();
        }
    }

    private void ConnectivityChanged(NetworkStatusChangedMessage message)
    {
        LoadAssetsAction();
    }

    private void OnAuthStatusChanged(AuthStatusChangedMessage obj)
    {
        // Loads only on a real transition into LoggedIn that is not caused by returning to the
        // foreground; LoggedIn to LoggedIn, or a foreground re-login, is ignored.
        if (obj.Parameter == AuthStatus.LoggedIn && !obj.OnAppForeground && obj.OldStatus != AuthStatus.LoggedIn)
        {
            LoadAssetsAction();
        }
    }

    private void OnHiddenAssetsChanged(HiddenAssetsChangedMessage obj)
    {
        LoadAssetsAction();
    }
    
    /// <summary>
    /// Runs as fire-and-forget on the thread pool, so callers return at once and the result arrives
    /// only through AssetsLoadedMessage.
    /// </summary>
    private void LoadAssetsAction()
    {
        Task.Run(async () =>
        {
            if (_networkService.IsNetworkAvailable == false)
                return;

            // Both a normal login and a passcode login count as signed in; any other status skips
            // the load without publishing anything.
            if (_commonService.AuthorizeService.Status is not AuthStatus.LoggedIn and not AuthStatus.LoggedInWithPasscode)
                return;

            _commonService.Messenger.Publish(new AssetServiceStartedAssetsLoadingMessage(this));

            var staticsTask = GetStaticData();
            var liveTask = _carApi.GetCarsLiveData();
            var servicesTask = GetServices();
            var relocationPackagesTask = GetAllRelocations();

            // The four requests run concurrently, and their results are read only after all of
            // them have completed.
            await Task.WhenAll(staticsTask, liveTask, servicesTask, relocationPackagesTask);

            var staticData = staticsTask.Result;
            // A missing live-data result becomes an empty list, so nothing is added and Assets
            // ends up empty.
            var liveData = liveTask.Result.Result ?? new List<AssetLiveDataDto>();
            var serviceData = servicesTask.Result;
            var fetchedAssets = new Dictionary<int, AssetItemViewModel>();
            var hiddenAssetsJson = await Microsoft.Maui.Storage.SecureStorage.GetAsync("allHiddenAssets");
            // Hidden assets are kept as a JSON dictionary keyed by asset id; when nothing is
            // stored yet, an empty dictionary is used.
            var allHiddenAssets = hiddenAssetsJson != null ? JsonSerializer.Deserialize<Dictionary<int, HiddenAsset>>(hiddenAssetsJson) : new Dictionary<int, HiddenAsset>();

            //Remove expired date assets
            allHiddenAssets.Values.Where(e => e.Until < DateTime.UtcNow).ToList().ForEach(i => allHiddenAssets.Remove(i.Id));

            foreach (var live in liveData)
            {
                var asset = new AssetItemViewModel(live, _countryManager.CurrentCountryConfig.CurrencySymbol, false);
                var assetCompletelyFetched = asset.ApplyAssetData(staticData?.FirstOrDefault(s => s.Id == live.Id));

                // An asset enters the catalog only if its data was complete, it is not hidden, and
                // its service is known to ApplyServiceData.
                bool isAssetHiddenInPopup = allHiddenAssets.ContainsKey(asset.Id);

                if (assetCompletelyFetched && !isAssetHiddenInPopup)
                {
                    if (ApplyServiceData(asset, serviceData))
                        fetchedAssets.Add(asset.Id, asset);
                }
            }

            // Assets gets a new dictionary rather than being edited in place, so code holding the
            // old reference keeps a stable set of items.
            lock (_loadLock)
            {
            Services.Clear();
            foreach (var item in serviceData ?? new List<ServiceDto>())
            {
                // Dictionary.Add throws when two services share an Id, so service ids are expected
                // to be unique.
                Services.Add(item.Id, item);
            }

            RelocationPackages.Clear();
            RelocationPackages.AddRange(relocationPackagesTask.Result.Result ?? new List<RelocationPackageDto>());

            Assets = fetchedAssets;
            }

            // Saves the hidden-asset dictionary with its expired entries removed, so they are not
            // kept in storage.
            Microsoft.Maui.Storage.SecureStorage.SetAsync("allHiddenAssets", JsonSerializer.Serialize(allHiddenAssets));

            _commonService.Messenger.Publish(new AssetsLoadedMessage(this, Assets));
        });
    }


    /// <summary>
    /// Copies the pricing, package and icon fields of the asset's service onto the asset; returns
    /// false when there is no service list or no service matches asset.ServiceId.
    /// </summary>
    private bool ApplyServiceData(AssetItemViewModel asset, List<ServiceDto> services)
    {
        if (services == null) return false;
        if (services.Select(s=>s.Id).Contains(asset.ServiceId) == false) return false;

        var service = services.Single(a => a.Id == asset.ServiceId);

        asset.PricePerMinute = service.PricePerMinute;
        asset.ServiceType = service.ServiceType;
        asset.DefaultPackageBasePrice = service.DefaultPackageBasePrice;
        asset.MinimalTripPrice = service.MinimalTripPrice;
        asset.PackageKmPrice = service.PackageKmPrice;
        asset.PackageTimePrice = service.PackageTimePrice;
        asset.IsNewArrival = service.IsNew;
        asset.PackageId = service.PackageId;
        asset.FranchisePrice = service.FranchisePrice;
        asset.BrandIconUri = service.BrandIconUri;
        asset.VehicleIconUri = service.VehicleIconUri;

        return true;
    }

    /// <summary>
    /// Returns null when offline or when the request fails, in the same way as GetServices.
    /// </summary>
    private async Task<List<AssetStaticDataDto>?> GetStaticData()
    {
        if (_networkService.IsNetworkAvailable == false)
            return null;

        var response = await _carApi.GetCarsStaticData();
        return response.Success ? response.Result : null;
    }
}
