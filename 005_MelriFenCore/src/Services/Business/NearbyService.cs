/*
 * Builds the list of nearby assets from AssetService.Assets, narrowed by the active service
 * filters and chips and sorted by distance from the user. The list starts with three placeholder
 * items and is rebuilt whenever assets are loaded, location availability changes or a filter is
 * applied. PopulateNearbyList is the single path that rebuilds it. A flag stops overlapping runs,
 * and each run that gets past the early checks publishes NearbyAssetsLoadedMessage with the
 * current collection. If location is available but no position has been saved yet, a one-time
 * LocationUpdated handler starts the rebuild again.
 */
using System.Collections.ObjectModel;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Distance;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.Utils;
using MelriFen.Api.Dto.Enum;
using MvvmCross;
using Logger = MelriFen.Core.Utils.Logger;

namespace MelriFen.Core.Services.Business;

public class NearbyService : INearbyService
{
    private readonly IAssetService _assetService;
    private readonly ICommonService _commonService;
    private readonly INetworkService _networkService;
    private readonly IDistanceService _distanceService;
    private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;

    /// <summary>
    /// Set while a rebuild is running; a call that arrives during a run returns at once and does
    /// not publish.
    /// </summary>
    private bool _populateNearbyAssetsInProgress = false;
    /// <summary>
    /// Service filter and chip selections from the last ServiceFilterAppliedMessage; null means no
    /// filter of that kind.
    /// </summary>
    private List<ServiceFilterItemViewModel>? _serviceFilterItems;
    private List<ServiceFilterChipsViewModel>? _selectedFilterChips;
    /// <summary>
    /// Tokens are kept in fields so that the messenger subscriptions stay alive.
    /// </summary>
    private IDisposable? _assetsLoadedToken;
    private IDisposable? _serviceFilterAppliedToken;
    private IDisposable? _locationAvailabilityToken;

    public NearbyService(
        IAssetService assetService,
        ICommonService commonService,
        INetworkService networkService,
        IDistanceService distanceService,
        IGeoLocationServiceAvailability geoLocationServiceAvailability)
    {
        _assetService = assetService;
        _commonService = commonService;
        _networkService = networkService;
        _distanceService = distanceService;
        _geoLocationServiceAvailability = geoLocationServiceAvailability;

        // Three placeholder items are shown until the first real list replaces them.
        NearbyAssets = new ObservableCollection<AssetItemViewModel>()
        {
            new AssetItemViewModel(null, string.Empty, true, 1f),
            new AssetItemViewModel(null, string.Empty, true, 0.5f),
            new AssetItemViewModel(null, string.Empty, true, 0.2f)
        };
    }

    public ObservableCollection<AssetItemViewModel> NearbyAssets { get; private set; }

    public void Initialize()
    {
        _assetsLoadedToken = _commonService.Messenger.Subscribe<AssetsLoadedMessage>(OnAssetServiceAssetsLoadedMessageBehavior);
        _serviceFilterAppliedToken = _commonService.Messenger.Subscribe<ServiceFilterAppliedMessage>(OnServiceFilterAppliedMessageBehavior);
        _locationAvailabilityToken = _commonService.Messenger.Subscribe<GeoLocationServiceStatusAfterMapControllerMessage>(OnLocationAvailabilityChangedBehaviour);

        PopulateNearbyList();
    }

    /// <summary>
    /// Rebuilds NearbyAssets; handlers start it without awaiting it. When it ends early because
    /// there are no assets or no network, no message is sent.
    /// </summary>
    private async Task PopulateNearbyList(bool simulateLoading = false)
    {
        if (_populateNearbyAssetsInProgress)
            return;

        if (_assetService.Assets is null || _assetService.Assets.Count == 0)
        {
            return;
        }

        if (_networkService.IsNetworkAvailable == false)
        {
            return;
        }
        if (NearbyAssets.Count > 0)
        {
            // When placeholders are still showing, waits 250 ms before building the list.
            bool placeholder = NearbyAssets.FirstOrDefault()?.IsPlaceholder ?? false;
            if (placeholder)
            {
                await Task.Delay(250);
            }
        }

        try
        {
            _populateNearbyAssetsInProgress = true;

            bool availableLocation = await _geoLocationServiceAvailability.IsLocationAvailable();

            var filteredAssets = GetFilteredAssets();

            //If we have a location for the user 
            if (availableLocation)
            {
                var locationProvider = Mvx.IoCProvider!.Resolve<ILocationProvider>();

                // If we have already saved a location
                if (locationProvider.SavedLocation is not null && filteredAssets is not null)
                {
                    // Computes distance and duration for every filtered asset before sorting,
                    // because the sort below reads MetersTo.
                    filteredAssets.ToList().ForEach(a => UpdateDistanceData(a));
                    if (simulateLoading)
                    {
                        await SimulateAssetLoadingToNearbyAssetList();
                    }
                    // A new collection replaces the old one instead of being filled in place, so
                    // subscribers receive it through the message in finally.
                    NearbyAssets = new ObservableCollection<AssetItemViewModel>(filteredAssets.OrderBy(t => t.MetersTo));
                }
                else
                {
                    // Else wait for the new location
                    NearbyAssets.Clear();
                    // No position yet: the list is emptied and HandleFirstLocationUpdate starts
                    // the rebuild again once a location arrives.
                    locationProvider.LocationUpdated += HandleFirstLocationUpdate;
                }
            }
            else
            {
                NearbyAssets.Clear();
            }
        }
        catch (Exception e)
        {
            Logger.Error(e.Message);
        }
        finally
        {
            _populateNearbyAssetsInProgress = false;
            // Always runs, even after an exception, so listeners get the current collection and
            // the flag is reset for the next call.
            _commonService.Messenger.Publish(new NearbyAssetsLoadedMessage(this, NearbyAssets));
        }
    }
    private void OnAssetServiceAssetsLoadedMessageBehavior(AssetsLoadedMessage obj)
    {
        PopulateNearbyList();
    }

