/*
 * Contract for building map marker icons and markers. It preloads service and city images, syncs
 * dynamic icons for a set of assets, adds and removes destination markers on a GoogleMap, and
 * returns MapMarkerIconConfig values chosen by marker type, asset, scale, service, reservation
 * state or city id and active flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Android.Models;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.ItemViewModels;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;

namespace MelriFen.Android.Utils;

public interface IDetailedIconHelper
{
    Task LoadServiceImagesToCache();
    Task LoadCityIcons(List<CityModel> cities);
    Task SyncDynamicMarkerIcons(IEnumerable<AssetItemViewModel> assets);

    /// <summary>
    /// Returns the Marker it added, which is the value the matching remove method takes.
    /// </summary>
    Marker AddDestinationMarker(GoogleMap googleMap, double latitude, double longitude);

    Marker AddPriceEstimationDestinationMarker(GoogleMap googleMap, double latitude, double longitude);
    void RemoveDestinationMarker(Marker destinationIconMarker);
    
    void RemovePriceEstimationDestinationMarker(Marker destinationIconMarker);
    MapMarkerIconConfig GetMarkerIcon(MarkerType markerType, AssetItemViewModel asset);
    MapMarkerIconConfig GetMarkerIcon(MarkerType markerType, AssetItemViewModel asset, float scale);
    Task<MapMarkerIconConfig> GetSelectedMediumMarkerIcon(ServiceDto service);
    /// <summary>
    /// The route and reserved flag default to null and false, so callers can pass only the asset.
    /// </summary>
    Task<MapMarkerIconConfig> GetSelectedLargeMarkerIcon(AssetItemViewModel asset,
        NavigateOnFootRouteDto navigateOnFootRouteDto = null, bool isReserved = false);
    Task<MapMarkerIconConfig> GetSelectedLargeMarkerIcon(ServiceDto service,
        NavigateOnFootRouteDto navigateOnFootRouteDto, bool isReserved);
    MapMarkerIconConfig GetCityIcon(int id, bool isActive);
}
