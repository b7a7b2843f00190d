/*
 * Contract for the main map: settable asset, zone and city lists, each with its own Sync method; a
 * selected asset; radar zoom and its limits; camera moves; and events for selection, taps, zoom
 * and camera changes.
 */
using System;
using System.Collections.Generic;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.ItemViewModels;
using GeoLibrary.Model;

namespace MelriFen.Core.Services.Internal
{
    public interface IMainMapController
    {
        event EventHandler<AssetItemViewModel> AssetSelected;

        event EventHandler<CityModel> CitySelected;

        /// <summary>
        /// ZoomChanged carries a bool, while ZoomLevelChanged carries the float level, so the two
        /// report different things.
        /// </summary>
        event EventHandler<bool> ZoomChanged;

        event EventHandler<bool> CameraPositionWillChange;

        event EventHandler<MapCameraPosition> CameraPositionChanged;

        event EventHandler MapClicked;

        event EventHandler ParkingZoneMarkerClicked;

        event EventHandler<float> ZoomLevelChanged;

        AssetItemViewModel SelectedAsset { get; set; }

        List<AssetItemViewModel> Assets { get; set; }

        List<ParkingZoneDto> Zones { get; set; }

        List<CityModel> Cities { get; set; }

        Point CurrentPosition { get; }

        /// <summary>
        /// RadarZoom is the only radar value with a setter; RadarRadius, RadarMinZoom and
        /// RadarMaxZoom are read-only.
        /// </summary>
        float RadarZoom { get; set; }

        double RadarRadius { get; }

        float RadarMinZoom { get; }

        float RadarMaxZoom { get; }

        void OnAppResume();

        void OnAppSleep();

        void SyncAssets();

        void SyncZones();

        void SyncCities(bool parkingZonesDrawerOpen = false);

        void MoveToMyLocation();

        /// <summary>
        /// Takes a double, although RadarZoom is a float.
        /// </summary>
        void OnRadarZoom(double zoom);

        /// <summary>
        /// This and ChangeRadarMarker both take the active flag and a RadarModel; only this one
        /// also takes the drawer's open state.
        /// </summary>
        void RadarDrawerVisibilityChanged(bool isOpened, bool isActiveRadar, RadarModel radarModel);

        void ChangeRadarMarker(bool isActiveRadar, RadarModel radarModel);

        /// <summary>
        /// Takes the destination coordinates first and the asset coordinates second, all as
        /// separate doubles, so swapping the pairs still compiles.
        /// </summary>
        void FitIntoMapFrame(double destinationLatitude, double destinationLongitude, double assetLatitude, double assetLongitude);
    }
}
