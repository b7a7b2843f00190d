/*
 * Builds and caches the bitmaps used as map markers for vehicles and cities, and adds or removes
 * destination markers on a Google map. SyncDynamicMarkerIcons must run before GetMarkerIcon can
 * return anything. It loads the small bitmaps once and renders the two medium defaults. It then
 * renders a large and a medium bitmap for each new icon id in all five discount states, reusing
 * one view of each size and taking a snapshot after each change. GetMarkerIcon reads those caches
 * by icon id and mapped discount type, falls back to a medium default, and scales medium results
 * through a single-scale cache. The selected-marker methods render on demand from their own shared
 * views, LoadCityIcons fills the city cache read by GetCityIcon, and LoadServiceImagesToCache
 * prefetches service images into Glide's cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Bumptech.Glide;
using Bumptech.Glide.Load.Engine;
using Bumptech.Glide.Load.Model;
using Bumptech.Glide.Request;
using MelriFen.Android.Models;
using MelriFen.Android.Views.Map.Markers;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;

namespace MelriFen.Android.Utils
{
    /// <summary>
    /// Keeps every bitmap in instance dictionaries for the life of the object; nothing is evicted
    /// except the scaled cache, which is cleared whenever a new scale is requested.
    /// </summary>
    public class DetailedIconHelper : IDetailedIconHelper
    {
        /// <summary>
        /// Ids under which SyncDynamicMarkerIcons stores the medium fallback bitmaps, in the same
        /// inner dictionaries as the per-asset ids from GetIconId; GetMediumDefaultIcon picks
        /// between the two.
        /// </summary>
        private const string DefaultCarMediumIconId = "default";
        private const string DefaultCarElectricMediumIconId = "default-electric";
        /// <summary>
        /// Horizontal distance in dp from a large bitmap's left edge to its anchor; it is converted
        /// to pixels and divided by the rendered bitmap's width to give the fractional anchor x
        /// that map markers use.
        /// </summary>
        private const float MapMarkerLargeAnchorMarginLeft = 28.0f;
        /// <summary>
        /// City icon edge length in dp; LoadCityIcons converts it to pixels and requests square
        /// bitmaps of that size.
        /// </summary>
        private const float CityIconSize = 48f;

        private readonly IAssetService _assetService;
        private readonly ICountryManager _countryManager;

        /// <summary>
        /// Small bitmaps keyed directly by service type, with no discount variants and no per-asset
        /// id.
        /// </summary>
        private readonly Dictionary<ServiceType, MapMarkerIconConfig> _markerIconsSmall;
        /// <summary>
        /// Outer key is the mapped discount type and inner key the icon id. All five outer keys are
        /// created in the constructor, so indexing by a value that GetDiscountType returns for
        /// those five finds a dictionary.
        /// </summary>
        private readonly Dictionary<AssetDiscountType, Dictionary<string, MapMarkerIconConfig>> _markerIconsLarge;
        private readonly Dictionary<AssetDiscountType, Dictionary<string, MapMarkerIconConfig>> _markerIconsMedium;
        /// <summary>
        /// Keyed by scale, then by icon id plus discount type. It never holds more than one scale.
        /// </summary>
        private readonly Dictionary<float, Dictionary<string, MapMarkerIconConfig>> _markerIconsMediumScaledCache;
        /// <summary>
        /// City bitmaps keyed first by the active flag, then by city id.
        /// </summary>
        private readonly Dictionary<bool, Dictionary<int, MapMarkerIconConfig>> _cityIcons;

        /// <summary>
        /// One reusable view per marker kind. Each is created lazily and then reconfigured and
        /// rendered to a bitmap again and again, so any property a call does not set keeps the
        /// value from the previous render.
        /// </summary>
        private MapMarkerAssetLargeView _mapMarkerAssetLargeView;
        private MapMarkerAssetMediumView _mapMarkerAssetMediumView;
        private MapMarkerAssetLargeSelectedView _mapMarkerAssetLargeSelectedView;
        private MapMarkerAssetMediumSelectedView _mapMarkerAssetMediumSelectedView;

        /// <summary>
        /// Pre-creates an inner dictionary for each of the five discount keys and for both city
        /// flags, so later code can index straight into them and call TryGetValue or Add.
        /// </summary>
        public DetailedIconHelper(IAssetService assetService, ICountryManager countryManager)
        {
            _assetService = assetService;
            _countryManager = countryManager;
            _markerIconsSmall = new Dictionary<ServiceType, MapMarkerIconConfig>();
            _markerIconsMediumScaledCache = new Dictionary<float, Dictionary<string, MapMarkerIconConfig>>();
            _markerIconsMedium = new Dictionary<AssetDiscountType, Dictionary<string, MapMarkerIconConfig>>()
            {
                { AssetDiscountType.None, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.Parking, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.Refueling, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.IdleCar, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.Relocation, new Dictionary<string, MapMarkerIconConfig>() }
            };
            _markerIconsLarge = new Dictionary<AssetDiscountType, Dictionary<string, MapMarkerIconConfig>>()
            {
                { AssetDiscountType.None, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.Parking, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.Refueling, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.IdleCar, new Dictionary<string, MapMarkerIconConfig>() },
                { AssetDiscountType.Relocation, new Dictionary<string, MapMarkerIconConfig>() }
            };
            _cityIcons = new Dictionary<bool, Dictionary<int, MapMarkerIconConfig>>()
            {
                { true, new Dictionary<int, MapMarkerIconConfig>() },
                { false, new Dictionary<int, MapMarkerIconConfig>() }
            };
        }

        /// <summary>
        /// Unscaled overload. A scale of exactly 1 skips all scaling.
        /// </summary>
        public MapMarkerIconConfig GetMarkerIcon(MarkerType markerType, AssetItemViewModel asset)
        {
            return GetMarkerIcon(markerType, asset, 1f);
        }

        /// <summary>
        /// Returns null while nothing has been synced. A small or large type with a scale other
        /// than 1 throws, but only after some bitmap has been found, because a null icon returns
        /// first.
        /// </summary>
        public MapMarkerIconConfig GetMarkerIcon(MarkerType markerType, AssetItemViewModel asset, float scale)
        {
            MapMarkerIconConfig icon = default;

            switch (markerType)
            {
                case MarkerType.Small:
                    // Small icons ignore both the discount type and the icon id.
                    icon = GetSmallIcon(asset.ServiceType);
                    break;

                case MarkerType.Medium:
                    icon = GetMediumIcon(asset);
                    break;

                case MarkerType.Large:
                    icon = GetLargeIcon(asset);
                    break;
            }

            // Any marker type whose lookup misses, including small and large, falls back to the
            // medium default bitmap. The electric car types use the electric default, and every other
            // service type uses the car default. This is still null until SyncDynamicMarkerIcons
            // has built the defaults.
            if (icon?.Icon == null)
            {
                // Only these two service types count as electric for the fallback. The discount
                // type is still honoured, so an asset with a Refueling discount gets the default
                // bitmap that carries the Refueling badge.
                var isElectric = asset.ServiceType == ServiceType.ElectricCar
                                || asset.ServiceType == ServiceType.ElectricCarSharingNoCharging;
                
                icon = GetMediumDefaultIcon(asset.DiscountType, isElectric);
            }

            // Scale only medium icons
            if (!(System.Math.Abs(scale - 1f) > 0) || icon?.Icon == null)
                return icon;

            // The guard above returns when scale equals 1 exactly, or when it is NaN because
            // comparing NaN with 0 is false. Any other scale that reaches here with a small or
            // large marker throws.
            if (markerType != MarkerType.Medium)
                throw new System.NotImplementedException("Scaling for given MarkerType is not implemented");
            
            // The scaled result is cached under this asset's key even when the bitmap being scaled
            // is a fallback default.
            return GetScaledMarkerIcon(icon, asset, scale);
        }

        /// <summary>
        /// The vehicle icon is awaited first. The remaining view setup and the bitmap capture are
        /// posted to the main thread, and the TaskCompletionSource carries the bitmap or the
        /// exception back to the await. Any failure is logged and yields null, and so does a
        /// missing main view or asset.
        /// </summary>
        public async Task<MapMarkerIconConfig> GetSelectedLargeMarkerIcon(AssetItemViewModel asset, 
            NavigateOnFootRouteDto navigateOnFootRouteDto,
            bool isReserved)
        {
            if (MainView.Instance == null || asset == null)
                return null;

            try
            {
                var tcs = new TaskCompletionSource<MapMarkerIconConfig>();
                // Anchor x example: if DpToPx returns 56 px and the rendered bitmap is 224 px
                // wide, the anchor x is 56 / 224 = 0.25.
                var markerAnchorXFromLeft = DensityHelper.DpToPx(MapMarkerLargeAnchorMarginLeft, MainView.Instance);

                // This view is shared with the ServiceDto overload, so values set by that call
                // remain until they are overwritten here.
                if (_mapMarkerAssetLargeSelectedView == null)
                    _mapMarkerAssetLargeSelectedView = new MapMarkerAssetLargeSelectedView(MainView.Instance);

                await _mapMarkerAssetLargeSelectedView.SetServiceIcon(asset.VehicleIconUri);

                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                    _mapMarkerAssetLargeSelectedView.SetServiceColorBackground(asset.ServiceType);
                    // IdleOrParking is drawn with the Parking badge through GetDiscountType.
                    _mapMarkerAssetLargeSelectedView.SetDiscountIcon(GetDiscountType(asset.DiscountType));
                    _mapMarkerAssetLargeSelectedView.SetDiscountIconVisibility(asset.IsAnyDiscountAvailable);
                    _mapMarkerAssetLargeSelectedView.SetServicePrice(GetFormattedPrice(asset.PricePerMinute));
                    _mapMarkerAssetLargeSelectedView.SetVisibleDetails(isReserved);

                    // Without a route, both values become 0. The int cast truncates toward zero,
                    // so 95.9 becomes 95.
                    var duration = (int)(navigateOnFootRouteDto?.Duration ?? 0);
                    var distance = (int)(navigateOnFootRouteDto?.Distance ?? 0);
                    var durationText = duration.ToFormattedDurationString(false, distance);

                    // The walk duration shows only when a route was passed; its text is set either
                    // way.
                    _mapMarkerAssetLargeSelectedView.SetWalkDurationVisibility(navigateOnFootRouteDto != null);

                    _mapMarkerAssetLargeSelectedView.SetWalkDuration(durationText);

                    var bitmap = _mapMarkerAssetLargeSelectedView.GetBitmap();

                    float fixAnchorXPath = markerAnchorXFromLeft / bitmap.Width;

                    // An anchor y of 1.2 lies below the bitmap's bottom edge, so the drawn bitmap
                    // sits above the map position instead of ending exactly on it.
                    tcs.SetResult(new MapMarkerIconConfig(bitmap, new(fixAnchorXPath, 1.2f)));
                    }
                    catch (System.Exception ex)
                    {
                        // The exception is rethrown by the await on tcs.Task below and then caught
                        // by the outer handler, which logs it and returns null.
                        tcs.TrySetException(ex);
                    }
                });

                // Completes only after the posted callback has run on the main thread.
                return await tcs.Task;
            }
            catch (System.Exception e)
            {
                Logger.Error(e);

                return null;
            }
        }
        
        /// <summary>
        /// Same threading, anchor and error handling as the asset overload. Here the discount badge
        /// is hidden, and the walk-duration visibility is not set, so it keeps whatever the last
        /// call on the shared view left.
        /// </summary>
        public async Task<MapMarkerIconConfig> GetSelectedLargeMarkerIcon(ServiceDto service,
            NavigateOnFootRouteDto navigateOnFootRouteDto,
            bool isReserved)
        {
            if (MainView.Instance == null)
                return null;

            try
            {
                var tcs = new TaskCompletionSource<MapMarkerIconConfig>();
                var markerAnchorXFromLeft = DensityHelper.DpToPx(MapMarkerLargeAnchorMarginLeft, MainView.Instance);

                if (_mapMarkerAssetLargeSelectedView == null)
                    _mapMarkerAssetLargeSelectedView = new MapMarkerAssetLargeSelectedView(MainView.Instance);

                await _mapMarkerAssetLargeSelectedView.SetServiceIcon(service.VehicleIconUri);

                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                    _mapMarkerAssetLargeSelectedView.SetServiceColorBackground(service.ServiceType);
                    _mapMarkerAssetLargeSelectedView.SetServicePrice(GetFormattedPrice(service.PricePerMinute));
                    _mapMarkerAssetLargeSelectedView.SetDiscountIconVisibility(false);

                    // A null route gives 0 for both duration and distance before formatting.
                    var duration = (int)(navigateOnFootRouteDto?.Duration ?? 0);
                    var distance = (int)(navigateOnFootRouteDto?.Distance ?? 0);
                    var durationText = duration.ToFormattedDurationString(false, distance);

                    _mapMarkerAssetLargeSelectedView.SetWalkDuration(durationText);
                    _mapMarkerAssetLargeSelectedView.SetVisibleDetails(isReserved);

                    var bitmap = _mapMarkerAssetLargeSelectedView.GetBitmap();

                    float fixAnchorXPath = markerAnchorXFromLeft / bitmap.Width;

                    tcs.SetResult(new MapMarkerIconConfig(bitmap, new(fixAnchorXPath, 1.2f)));
                    }
                    catch (System.Exception ex)
                    {
                        tcs.TrySetException(ex);
                    }
                });

                return await tcs.Task;
            }
            catch (System.Exception e)
            {
                Logger.Error(e);

                return null;
            }
        }

        /// <summary>
        /// Renders the selected medium marker on the calling context, without posting to the main
        /// thread. The view is shared across calls, and the anchor is centred horizontally and
        /// placed 1.2 of the height down.
        /// </summary>
        public async Task<MapMarkerIconConfig> GetSelectedMediumMarkerIcon(ServiceDto service)
        {
            if (MainView.Instance == null) return null;

            try
            {
                if (_mapMarkerAssetMediumSelectedView == null)
                    _mapMarkerAssetMediumSelectedView = new MapMarkerAssetMediumSelectedView(MainView.Instance);

                await _mapMarkerAssetMediumSelectedView.SetServiceIcon(service.VehicleIconUri);

                _mapMarkerAssetMediumSelectedView.SetServiceColorBackground(service.ServiceType);
                _mapMarkerAssetMediumSelectedView.SetDiscountIconVisibility(false);

                return new MapMarkerIconConfig(_mapMarkerAssetMediumSelectedView.GetBitmap(), new(0.5f, 1.2f));
            }
            catch (System.Exception e)
            {
                Logger.Error(e);

                return null;
            }
        }

        /// <summary>
        /// Prefetches each service's vehicle and brand image into Glide's cache with
        /// DiskCacheStrategy.All, adding the appContract header when it is set. It awaits every
        /// request it starts; each task completes when its GlideRequestListener runs the callback.
        /// Failures are logged, not thrown.
        /// </summary>
        public async Task LoadServiceImagesToCache()
        {
            try
            {
                var downloadFinished = new List<Task>();
                var requestOptions = RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All);

                var headerBuilder = new LazyHeaders.Builder();

                // The header is added only when a value is configured; otherwise the built header
                // set is empty.
                if (!string.IsNullOrEmpty(AppSettingsViewModel.Instance.AppContractHeaderValue))
                {
                    headerBuilder.AddHeader("appContract", AppSettingsViewModel.Instance.AppContractHeaderValue);
                }

                var builtHeaders = headerBuilder.Build();

                // A service with neither URL adds no task, and an empty service list lets WhenAll
                // complete at once.
                foreach (var service in _assetService.Services.Values)
                {
                    if (!string.IsNullOrEmpty(service.VehicleIconUri))
                    {
                        // Glide request timeout in milliseconds.
                        const int timeout = 3000;

                        var tcsVehicle = new TaskCompletionSource<bool>();

                        var urlVehicle = new GlideUrl(service.VehicleIconUri, builtHeaders);

                        // Submit starts the load without a view target. The result is not read
                        // here; the request is made only so that Glide caches it.
                        Glide.With(MainView.Instance)
                            .Load(urlVehicle)
                            .Timeout(timeout)
                            .Listener(new GlideRequestListener(() => tcsVehicle.SetResult(true)))
                            .Apply(requestOptions)
                            .Submit();

                        downloadFinished.Add(tcsVehicle.Task);
                    }

                    if (!string.IsNullOrEmpty(service.BrandIconUri))
                    {
                        const int timeout = 3000;

                        var tcsBrand = new TaskCompletionSource<bool>();

                        var urlBrand = new GlideUrl(service.BrandIconUri, builtHeaders);

                        Glide.With(MainView.Instance)
                            .Load(urlBrand)
                            .Timeout(timeout)
                            .Listener(new GlideRequestListener(() => tcsBrand.SetResult(true)))
                            .Apply(requestOptions)
                            .Submit();

                        downloadFinished.Add(tcsBrand.Task);
                    }
                }

                await Task.WhenAll(downloadFinished);
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Returns null when the bitmap for that city and state has not been loaded. Both state
        /// dictionaries always exist, so the indexer cannot miss.
        /// </summary>
        public MapMarkerIconConfig GetCityIcon(int id, bool isActive)
        {
            _cityIcons[isActive].TryGetValue(id, out var cityIcon);

            return cityIcon;
        }

        /// <summary>
        /// Downloads each city's active and inactive map icons as square bitmaps, skipping any
        /// already cached, one city after another. A failure is logged and the loop moves on to the
        /// next city. A failed active icon therefore also skips that city's inactive icon in this
        /// pass.
        /// </summary>
        public async Task LoadCityIcons(List<CityModel> cities)
        {
            if (MainView.Instance == null || cities == null ||  !cities.Any())
                return;

            // Both sides of each requested city bitmap use this pixel size.
            var cityIconSizePx = DensityHelper.DpToPx(CityIconSize, MainView.Instance);

            var builder = new LazyHeaders.Builder();

            if (!string.IsNullOrEmpty(AppSettingsViewModel.Instance.AppContractHeaderValue))
            {
                builder.AddHeader("appContract", AppSettingsViewModel.Instance.AppContractHeaderValue);
            }

            var builtHeaders = builder.Build();

            foreach (var cityModel in cities)
            {
                try
                {
                    var url = new GlideUrl(cityModel.MapIconActiveUrl, builtHeaders);

                    // A city id that is already present is not fetched again, so repeated calls
                    // only load new cities.
                    if (!_cityIcons[true].TryGetValue(cityModel.Id, out _))
                    {
                        await Task.Run(() =>
                        {
                            // Get blocks the worker thread until Glide finishes and throws if the
                            // load fails; the catch below logs that.
                            var image = (Bitmap)Glide.With(MainView.Instance)
                                .AsBitmap()
                                .Load(url)
                                .Submit(cityIconSizePx, cityIconSizePx)
                                .Get();

                            if (image != null)
                            {
                                // The centre anchor puts the middle of the icon on the city's
                                // position.
                                _cityIcons[true].Add(cityModel.Id, new MapMarkerIconConfig(image, new(0.5f, 0.5f)));
                            }
                        });
                    }

                    url = new GlideUrl(cityModel.MapIconInactiveUrl, builtHeaders);

                    // The inactive icon is cached independently, so a city can have one state
                    // loaded without the other.
                    if (!_cityIcons[false].TryGetValue(cityModel.Id, out _))
                    {
                        await Task.Run(() =>
                        {
                            var image = (Bitmap)Glide.With(MainView.Instance)
                                .AsBitmap()
                                .Load(url)
                                .Submit(cityIconSizePx, cityIconSizePx)
                                .Get();

                            if (image != null)
                            {
                                _cityIcons[false].Add(cityModel.Id, new MapMarkerIconConfig(image, new(0.5f, 0.5f)));
                            }
                        });
                    }
                }
                catch (System.Exception e)
                {
                    Logger.Error(e);
                }
            }
        }

        /// <summary>
        /// Fills the small, medium and large caches that GetMarkerIcon reads. Each icon id is
        /// rendered only once, so later calls render only ids not seen before. An exception is
        /// logged and ends the pass; entries already added are kept.
        /// </summary>
        public async Task SyncDynamicMarkerIcons(IEnumerable<AssetItemViewModel> assets)
        {
            if (MainView.Instance == null) return;

            try
            {
                if (assets == null) return;

                // Small icons are loaded once. The car and fuel car-sharing types share one bitmap,
                // and the electric car types another. Other service types miss here and fall back to the medium
                // default.
                if (_markerIconsSmall.Count == 0)
                {
                    // Small icons use a centred anchor.
                    var smallIconAnchorPoint = (0.5f, 0.5f);

                    var carSmallBitmap = await BitmapFactory.DecodeResourceAsync(MainView.Instance.Resources,
                        Resource.Drawable.CarSmallIcon);

                    var scooterSmallBitmap = await BitmapFactory.DecodeResourceAsync(MainView.Instance.Resources,
                        Resource.Drawable.ScooterSmallIcon);

                    // Once any small entry exists the whole block is skipped, so a bitmap that
                    // decoded to null here is not retried on later calls.
                    if (carSmallBitmap != null)
                    {
                        var carSmallIcon = new MapMarkerIconConfig(carSmallBitmap, smallIconAnchorPoint);

                        // Both keys share the same config object.
                        _markerIconsSmall.Add(ServiceType.Car, carSmallIcon);
                        _markerIconsSmall.Add(ServiceType.CarSharingFuel, carSmallIcon);
                    }

                    if (scooterSmallBitmap != null)
                    {
                        var scooterSmallIcon = new MapMarkerIconConfig(scooterSmallBitmap, smallIconAnchorPoint);

                        _markerIconsSmall.Add(ServiceType.ElectricCar, scooterSmallIcon);
                        _markerIconsSmall.Add(ServiceType.ElectricCarSharingNoCharging, scooterSmallIcon);
                    }
                }

                if (_mapMarkerAssetMediumView == null)
                    _mapMarkerAssetMediumView = new MapMarkerAssetMediumView(MainView.Instance);

                if (_mapMarkerAssetLargeView == null)
                    _mapMarkerAssetLargeView = new MapMarkerAssetLargeView(MainView.Instance);

                // Computed once per sync and reused for every large bitmap rendered in the loop
                // below.
                var markerAnchorXFromLeft = DensityHelper.DpToPx(MapMarkerLargeAnchorMarginLeft, MainView.Instance);

                // The defaults are rendered only when missing under None. Each block adds the same
                // id under all five discount types, so presence under None stands for all of them.
                if (!_markerIconsMedium[AssetDiscountType.None].TryGetValue(DefaultCarMediumIconId, out _))
                {
                    // Empty URIs are passed so the default carries no asset image source; the car
                    // background colour distinguishes it from the electric default.
                    await _mapMarkerAssetMediumView.SetServiceIcon(string.Empty);
                    await Task.Delay(10);

                    await _mapMarkerAssetMediumView.SetServiceBrandIcon(string.Empty);
                    _mapMarkerAssetMediumView.SetServiceColorBackground(ServiceType.Car);
                    _mapMarkerAssetMediumView.SetDiscountIconVisibility(false);

                    _markerIconsMedium[AssetDiscountType.None].Add(
                        DefaultCarMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    // Order matters here: the badge is made visible once, then each
                    // SetDiscountIcon is followed by a GetBitmap snapshot, so each discount key
                    // gets its own bitmap from the same view.
                    _mapMarkerAssetMediumView.SetDiscountIconVisibility(true);

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Parking);
                    _markerIconsMedium[AssetDiscountType.Parking].Add(
                        DefaultCarMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Refueling);
                    _markerIconsMedium[AssetDiscountType.Refueling].Add(
                        DefaultCarMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.IdleCar);
                    _markerIconsMedium[AssetDiscountType.IdleCar].Add(
                        DefaultCarMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Relocation);
                    _markerIconsMedium[AssetDiscountType.Relocation].Add(
                        DefaultCarMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));
                }

                // Same sequence as above, rendered with the electric background colour.
                if (!_markerIconsMedium[AssetDiscountType.None].TryGetValue(DefaultCarElectricMediumIconId, out _))
                {
                    await _mapMarkerAssetMediumView.SetServiceIcon(string.Empty);
                    await Task.Delay(10);

                    await _mapMarkerAssetMediumView.SetServiceBrandIcon(string.Empty);
                    _mapMarkerAssetMediumView.SetServiceColorBackground(ServiceType.ElectricCar);
                    _mapMarkerAssetMediumView.SetDiscountIconVisibility(false);

                    _markerIconsMedium[AssetDiscountType.None].Add(
                        DefaultCarElectricMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));
                    
                    _mapMarkerAssetMediumView.SetDiscountIconVisibility(true);

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Parking);
                    _markerIconsMedium[AssetDiscountType.Parking].Add(
                        DefaultCarElectricMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Refueling);
                    _markerIconsMedium[AssetDiscountType.Refueling].Add(
                        DefaultCarElectricMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.IdleCar);
                    _markerIconsMedium[AssetDiscountType.IdleCar].Add(
                        DefaultCarElectricMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                    _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Relocation);
                    _markerIconsMedium[AssetDiscountType.Relocation].Add(
                        DefaultCarElectricMediumIconId,
                        new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));
                }

                // Assets that share an icon id, meaning the same service id and name, are rendered
                // once. Later ones find the id under None and skip.
                foreach (var asset in assets)
                {
                    var iconId = GetIconId(asset);

                    // The price and name are baked into the cached bitmap under the icon id, so a
                    // later price for the same id does not cause a re-render.
                    if (!_markerIconsLarge[AssetDiscountType.None].TryGetValue(iconId, out _))
                    {
                        await _mapMarkerAssetLargeView.SetServiceIcon(asset.VehicleIconUri);
                        _mapMarkerAssetLargeView.SetServiceName(asset.FullName);
                        _mapMarkerAssetLargeView.SetServicePrice(GetFormattedPrice(asset.PricePerMinute));
                        _mapMarkerAssetLargeView.SetServiceColorBackground(asset.ServiceType);
                        _mapMarkerAssetLargeView.SetDiscountIconVisibility(false);

                        var bitmap = _mapMarkerAssetLargeView.GetBitmap();

                        // The anchor x is taken from this first render's width and reused for the
                        // four badge variants rendered from the same view.
                        float fixAnchorXPath = markerAnchorXFromLeft / bitmap.Width;

                        _markerIconsLarge[AssetDiscountType.None].Add(iconId, new(bitmap, new(fixAnchorXPath, 1f)));

                        _mapMarkerAssetLargeView.SetDiscountIconVisibility(true);

                        _mapMarkerAssetLargeView.SetDiscountIcon(AssetDiscountType.Parking);
                        bitmap = _mapMarkerAssetLargeView.GetBitmap();
                        _markerIconsLarge[AssetDiscountType.Parking].Add(
                            iconId,
                            new(bitmap, new(fixAnchorXPath, 1f)));

                        _mapMarkerAssetLargeView.SetDiscountIcon(AssetDiscountType.Refueling);
                        bitmap = _mapMarkerAssetLargeView.GetBitmap();
                        _markerIconsLarge[AssetDiscountType.Refueling].Add(
                            iconId,
                            new(bitmap, new(fixAnchorXPath, 1f)));

                        _mapMarkerAssetLargeView.SetDiscountIcon(AssetDiscountType.IdleCar);
                        bitmap = _mapMarkerAssetLargeView.GetBitmap();
                        _markerIconsLarge[AssetDiscountType.IdleCar].Add(
                            iconId,
                            new(bitmap, new(fixAnchorXPath, 1f)));

                        _mapMarkerAssetLargeView.SetDiscountIcon(AssetDiscountType.Relocation);
                        bitmap = _mapMarkerAssetLargeView.GetBitmap();
                        _markerIconsLarge[AssetDiscountType.Relocation].Add(
                            iconId,
                            new(bitmap, new(fixAnchorXPath, 1f)));
                    }

                    // Medium bitmaps combine the vehicle image, brand image and service colour,
                    // without a name or price.
                    if (!_markerIconsMedium[AssetDiscountType.None].TryGetValue(iconId, out _))
                    {
                        await _mapMarkerAssetMediumView.SetServiceIcon(asset.VehicleIconUri);
                        await Task.Delay(10);

                        await _mapMarkerAssetMediumView.SetServiceBrandIcon(asset.BrandIconUri);
                        _mapMarkerAssetMediumView.SetServiceColorBackground(asset.ServiceType);
                        _mapMarkerAssetMediumView.SetDiscountIconVisibility(false);

                        _markerIconsMedium[AssetDiscountType.None].Add(
                            iconId,
                            new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                        _mapMarkerAssetMediumView.SetDiscountIconVisibility(true);

                        _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Parking);
                        _markerIconsMedium[AssetDiscountType.Parking].Add(
                            iconId,
                            new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                        _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Refueling);
                        _markerIconsMedium[AssetDiscountType.Refueling].Add(
                            iconId,
                            new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                        _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.IdleCar);
                        _markerIconsMedium[AssetDiscountType.IdleCar].Add(
                            iconId,
                            new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));

                        _mapMarkerAssetMediumView.SetDiscountIcon(AssetDiscountType.Relocation);
                        _markerIconsMedium[AssetDiscountType.Relocation].Add(
                            iconId,
                            new(_mapMarkerAssetMediumView.GetBitmap(), new(0.5f, 1f)));
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Adds a flag marker centred on the position. The maximal z-index draws it above the other
        /// markers, and the caller keeps the returned marker so it can remove it later.
        /// </summary>
        public Marker AddDestinationMarker(global::Android.Gms.Maps.GoogleMap googleMap, double latitude, double longitude)
        {
            var destinationIconMarkerOptions = new MarkerOptions();

            destinationIconMarkerOptions.SetPosition(new LatLng(latitude, longitude));
            destinationIconMarkerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Mipmap.ic_destination_flag));

            var destinationMarker = googleMap.AddMarker(destinationIconMarkerOptions);

            destinationMarker.SetAnchor(0.5f, 0.5f);
            destinationMarker.ZIndex = float.MaxValue;

            return destinationMarker;
        }

        /// <summary>
        /// Like AddDestinationMarker but with a different drawable and an anchor at 88% of the
        /// height, so a point near the bottom of the shape sits on the position.
        /// </summary>
        public Marker AddPriceEstimationDestinationMarker(global::Android.Gms.Maps.GoogleMap googleMap, double latitude, double longitude)
        {
            var destinationIconMarkerOptions = new MarkerOptions();

            destinationIconMarkerOptions.SetPosition(new LatLng(latitude, longitude));
            destinationIconMarkerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.shape_destination));

            var destinationMarker = googleMap.AddMarker(destinationIconMarkerOptions);

            destinationMarker.SetAnchor(0.5f, 0.88f);
            destinationMarker.ZIndex = float.MaxValue;

            return destinationMarker;
        }

        /// <summary>
        /// Removal is null-safe; passing null does nothing.
        /// </summary>
        public void RemoveDestinationMarker(Marker destinationIconMarker)
        {
            destinationIconMarker?.Remove();
        }

        /// <summary>
        /// Same null-safe removal, kept separate for price-estimation markers.
        /// </summary>
        public void RemovePriceEstimationDestinationMarker(Marker destinationIconMarker)
        {
            destinationIconMarker?.Remove();
        }

        /// <summary>
        /// Returns a scaled copy of a medium icon, cached per scale. Example: scale 0.5 on a 120 by
        /// 150 bitmap gives 60 by 75, and a 101 px width gives 50 because the cast truncates 50.5.
        /// The cache key joins the icon id and the mapped discount name, so 12-Sedan with
        /// IdleOrParking becomes 12-SedanParking. The anchor is copied unchanged, since it is
        /// fractional.
        /// </summary>
        private MapMarkerIconConfig GetScaledMarkerIcon(MapMarkerIconConfig mapMarkerIconConfig, AssetItemViewModel asset, float scale)
        {
            // Keep cache key as icon id + discount status
            var cacheKey = $"{GetIconId(asset)}{GetDiscountType(asset.DiscountType)}";
                
            // Check if we already have bitmap in cache
            // If the scale has changed, clear the cache and add the new scale
            if (_markerIconsMediumScaledCache.TryGetValue(scale, out var dictionaryWithIcons))
            {
                // A hit needs both the same scale and the same icon id plus mapped discount type.
                if(dictionaryWithIcons.TryGetValue(cacheKey, out var scaledIcon))
                    return scaledIcon;
            }
            else
            {
                // Only one scale is kept, so asking for a new scale drops every bitmap scaled for
                // the old one.
                _markerIconsMediumScaledCache.Clear();
                _markerIconsMediumScaledCache.Add(scale, new());
            }
            
            var bitmapWidth = (int)(mapMarkerIconConfig.Icon.Width * scale);
            var bitmapHeight = (int)(mapMarkerIconConfig.Icon.Height * scale);

            // Passing true filters the bitmap while resizing, for a smoother result.
            var scaledBitmap = Bitmap.CreateScaledBitmap(mapMarkerIconConfig.Icon, bitmapWidth, bitmapHeight, true);

            if (scaledBitmap == null)
                return null;

            var newIcon = new MapMarkerIconConfig(scaledBitmap, mapMarkerIconConfig.AnchorPoint);
            _markerIconsMediumScaledCache[scale].Add(cacheKey, newIcon);

            return newIcon;
        }

        /// <summary>
        /// Null when the service type has no small bitmap; GetMarkerIcon then falls back to a
        /// medium default.
        /// </summary>
        private MapMarkerIconConfig GetSmallIcon(ServiceType serviceType)
        {
            _markerIconsSmall.TryGetValue(serviceType, out var serviceIcon);

            return serviceIcon;
        }

        /// <summary>
        /// The discount type is mapped first so that IdleOrParking reads the Parking entries.
        /// </summary>
        private MapMarkerIconConfig GetMediumIcon(AssetItemViewModel asset)
        {
            _markerIconsMedium[GetDiscountType(asset.DiscountType)].TryGetValue(GetIconId(asset), out var serviceIcon);

            return serviceIcon;
        }

        private MapMarkerIconConfig GetLargeIcon(AssetItemViewModel asset)
        {
            _markerIconsLarge[GetDiscountType(asset.DiscountType)].TryGetValue(GetIconId(asset), out var serviceIcon);

            return serviceIcon;
        }
        
        /// <summary>
        /// Null until SyncDynamicMarkerIcons has rendered the defaults.
        /// </summary>
        private MapMarkerIconConfig GetMediumDefaultIcon(AssetDiscountType discountType, bool isElectric)
        {
            _markerIconsMedium[GetDiscountType(discountType)]
                .TryGetValue(isElectric ? DefaultCarElectricMediumIconId : DefaultCarMediumIconId, out var serviceIcon);

            return serviceIcon;
        }

        /// <summary>
        /// IdleOrParking is drawn with the Parking badge. The caches only have keys for None,
        /// Parking, Refueling, IdleCar and Relocation.
        /// </summary>
        private static AssetDiscountType GetDiscountType(AssetDiscountType assetDiscountType)
            => assetDiscountType switch
            {
                AssetDiscountType.IdleOrParking => AssetDiscountType.Parking,
                _ => assetDiscountType
            };

        /// <summary>
        /// The translated format receives the price as argument 0 and the current country's
        /// currency symbol as argument 1.
        /// </summary>
        private string GetFormattedPrice(decimal price)
        {
            return string.Format("MapMarker.PriceLabel".GetTranslated(), price, _countryManager.CurrentCountryConfig.CurrencySymbol);
        }

        /// <summary>
        /// Example: ServiceId 12 and FullName Sedan give 12-Sedan. The large and medium caches and
        /// the scaled-cache key all use this id.
        /// </summary>
        private static string GetIconId(AssetItemViewModel assetItemViewModel)
        {
            return $"{assetItemViewModel.ServiceId}-{assetItemViewModel.FullName}";
        }
    }
}