    private void OnLocationAvailabilityChangedBehaviour(GeoLocationServiceStatusAfterMapControllerMessage message)
    {
        PopulateNearbyList();
    }

    private void OnServiceFilterAppliedMessageBehavior(ServiceFilterAppliedMessage obj)
    {
        _serviceFilterItems = obj.ActiveFilterServices;
        _selectedFilterChips = obj.ActiveFilterChips;
        PopulateNearbyList(simulateLoading: true);
    }

    /// <summary>
    /// Removes itself before rebuilding, so only the first location update after subscribing
    /// triggers a rebuild.
    /// </summary>
    private void HandleFirstLocationUpdate(object? sender, EventArgs e)
    {
        var locationProvider = Mvx.IoCProvider?.Resolve<ILocationProvider>();
        locationProvider!.LocationUpdated -= HandleFirstLocationUpdate;
        PopulateNearbyList();
    }

    /// <summary>
    /// Puts placeholders back and publishes them, then waits one second, so a filter change first
    /// shows a loading state before the real list replaces it.
    /// </summary>
    private async Task SimulateAssetLoadingToNearbyAssetList()
    {
        NearbyAssets = new ObservableCollection<AssetItemViewModel>()
        {
            new AssetItemViewModel(null, string.Empty, true, 1f),
            new AssetItemViewModel(null, string.Empty, true, 0.5f),
            new AssetItemViewModel(null, string.Empty, true, 0.2f)
        };
        _commonService.Messenger.Publish(new NearbyAssetsLoadedMessage(this, NearbyAssets));
        await Task.Delay(1000);
    }

    /// <summary>
    /// Returns a deferred query, which is evaluated each time it is enumerated, as the ToList and
    /// OrderBy calls in PopulateNearbyList do.
    /// </summary>
    private IEnumerable<AssetItemViewModel>? GetFilteredAssets()
    {
        if (_assetService.Assets == null)
        {
            return null;
        }

        IEnumerable<AssetItemViewModel> assets = _assetService.Assets.Values;

        if (_serviceFilterItems?.Any() ?? false)
        {
            var filteredServiceIds = _serviceFilterItems.Select(i => i.Id).ToList();
            // An asset matches on either its service id or its relocation id, with a null
            // relocation id treated as 0. With filters {3, 7}, an asset with ServiceId 5 and
            // RelocationId 7 is kept.
            assets = assets.Where(x => filteredServiceIds.Contains(x.ServiceId) || filteredServiceIds.Contains(x.RelocationId ?? 0));
        }

        if (_selectedFilterChips?.Any() == true)
        {
            // Each chip adds another Where, so selected chips combine as AND: with FullTank and
            // LowLoad both chosen, an asset must be full and also have an idle-car or low-fuel
            // discount.
            foreach (var chip in _selectedFilterChips)
            {
                switch (chip.ServiceFilterChip)
                {
                    case ServiceFilterChip.FullTank:
                        assets = assets.Where(x => x.IsFullTank);
                        break;
                    case ServiceFilterChip.LowLoad:
                        assets = assets.Where(x => x.IsIdleCarDiscountAvailable || x.IsLowFuelDiscountAvailable);
                        break;
                }
            }
        }

        return assets;
    }

    private void UpdateDistanceData(AssetItemViewModel? asset)
    {
        if (asset is null) return;

        try
        {
            // MetersTo is set by ApplyDistanceData first, and the duration estimate is then
            // derived from that value.
            asset.ApplyDistanceData(_distanceService.HaversineDistanceInMeters(asset.Latitude, asset.Longitude));
            asset.ApplyDurationData(_distanceService.GetAvgSecondsFromMeters(asset.MetersTo));
        }
        catch
        {
            // On any failure, both distance and duration are cleared rather than left holding
            // values from an earlier run.
            asset.ApplyDistanceData(null);
            asset.ApplyDurationData(null);
        }
    }
}
