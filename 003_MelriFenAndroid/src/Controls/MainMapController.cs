/*
 * Keeps a Google Map in step with lists that other code sets: asset markers, city markers,
 * parking-zone polygons and pins, a radar marker with its circle, and walking and driving route
 * lines. It also turns map clicks and camera moves into events. SetMapInstance must run first,
 * because it stores the map and context, hooks the map callbacks, places the camera, subscribes to
 * messenger and view-model changes and then runs the first syncs. Most map changes are posted to
 * the main thread. Each camera idle recomputes zoom, icon size and asset visibility, and re-syncs
 * zones when the zoom interval changes. Selection lives in _selectedAsset and _selectedMarker, and
 * the old selected marker is always redrawn before a new one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Gms.Maps;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Android.Models;
using MelriFen.Android.Utils;
using MelriFen.Core;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.Services.Internal.MapStyle;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using GeoLibrary.Helpers;
using GeoLibrary.Model;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Mvx = MvvmCross.Mvx;
using Point = GeoLibrary.Model.Point;
using Polygon = GeoLibrary.Model.Polygon;

namespace MelriFen.Android.Controls;

/// <summary>
/// Most public methods that touch the map return early while _googleMap is null. SyncCities is
/// different: it records a pending sync, and SetMapInstance runs that sync once the map arrives.
/// </summary>
public class MainMapController : MelriFen.Core.Services.Internal.IMainMapController
{
    private readonly ILocationProvider _locationProvider;
    private readonly ICommonService _commonService;
    private readonly ICountryManager _countryManager;
    private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;
    private readonly IDetailedIconHelper _detailedIconHelper;
    private readonly IMapStyleProvider _mapStyleProvider;

    /// <summary>
    /// Maps an asset Id to its marker. Each marker's Tag holds a
    /// MarkerTag&lt;AssetItemViewModel&gt;, and SyncAssetMarkers diffs these keys against Assets.
    /// </summary>
    private readonly Dictionary<int, Marker> _assetMarkers;
    /// <summary>
    /// Maps a city Id to its marker. SyncCityMarkers removes and rebuilds every entry on each sync.
    /// </summary>
    private readonly Dictionary<int, Marker> _cities;
    /// <summary>
    /// A zone Id maps to a list because one zone can produce several polygon options. Entries are
    /// only added, and they are removed only by ClearPolygons when Zones becomes null.
    /// </summary>
    private readonly Dictionary<int, List<ExtendedPolygon>> _zones;
    /// <summary>
    /// Maps a zone Id to its pin marker. The Tag holds a MarkerTag&lt;ParkingZoneDto&gt;, which
    /// SyncParkingPins and MarkerClick read back.
    /// </summary>
    private readonly Dictionary<int, Marker> _zonePins;

    /// <summary>
    /// Created lazily by SetSelectedIcon or ShowRouteToSelectedAsset at the selected asset's
    /// position. RemoveRoutePolyline removes it and resets it to null.
    /// </summary>
    private Marker _destinationIconMarker;
    /// <summary>
    /// Created by ShowRouteToDestination. RemoveRouteByCarPolyline removes it and resets it to
    /// null, so each new car route can place a fresh marker.
    /// </summary>
    private Marker _priceEstimationDestinationIconMarker;

    private Context _context;
    private GoogleMap _googleMap;

    /// <summary>
    /// SetAssetIconAndVisibility matches this by marker Id. The matching marker always stays
    /// visible with the selected icon, whatever the zoom or distance.
    /// </summary>
    private Marker _selectedMarker;

    /// <summary>
    /// The marker and circle are created together in AddRadarMarker, which does nothing while
    /// either one exists. RemoveRadarMarker must therefore run before another radar can be drawn.
    /// </summary>
    private Marker _radarMarker;
    private Circle _radarCircle;

    private BitmapDescriptor _parkingIcon;
    private BitmapDescriptor _parkingPrivateIcon;
    private BitmapDescriptor _parkingFeeIcon;

    private BitmapDescriptor _radarIcon;

    private AssetItemViewModel _selectedAsset;

    /// <summary>
    /// Starts at construction time. OnAppResume measures the time spent in the background from this
    /// value.
    /// </summary>
    private DateTime _appSleepDateTime = DateTime.Now;

    /// <summary>
    /// Set by OnCountrySwitchConfirmed so that the next camera idle redoes city visibility and zone
    /// sync even when the zoom interval has not changed. It is cleared once that work is done.
    /// </summary>
    private bool _forceNextZoomUpdate;

    /// <summary>
    /// This is the interval bucket that MapZoomLevelHelper derives from _currentZoomLevel. City
    /// visibility and zone sync rerun only when it changes.
    /// </summary>
    private ZoomLevelInterval _currentZoomLevelInterval;
    private float _currentZoomLevel;
    /// <summary>
    /// Set just before OnRadarZoom animates the camera. The next HandleZoomLevelOrPositionChange
    /// passes it to RadarZoomChanged and then resets it, so only that one move counts as coming
    /// from the slider.
    /// </summary>
    private bool _zoomChangedFromSlider;
    /// <summary>
    /// Set by MoveToMyLocation before it moves the camera. CameraMoveStarted reports it once and
    /// then clears it.
    /// </summary>
    private bool _mapMovedToDeviceLocation;

    /// <summary>
    /// This is the slider value, not the camera zoom. The two are mirrored inside the 13.5 to 16.7
    /// range (see OnRadarZoom and RadarZoomChanged).
    /// </summary>
    public float RadarZoom { get; set; } = 13.5f;

    private int _bottomPadding;
    /// <summary>
    /// Holds the last city-pin click. OnCountrySwitchConfirmed moves the camera to that pin and
    /// then clears it.
    /// </summary>
    private GoogleMap.MarkerClickEventArgs _selectedCityMarker;
    /// <summary>
    /// Set when a titled parking pin lets the info window open. The next map tap only resets this
    /// flag and keeps the asset selection.
    /// </summary>
    private bool _infoWindowOpened;

    /// <summary>
    /// Zones and pins are added only when their OriginCountry equals this value. It changes only
    /// when the map centre maps to a known country.
    /// </summary>
    private CountryName? _currentVisibleCountry;

    private Polyline _routePolyline;
    private Polyline _routeByCarPolyline;

  

    private int _radarDrawerHeight;

    /// <summary>
    /// Stops overlapping SyncAssets runs. A call made while a run is in flight returns at once and
    /// is not queued.
    /// </summary>
    private bool _isSyncAssetsRunning;

    /// <summary>
    /// Multiplies the visible-region diagonal before it is halved into the asset visibility radius,
    /// so markers slightly off screen still get icons.
    /// </summary>
    private const double VisibleRegionPercentageMargin = 1.2f;
    /// <summary>
    /// In meters. A nearest asset at or below this distance makes the camera frame both the device
    /// and the asset; beyond it, the camera centres on the device.
    /// </summary>
    private const int AdjustCameraToAssetThresholdInMeters = 300;
    private const int ZoomToNearestAssetOnResumeAfterMinutes = 20;

    /// <summary>
    /// Radius in meters of the radar circle when the radar filter targets one vehicle; otherwise
    /// the model's own radius is used.
    /// </summary>
    private const int ForgotBelongingsActiveRadarCircleRadius = 300;
    /// <summary>
    /// Scale that MapZoomLevelHelper returns with the zoom interval. Only medium icons use it.
    /// </summary>
    private float _currentScale = 1f;
    /// <summary>
    /// Cached radius in degrees for the visibility test. It is reset to null on each camera change,
    /// so the first marker check after a move recomputes it from the new visible region.
    /// </summary>
    private double? _approximateBoundingBoxRadius;

    public event EventHandler<AssetItemViewModel> AssetSelected;
    public event EventHandler MapClicked;
    public event EventHandler ParkingZoneMarkerClicked;
    public event EventHandler<CityModel> CitySelected;
    public event EventHandler<float> ZoomLevelChanged;
    public event EventHandler<bool> ZoomChanged;
    public event EventHandler<bool> CameraPositionWillChange;
    public event EventHandler<MapCameraPosition> CameraPositionChanged;
    public event EventHandler<int> RadarDrawerHeightChanged;
    /// <summary>
    /// These lists are set from outside and are read only when a sync runs, so changing them has no
    /// effect on the map until the matching Sync method is called.
    /// </summary>
    public List<AssetItemViewModel> Assets { get; set; }
    public List<ParkingZoneDto> Zones { get; set; }
    public List<CityModel> Cities { get; set; }

    /// <summary>
    /// Set when SyncCities is called before the map exists. SetMapInstance then runs the sync after
    /// its own setup.
    /// </summary>
    private bool _needCitiesSyncOnMapInit;

    /// <summary>
    /// Assigning this property redraws the selection and moves the camera through
    /// HandleSelectedAsset. Click handlers write _selectedAsset directly, which skips that redraw
    /// and camera move.
    /// </summary>
    public AssetItemViewModel SelectedAsset
    {
        get => _selectedAsset;
        set
        {
            _selectedAsset = value;
            HandleSelectedAsset();
        }
    }

    /// <summary>
    /// Raises RadarDrawerHeightChanged on every assignment, even when the value is unchanged.
    /// </summary>
    public int RadarDrawerHeight
    {
        get => _radarDrawerHeight;
        set
        {
            _radarDrawerHeight = value;
            RadarDrawerHeightChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// The GeoLibrary Point takes longitude first, then latitude.
    /// </summary>
    public Point CurrentPosition => new(_googleMap.CameraPosition.Target.Longitude,
        _googleMap.CameraPosition.Target.Latitude);

    /// <summary>
    /// Distance in meters from the camera target to a point 124 dp above it on screen; GetRadius
    /// computes it.
    /// </summary>
    public double RadarRadius { get; private set; }
    public float RadarMinZoom => 13.5f;
    public float RadarMaxZoom => 16.7f;

    /// <summary>
    /// Only stores the services and creates empty marker maps. No map work happens until
    /// SetMapInstance.
    /// </summary>
    public MainMapController(ILocationProvider locationProvider, ICommonService commonService,
        ICountryManager countryManager, IGeoLocationServiceAvailability availability,
        IDetailedIconHelper detailedIconHelper, IMapStyleProvider mapStyleProvider)
    {
        _assetMarkers = new Dictionary<int, Marker>();
        _cities = new Dictionary<int, Marker>();
        _zones = new Dictionary<int, List<ExtendedPolygon>>();
        _zonePins = new Dictionary<int, Marker>();

        _locationProvider = locationProvider;
        _commonService = commonService;
        _countryManager = countryManager;
        _geoLocationServiceAvailability = availability;
        _detailedIconHelper = detailedIconHelper;
        _mapStyleProvider = mapStyleProvider;
    }

    /// <summary>
    /// The order matters. Static icons must exist before any pins are drawn, the camera must be
    /// placed before the zoom interval and visible country are read, and the visible country must
    /// be known before SyncZones filters zones by it.
    /// </summary>
    public void SetMapInstance(GoogleMap googleMap, Context context)
    {
        _context = context;
        _googleMap = googleMap;

        CreateStaticIcons();

        _googleMap.MarkerClick += MarkerClick;
        _googleMap.MapClick += MapClick;
        _googleMap.CameraIdle += CameraIdle;
        _googleMap.CameraMoveStarted += CameraMoveStarted;
        _googleMap.UiSettings.MapToolbarEnabled = false;
        _googleMap.UiSettings.CompassEnabled = false;
        _googleMap.UiSettings.ZoomControlsEnabled = false;
        _googleMap.UiSettings.MyLocationButtonEnabled = false;
        _googleMap.UiSettings.IndoorLevelPickerEnabled = false;

        // Without a saved location the camera shows the provider's default point at zoom 6; with
        // one it zooms to 15.8 on that point.
        var savedLocation = _locationProvider.SavedLocation;

        CameraUpdate cameraUpdate;

        if (savedLocation == null)
        {
            cameraUpdate = CameraUpdateFactory.NewLatLngZoom(
                new LatLng(_locationProvider.DefaultLatPosition, _locationProvider.DefaultLonPosition), 6);
        }
        else
        {
            cameraUpdate =
                CameraUpdateFactory.NewLatLngZoom(new LatLng(savedLocation.Latitude, savedLocation.Longitude), 15.8f);
        }

        _googleMap.MoveCamera(cameraUpdate);
        // The zoom is read back from the map after the move, so the starting interval matches what
        // the camera actually shows.
        _currentZoomLevel = _googleMap.CameraPosition.Zoom;
        _currentZoomLevelInterval = MapZoomLevelHelper.GetZoomLevelInterval(_currentZoomLevel);
        _googleMap.MyLocationEnabled = _geoLocationServiceAvailability.IsLocationAvailable().Result;
        // Only a "LocationWhenInUse" grant turns the my-location layer on; this handler never
        // turns it off.
        PermissionsHelper.PermissionGranted += (sender, e) =>
        {
            if (e == "LocationWhenInUse")
            {
                _googleMap.MyLocationEnabled = true;
            }
        };
        _googleMap.SetInfoWindowAdapter(new MapInfoWindowAdapter());
        // Both subscriptions use strong references, so the messenger keeps these handlers for as
        // long as it lives.
        _commonService.Messenger.SubscribeOnMainThread<CountrySwitchConfirmedMessage>(OnCountrySwitchConfirmed, MvxReference.Strong);
        _commonService.Messenger.SubscribeOnThreadPoolThread<GeoLocationServiceStatusMessage>(
            OnLocationAvailabilityChangedBehaviour, MvxReference.Strong);

        _currentVisibleCountry = GetCurrentVisibleCountry();

        SetupStyle();
        SetupLocation();
        SyncAssets();
        SyncZones();
        ListenForMapViewModelChanges();

        // Covers a SyncCities call that arrived before the map existed and could not build markers
        // then.
        if (_needCitiesSyncOnMapInit)
        {
            SyncCities();
        }
    }

    /// <summary>
    /// Icons load first, off the main thread. Markers are then diffed and updated on the main
    /// thread.
    /// </summary>
    public void SyncAssets()
    {
        if (_googleMap == null)
        {
            return;
        }

        if (_isSyncAssetsRunning)
        {
            return;
        }

        _isSyncAssetsRunning = true;

        // The continuation posts to the main thread. SyncAssetMarkers computes the diff there and
        // posts the marker changes to the main thread.
        SyncDynamicIcons()
            .ContinueWith(result =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        SyncAssetMarkers();
                    }
                    finally
                    {
                        // Clears the guard even when SyncAssetMarkers throws, so later SyncAssets
                        // calls are not blocked forever.
                        _isSyncAssetsRunning = false;
                    }
                });
            });
    }

    /// <summary>
    /// Polygons and pins are posted as two separate main-thread work items, polygons first. Both
    /// read Zones when they run, not when they are posted.
    /// </summary>
    public void SyncZones()
    {
        if (_googleMap == null)
        {
            return;
        }

        MainThread.BeginInvokeOnMainThread(SyncPolygons);
        MainThread.BeginInvokeOnMainThread(SyncParkingPins);
    }

    public void SyncCities(bool parkingZonesDrawerOpen = false)
    {
        if (_googleMap == null)
        {
            _needCitiesSyncOnMapInit = true;
            return;
        }
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // City icons are loaded before any marker is built, because SyncCityMarkers reads them
            // through GetCityIcon.
            await _detailedIconHelper.LoadCityIcons(Cities);
            SyncCityMarkers(parkingZonesDrawerOpen);
        });
    }

    /// <summary>
    /// Records when the app went to the background and switches off the my-location layer until
    /// OnAppResume turns it back on.
    /// </summary>
    public void OnAppSleep()
    {
        _appSleepDateTime = DateTime.Now;
        _googleMap.MyLocationEnabled = false;
    }

    public void OnAppResume()
    {
        if (_googleMap == null)
        {
            return;
        }

        // The my-location layer comes back on at every resume; the camera refocuses only after
        // more than 20 minutes in the background. Shorter pauses keep it where the user left it.
        var refocus = DateTime.Now.Subtract(_appSleepDateTime).TotalMinutes > ZoomToNearestAssetOnResumeAfterMinutes;
        
            _geoLocationServiceAvailability.IsLocationAvailable().ContinueWith(task =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        _googleMap.MyLocationEnabled = task.Result;
                        if (!refocus)
                        {
                            return;
                        }

                        // Picks the asset with the smallest known MetersTo. Assets with no
                        // distance are left out.
                        var nearestCar = MelriFen.Core.ViewModels.MapViewModel.Instance.Assets?.Values.Where(t => t.MetersTo.HasValue).OrderBy(x => x.MetersTo).FirstOrDefault();
                    
                        // Example: a nearest asset 250 m away gives camera bounds around both the
                        // device and the asset with 60 dp padding. At 400 m, or with no asset, the
                        // camera simply centres on the device.
                        if (nearestCar == null || nearestCar.MetersTo > AdjustCameraToAssetThresholdInMeters)
                        {
                            MoveToMyLocation();
                            return;
                        }

                        var myPosition = new LatLng(_locationProvider.Location.Latitude, _locationProvider.Location.Longitude);
                        var assetPosition = new LatLng(nearestCar.Latitude, nearestCar.Longitude);
                    
                        var latLngBuilder = new LatLngBounds.Builder();
                        latLngBuilder.Include(myPosition).Include(assetPosition);
                    
                        var bounds = latLngBuilder.Build();
                    
                        _googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, DensityHelper.DpToPx(60, _context)));
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                    }
                });
            });
        
    }

    /// <summary>
    /// Moves the camera without animation so that both points fit, with 60 dp padding on each side.
    /// </summary>
    public void FitIntoMapFrame(double destinationLatitude, double destinationLongitude, double assetLatitude,
        double assetLongitude)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            var destinationPosition = new LatLng(destinationLatitude, destinationLongitude);
            var assetPosition = new LatLng(assetLatitude, assetLongitude);

            var latLngBuilder = new LatLngBounds.Builder();
            latLngBuilder.Include(destinationPosition).Include(assetPosition);

            var bounds = latLngBuilder.Build();

            _googleMap.MoveCamera(CameraUpdateFactory.NewLatLngBounds(bounds, DensityHelper.DpToPx(60, _context)));
        });
    }

    /// <summary>
    /// Parking and radar icons come from fixed drawables and are built once per SetMapInstance,
    /// then reused for every pin.
    /// </summary>
    private void CreateStaticIcons()
    {
        _parkingIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_marker_parking_blue);
        _parkingFeeIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_marker_parking_fee);
        _parkingPrivateIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_marker_parking_private);
        _radarIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.img_radar);
    }

    /// <summary>
    /// Loads service images, then per-asset marker icons, so that GetMarkerIcon has bitmaps ready
    /// before SyncAssetMarkers runs.
    /// </summary>
    private async Task SyncDynamicIcons()
    {
        await _detailedIconHelper.LoadServiceImagesToCache();
        await _detailedIconHelper.SyncDynamicMarkerIcons(Assets);
    }

    private void SyncAssetMarkers()
    {
        SyncAssetMarkers(Assets, _assetMarkers);
    }

    /// <summary>
    /// The diff is computed on the calling thread, and the map edits are posted. Example: markers
    /// {1,2} and assets {2,3} remove marker 1, move marker 2 and add marker 3.
    /// </summary>
    private void SyncAssetMarkers(List<AssetItemViewModel> assets, Dictionary<int, Marker> markers)
    {
        // A null or empty asset list removes every asset marker.
        if (assets == null || assets.Count == 0)
        {
            MainThread.BeginInvokeOnMainThread(() => ClearAssetMarkers(markers));
            return;
        }

        // Both lists are materialised before posting, so the diff reflects the maps at call time.
        var foundAssets = assets.Where(a => markers.ContainsKey(a.Id) == false).ToList();

        var lostAssets = markers.Where(a => assets.Select(c => c.Id).ToList().Contains(a.Key) == false).ToList();

        // Removal runs before the update, so UpdateActiveAssetMarkers walks only surviving
        // markers. Additions come last, so new markers are not updated twice.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            RemoveLostAssetMarkers(lostAssets, markers);
            UpdateActiveAssetMarkers(assets, markers);
            AddNewAssetMarkers(foundAssets, markers);
        });
    }

    /// <summary>
    /// Removes each marker from the map, then empties the dictionary so the next sync treats every
    /// asset as new.
    /// </summary>
    private void ClearAssetMarkers(Dictionary<int, Marker> markers)
    {
        foreach (var value in markers.Values)
        {
            value.Remove();
        }

        markers.Clear();
    }

    private void AddNewAssetMarkers(IEnumerable<AssetItemViewModel> foundAssets, Dictionary<int, Marker> markers)
    {
        if (foundAssets == null)
        {
            return;
        }

        foreach (var asset in foundAssets)
        {
            var markerOptions = new MarkerOptions();
            markerOptions.SetPosition(new LatLng(asset.Latitude, asset.Longitude));

            var marker = _googleMap.AddMarker(markerOptions);

            // Higher asset Ids draw above lower ones. The selected marker overrides this with
            // int.MaxValue.
            marker.ZIndex = asset.Id;

            // The Tag must be set before SetAssetIconAndVisibility, which reads the asset back
            // from it.
            marker.Tag = new MarkerTag<AssetItemViewModel>(asset);

            SetAssetIconAndVisibility(marker);

            markers.TryAdd(asset.Id, marker);
        }
    }

    /// <summary>
    /// Only the position and Tag are refreshed here. Icon and visibility are recomputed later, in
    /// SetAssetIconAndVisibility, on camera idle or on selection changes.
    /// </summary>
    private void UpdateActiveAssetMarkers(IEnumerable<AssetItemViewModel> assets, Dictionary<int, Marker> markers)
    {
        foreach (var marker in markers)
        {
            var asset = assets.FirstOrDefault(a => a.Id == marker.Key);

            if (asset != null)
            {
                marker.Value.Position = new LatLng(asset.Latitude, asset.Longitude);
                marker.Value.Tag = new MarkerTag<AssetItemViewModel>(asset);
                continue;
            }
            
            Logger.Error("Asset not found, id searched for: " + marker.Key);
        }
    }

    /// <summary>
    /// Each lost marker is taken off the map and out of the dictionary, so a later sync can add it
    /// back as new.
    /// </summary>
    private void RemoveLostAssetMarkers(IEnumerable<KeyValuePair<int, Marker>> lostAssets,
        Dictionary<int, Marker> markers)
    {
        if (lostAssets == null)
        {
            return;
        }

        foreach (var lost in lostAssets)
        {
            lost.Value.Remove();
            markers.Remove(lost.Key);
        }
    }

    /// <summary>
    /// Every city marker is rebuilt on each call. An open parking-zones drawer leaves no city
    /// markers at all.
    /// </summary>
    private void SyncCityMarkers(bool parkingZonesDrawerOpen = false)
    {
        ClearCityMarkers();

        if (Cities == null | parkingZonesDrawerOpen)
        {
            return;
        }

        var currentCountry = _countryManager.CurrentCountry;

        foreach (var city in Cities)
        {
            var markerOptions = new MarkerOptions();
            markerOptions.SetPosition(new LatLng(city.Latitude, city.Longitude));

            var marker = _googleMap.AddMarker(markerOptions);
            marker.Tag = new MarkerTag<CityModel>(city);

            // The second argument is true for cities in the current country, which selects a
            // different icon for them.
            var iconConfig = _detailedIconHelper.GetCityIcon(city.Id, currentCountry == city.CountryCode);

            if (iconConfig?.Icon != null)
            {
                marker.SetIcon(BitmapDescriptorFactory.FromBitmap(iconConfig.Icon));
            }

            // Cities show only at zoom 9 or below, and only while no trip destination is set.
            // SetCityIconAndVisibility applies the same rule later.
            marker.Visible = _currentZoomLevel <= 9 && MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination == null;

            _cities.Add(city.Id, marker);
        }
    }

    private void ClearCityMarkers()
    {
        foreach (var value in _cities.Values)
        {
            value.Remove();
        }

        _cities.Clear();
    }

    /// <summary>
    /// Null Zones removes every polygon. At or below city zoom, polygons are hidden but kept.
    /// Otherwise new zones for the visible country are added, and every stored polygon's visibility
    /// is recomputed.
    /// </summary>
    private void SyncPolygons()
    {
        if (Zones == null)
        {
            ClearPolygons();
            return;
        }

        if (_currentZoomLevelInterval <= ZoomLevelInterval.CityZoomLevel)
        {
            HideAllPolygons();
            return;
        }

        // This query is lazy: it runs inside AddNewPolygons and only keeps zones with Polygon or
        // MultiPolygon geometry that have no stored polygons yet.
        var visibleZones = Zones.Where(a => _zones.ContainsKey(a.Id) == false && (a.GeographyPolygons is Polygon || a.GeographyPolygons is MultiPolygon));
        var foundPolygons = visibleZones.Where(a => a.OriginCountry == _currentVisibleCountry);

        AddNewPolygons(foundPolygons);

        foreach (var zone in _zones)
        {
            zone.Value.ForEach(polygon =>
            {
                // A polygon shows when an asset is selected or when its zone contains a car
                // service, and only while its zone is still in Zones.
                if (MelriFen.Core.ViewModels.MapViewModel.Instance.SelectedAssetItem != null ||
                    MelriFen.Core.ViewModels.MapViewModel.Instance.ZoneContainsCarService(polygon.ParkingZoneDto))
                {
                    if (Zones.Any(a => a.Id == zone.Key))
                    {
                        polygon.Polygon.Visible = true;
                        return;
                    }
                }

                polygon.Polygon.Visible = false;
            });
        }
    }

    /// <summary>
    /// Removes every stored polygon from the map and empties _zones.
    /// </summary>
    private void ClearPolygons()
    {
        foreach (var zone in _zones)
        {
            foreach (var polygon in zone.Value)
            {
                polygon.Polygon.Remove();
            }
        }

        _zones.Clear();
    }

    /// <summary>
    /// Hides the polygons without removing them, so zooming back in only needs visibility changes.
    /// </summary>
    private void HideAllPolygons()
    {
        foreach (var zone in _zones)
        {
            foreach (var polygon in zone.Value)
            {
                polygon.Polygon.Visible = false;
            }
        }
    }

    /// <summary>
    /// Skipped zones get no _zones entry, so every later sync checks them again.
    /// </summary>
    private void AddNewPolygons(IEnumerable<ParkingZoneDto> foundPolygons)
    {
        foreach (var zone in foundPolygons)
        {
            if (zone.GeographyPolygons == null)
            {
                Logger.Trace(($"Zone with Id {zone.Id} has GeographyPolygons=null"));
                continue;
            }
        
            if (zone.PolygonsVisible == false)
            {
                Logger.Trace(($"Zone with Id {zone.Id} has PolygonsVisible false"));
                continue;
            }

            // One zone can yield several polygon options, for example one per part of a
            // MultiPolygon. Each becomes its own map polygon.
            var polygonOptions = PolygonHelper.CreateMapPolygon(zone, _context);

       
            var extendedPolygons = new List<ExtendedPolygon>();
       
            foreach (var option in polygonOptions)
            {
                var mapPolygon = _googleMap.AddPolygon(option);

                mapPolygon.Tag = new PolygonTag<ParkingZoneDto>(zone);
                // Each ExtendedPolygon keeps the zone, which SyncPolygons needs for its visibility
                // check.
                extendedPolygons.Add(new ExtendedPolygon(mapPolygon, option, zone));
            }
       
            _zones.Add(zone.Id, extendedPolygons);
        }
    }

    /// <summary>
    /// Unlike polygons, pins are removed at or below city zoom, and they are created again when the
    /// map zooms back in.
    /// </summary>
    private void SyncParkingPins()
    {
        if (Zones == null || _currentZoomLevelInterval <= ZoomLevelInterval.CityZoomLevel)
        {
            ClearParkingPins();
            return;
        }

        // Lazy query: it is run again for each pin in the visibility loop below.
        var visibleZones = Zones.Where(a => a.PinsVisible && a.PinPositions != null);

        var foundPins = visibleZones
            .Where(a => _zonePins.ContainsKey(a.Id) == false
                        && a.OriginCountry == _currentVisibleCountry
                        && MapZoomLevelHelper.IsZonePinVisible(a, _currentZoomLevelInterval))
            .ToList();

        AddNewParkingPins(foundPins);

        // A stored pin shows only while its zone is still pin-visible in Zones and
        // MapZoomLevelHelper allows it for the current interval.
        foreach (var zonePinValue in _zonePins)
        {
            var zone = (zonePinValue.Value.Tag as MarkerTag<ParkingZoneDto>)?.Tag;

            zonePinValue.Value.Visible = visibleZones.Any(z => z.Id == zonePinValue.Key)
                                         && MapZoomLevelHelper.IsZonePinVisible(zone, _currentZoomLevelInterval);
        }
    }

    private void ClearParkingPins()
    {
        foreach (var value in _zonePins)
        {
            value.Value.Remove();
        }

        _zonePins.Clear();
    }

    private void AddNewParkingPins(IEnumerable<ParkingZoneDto> foundPins)
    {
        foreach (var zone in foundPins)
        {
            try
            {
                var markerOptions = new MarkerOptions();
                // A PinPositions value that is not a Point throws here. The catch logs it and
                // skips the zone, which stays out of _zonePins and is retried on the next sync.
                var coordinates = (Point)zone.PinPositions;

                markerOptions.SetPosition(new LatLng(coordinates.Latitude, coordinates.Longitude));

                switch (zone.ZoneType)
                {
                    case ParkingZoneType.ParkingZone:
                        // Example: TripStartingPrice 0 with ParkingPrice 1.5 gets the fee icon and
                        // a title. When both prices are null or 0, the plain icon is used with no
                        // title.
                        if (zone.TripStartingPrice is not (null or 0) || zone.ParkingPrice is not (null or 0))
                        {
                            // A title matters in MarkerClick: titled pins open the info window
                            // instead of centring the camera.
                            markerOptions.SetTitle("ParkingPins.AdditionalFee".GetTranslated());
                            markerOptions.SetIcon(_parkingFeeIcon);
                        }
                        else
                        {
                            markerOptions.SetIcon(_parkingIcon);
                        }

                        break;

                    // The private-parking icon is used for no-parking zones, always with a title.
                    case ParkingZoneType.NoParkingZone:
                        markerOptions.SetIcon(_parkingPrivateIcon);
                        markerOptions.SetTitle("ParkingPins.NoParking".GetTranslated());
                        break;
                    default:
                        markerOptions.SetIcon(_parkingIcon);
                        break;
                }

                var marker = _googleMap.AddMarker(markerOptions);
                marker.Tag = new MarkerTag<ParkingZoneDto>(zone);
                _zonePins.Add(zone.Id, marker);
            }
            catch (Exception)
            {
                Logger.Trace($"Zone with Id {zone.Id} has PinsVisible true, but has bad pin coordinates or some other problem occured.");
            }
        }
    }

    /// <summary>
    /// Sets only visibility, and the icon stays as SyncCityMarkers set it. When the marker becomes
    /// visible, any asset selection is also cleared and AssetSelected is raised with null.
    /// </summary>
    private void SetCityIconAndVisibility(Marker marker)
    {
        if (marker == null)
        {
            return;
        }

        if (MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination != null || _currentZoomLevel > 9)
        {
            marker.Visible = false;
            return;
        }

        marker.Visible = true;

        // The field is cleared before the redraw, so the old marker no longer matches
        // _selectedMarker and gets its normal icon back.
        var tempSelectedMarker = _selectedMarker;
        _selectedMarker = null;
        _selectedAsset = null;
        SetAssetIconAndVisibility(tempSelectedMarker);
        AssetSelected?.Invoke(this, SelectedAsset);
    }

    /// <summary>
    /// The selected marker always gets the large selected icon. Other markers outside the
    /// approximate radius are hidden. The rest get an icon sized by zoom band, and below zoom 9
    /// they are hidden.
    /// </summary>
    private void SetAssetIconAndVisibility(Marker marker)
    {
        if (marker == null)
        {
            return;
        }

        if (marker.Id == _selectedMarker?.Id)
        {
            marker.Visible = true;
            SetSelectedIcon(marker);
            return;
        }

        var asset = GetAssetFromMarker(marker);

        if (asset == null)
        {
            return;
        }

        // Example: a visible-region diagonal of 0.1 degrees gives 0.1 × 1.2 / 2 = 0.06 degrees.
        // The value is computed once per camera change and reused for every marker.
        _approximateBoundingBoxRadius ??= CalculateApproximateDistance(_googleMap.Projection.VisibleRegion.NearLeft.Latitude,
                _googleMap.Projection.VisibleRegion.NearLeft.Longitude,
                _googleMap.Projection.VisibleRegion.FarRight.Latitude,
                _googleMap.Projection.VisibleRegion.FarRight.Longitude) *
            VisibleRegionPercentageMargin / 2;

        // The distance is measured from the camera target, in the same degree units as the radius.
        var distanceToCurrentPosition = CalculateApproximateDistance(asset.Latitude, asset.Longitude,
            _googleMap.CameraPosition.Target.Latitude, _googleMap.CameraPosition.Target.Longitude);

        if (distanceToCurrentPosition > _approximateBoundingBoxRadius)
        {
            marker.Visible = false;
            marker.SetIcon(null);
            return;
        }

        // Example: zoom 12.25 gives the small icon, 12.26 the medium one, 15.5 the large one, and
        // 8.9 hides the marker.
        if (_currentZoomLevel is >= 9 and <= 12.25f)
        {
            marker.Visible = true;
            SetSmallIcon(marker);
        }
        else if (_currentZoomLevel is > 12.25f and < 15.5f)
        {
            marker.Visible = true;
            SetDefaultIcon(marker);
        }
        else if (_currentZoomLevel >= 15.5f)
        {
            marker.Visible = true;
            SetDetailedIcon(marker);
        }
        else
        {
            marker.Visible = false;
        }
    }

    /// <summary>
    /// Returns null for markers tagged with anything other than an asset, such as cities, pins or
    /// the radar.
    /// </summary>
    private AssetItemViewModel GetAssetFromMarker(Marker marker)
    {
        return (marker?.Tag as MarkerTag<AssetItemViewModel>)?.Tag;
    }

    /// <summary>
    /// The icon is fetched on the thread pool. The continuation runs on the synchronization context
    /// that was current when this was called, and that is where the marker is changed.
    /// </summary>
    private void SetSelectedIcon(Marker marker)
    {
        var asset = GetAssetFromMarker(marker);

        if (asset == null)
        {
            return;
        }

        Task.Run(async () => await _detailedIconHelper.GetSelectedLargeMarkerIcon(asset))
            .ContinueWith(t =>
            {
                var iconConfig = t.Result;

                if (iconConfig == null)
                {
                    return;
                }

                // Places the destination marker at the selected asset if no destination marker
                // exists yet.
                if (_destinationIconMarker == null)
                {
                    _destinationIconMarker = _detailedIconHelper.AddDestinationMarker(_googleMap, asset.Latitude, asset.Longitude);
                }

                // Lifts the selected marker above all others. The size-specific setters restore
                // ZIndex to the asset Id.
                marker.ZIndex = int.MaxValue;
                marker.SetAnchor(iconConfig.AnchorPoint.Item1, iconConfig.AnchorPoint.Item2);
                marker.SetIcon(BitmapDescriptorFactory.FromBitmap(iconConfig.Icon));
            }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Large icon, used at zoom 15.5 and above.
    /// </summary>
    private void SetDetailedIcon(Marker marker)
    {
        var asset = GetAssetFromMarker(marker);

        if (asset == null)
        {
            return;
        }

        var iconConfig = _detailedIconHelper.GetMarkerIcon(MarkerType.Large, asset);

        if (iconConfig == null)
        {
            return;
        }

        marker.ZIndex = asset.Id;

        marker.SetAnchor(iconConfig.AnchorPoint.Item1, iconConfig.AnchorPoint.Item2);
        marker.SetIcon(BitmapDescriptorFactory.FromBitmap(iconConfig.Icon));
    }

    private void SetDefaultIcon(Marker marker)
    {
        var asset = GetAssetFromMarker(marker);

        if (asset == null)
        {
            return;
        }

        // Only the medium icon takes _currentScale, so its size changes smoothly inside its zoom
        // band.
        var iconConfig = _detailedIconHelper.GetMarkerIcon(MarkerType.Medium, asset, _currentScale);

        if (iconConfig == null)
        {
            return;
        }

        marker.ZIndex = asset.Id;

        marker.SetAnchor(iconConfig.AnchorPoint.Item1, iconConfig.AnchorPoint.Item2);
        marker.SetIcon(BitmapDescriptorFactory.FromBitmap(iconConfig.Icon));
    }

    /// <summary>
    /// Small icon, used from zoom 9 through 12.25.
    /// </summary>
    private void SetSmallIcon(Marker marker)
    {
        var asset = GetAssetFromMarker(marker);

        if (asset == null)
        {
            return;
        }

        var iconConfig = _detailedIconHelper.GetMarkerIcon(MarkerType.Small, asset);

        if (iconConfig == null)
        {
            return;
        }

        marker.ZIndex = asset.Id;

        marker.SetAnchor(iconConfig.AnchorPoint.Item1, iconConfig.AnchorPoint.Item2);
        marker.SetIcon(BitmapDescriptorFactory.FromBitmap(iconConfig.Icon));
    }

    /// <summary>
    /// Runs on every camera idle. Zoom, radar values and asset icons always update. City visibility
    /// and zone sync rerun only when the interval changes or an update is forced.
    /// </summary>
    private void HandleZoomLevelOrPositionChange()
    {
        _currentZoomLevel = _googleMap.CameraPosition.Zoom;
        ZoomLevelChanged?.Invoke(this, _currentZoomLevel);
        // The radar update runs without being awaited. The slider flag is passed before it is
        // reset, so only this move counts as coming from the slider.
        _ = RadarZoomChanged(_zoomChangedFromSlider);
        _zoomChangedFromSlider = false;

        var (newZoomLevelInterval, newScale) = MapZoomLevelHelper.GetZoomLevelIntervalAndScale(_currentZoomLevel);

        _currentScale = newScale;

        UpdateAssetIconsOnZoomOrPositionChange();

        // Example: moving from zoom 14 to 14.5 inside one interval refreshes asset icons and
        // returns here.
        if (newZoomLevelInterval == _currentZoomLevelInterval && !_forceNextZoomUpdate)
        {
            return;
        }

        _currentZoomLevelInterval = newZoomLevelInterval;

        foreach (var city in _cities)
        {
            SetCityIconAndVisibility(city.Value);
        }

        SyncZones();

        _forceNextZoomUpdate = false;
    }

    /// <summary>
    /// The cached radius is dropped so it is recomputed for the new visible region. The selected
    /// marker is skipped, so it keeps its selected icon.
    /// </summary>
    private void UpdateAssetIconsOnZoomOrPositionChange()
    {
        _approximateBoundingBoxRadius = null;

        foreach (var value in _assetMarkers.Values)
        {
            if (value.Id != _selectedMarker?.Id)
            {
                SetAssetIconAndVisibility(value);
            }
        }
    }

    /// <summary>
    /// Returns 0 when the map, camera target or projection is unavailable.
    /// </summary>
    private double GetRadius()
    {
        if (_googleMap == null)
        {
            return 0;
        }

        var currentPosition = _googleMap.CameraPosition?.Target;

        if (currentPosition == null)
        {
            return 0;
        }

        var leftMiddlePoint = _googleMap.Projection?.ToScreenLocation(currentPosition);

        if (leftMiddlePoint == null)
        {
            return 0;
        }

        // Screen Y grows downward, so subtracting moves the point 124 dp above the target.
        // Example: at density 3 that is 372 px.
        leftMiddlePoint.Y -= DensityHelper.DpToPx(124, _context);

        var positionFromMarkerCamera = _googleMap.Projection?.FromScreenLocation(leftMiddlePoint);

        if (positionFromMarkerCamera == null)
        {
            return 0;
        }

        // The result is in kilometers, and multiplying by 1000 gives meters.
        return Microsoft.Maui.Devices.Sensors.Location.CalculateDistance(
            currentPosition.Latitude,
            currentPosition.Longitude,
            positionFromMarkerCamera.Latitude,
            positionFromMarkerCamera.Longitude, Microsoft.Maui.Devices.Sensors.DistanceUnits.Kilometers) * 1000;
    }

    /// <summary>
    /// Both finish and cancel run the same action, so the radar radius is recomputed even when the
    /// animation is interrupted.
    /// </summary>
    private sealed class CameraMovedCallback : Java.Lang.Object, GoogleMap.ICancelableCallback
    {
        private readonly Action _callbackAction;

        public CameraMovedCallback(Action callbackAction)
        {
            _callbackAction = callbackAction;
        }

        public void OnCancel()
        {
            _callbackAction?.Invoke();
        }

        public void OnFinish()
        {
            _callbackAction?.Invoke();
        }
    }

    public void OnRadarZoom(double zoom)
    {
        if (_googleMap == null)
        {
            return;
        }

        RadarZoom = (float)zoom;

        TaskCompletionSource<double> tcs = new TaskCompletionSource<double>();

        // Mirrors the slider range. Example: slider 13.5 gives camera zoom 16.7, slider 16.7 gives
        // 13.5, and slider 15 gives 15.2.
        var newZoom = RadarMaxZoom - (zoom - RadarMinZoom);

        // The camera is animated only when the target zoom differs from the current one.
        if (Math.Abs(newZoom - _googleMap.CameraPosition.Zoom) > 1e-16)
        {
            var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(new LatLng(_googleMap.CameraPosition.Target.Latitude,
                    _googleMap.CameraPosition.Target.Longitude),
                (float)newZoom);

            // Set before the animation so that the camera idle it causes is reported as
            // slider-driven.
            _zoomChangedFromSlider = true;
            _googleMap.AnimateCamera(cameraUpdate, new CameraMovedCallback(() => { OnRadarZoomFinished(tcs); }));
        }

        _ = tcs.Task;
    }

    /// <summary>
    /// Stores the radius for the zoom the camera actually reached.
    /// </summary>
    private void OnRadarZoomFinished(TaskCompletionSource<double> tcs)
    {
        RadarRadius = GetRadius();
        tcs.SetResult(RadarRadius);
    }

    /// <summary>
    /// Clamps the camera zoom into the radar range. Example: 12 becomes 13.5, 18 becomes 16.7, and
    /// 15 stays 15.
    /// </summary>
    private float GetRadarZoom()
    {
        float zoom = _googleMap.CameraPosition.Zoom;

        if (_googleMap.CameraPosition.Zoom < RadarMinZoom)
        {
            zoom = RadarMinZoom;
        }
        else if (_googleMap.CameraPosition.Zoom > RadarMaxZoom)
        {
            zoom = RadarMaxZoom;
        }

        return zoom;
    }


    /// <summary>
    /// Opening the drawer limits camera zoom to the radar range. Closing it lifts the limits with
    /// float extremes. Both cases then re-centre the camera at a clamped zoom.
    /// </summary>
    public void RadarDrawerVisibilityChanged(bool isOpened, bool isActiveRadar, RadarModel radarModel)
    {
        if (isOpened)
        {
            _googleMap.SetMinZoomPreference(RadarMinZoom);
            _googleMap.SetMaxZoomPreference(RadarMaxZoom);
        }
        else
        {
            _googleMap.SetMinZoomPreference(float.MinValue);
            _googleMap.SetMaxZoomPreference(float.MaxValue);
        }

        // The camera keeps its current target unless an active radar model gives its own position.
        var newCameraPosition = _googleMap.CameraPosition.Target;

        if (isActiveRadar && radarModel != null)
        {
            newCameraPosition = new LatLng(radarModel.Latitude, radarModel.Longitude);
        }

        var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(
            new LatLng(newCameraPosition.Latitude, newCameraPosition.Longitude), GetRadarZoom());

        _googleMap.MoveCamera(cameraUpdate);

        // Only an inactive radar takes its radius from the new camera view.
        if (isActiveRadar == false)
        {
            RadarRadius = GetRadius();
        }
    }

    /// <summary>
    /// An active radar draws its marker and circle and centres the camera on it, all on the main
    /// thread. An inactive radar removes an existing marker.
    /// </summary>
    public void ChangeRadarMarker(bool isActiveRadar, RadarModel radarModel)
    {
        if (_googleMap == null)
        {
            return;
        }

        if (isActiveRadar)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                RadarRadius = GetRadius();


                // Example: with a specific vehicle in the filter the circle radius is 300 m,
                // whatever the model's own radius.
                var radius = radarModel.RadarFilter?.SpecificVehicleId == null
                    ? radarModel.Radius
                    : ForgotBelongingsActiveRadarCircleRadius;

                AddRadarMarker(radarModel, radius);
                var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(
                    new LatLng(radarModel.Latitude, radarModel.Longitude), GetRadarZoom());

                _googleMap.MoveCamera(cameraUpdate);
            });
        }
        else
        {
            if (_radarMarker != null)
            {
                MainThread.BeginInvokeOnMainThread(() => RemoveRadarMarker());
            }
        }
    }

    private void AddRadarMarker(RadarModel radarModel, double radius)
    {
        // Does nothing while a radar marker or circle already exists, so the old one must be
        // removed first.
        if (_googleMap == null || radarModel == null || _radarMarker != null || _radarCircle != null)
        {
            return;
        }

        var markerOptions = new MarkerOptions();
        markerOptions.SetPosition(new LatLng(radarModel.Latitude, radarModel.Longitude));
        markerOptions.SetIcon(_radarIcon);
        markerOptions.Anchor(0.5f, 0.5f);
        _radarMarker = _googleMap.AddMarker(markerOptions);

        _radarMarker.Tag = new MarkerTag<RadarModel>(radarModel);

        // The circle is clickable and carries the same tag as the marker.
        var circleOptions = new CircleOptions();
        circleOptions.InvokeCenter(new LatLng(radarModel.Latitude, radarModel.Longitude));
        circleOptions.InvokeRadius(radius);
        circleOptions.InvokeFillColor((int)Color.ParseColor("#3341A7F6"));
        circleOptions.InvokeStrokeWidth(0);
        circleOptions.Clickable(true);

        _radarCircle = _googleMap.AddCircle(circleOptions);
        _radarCircle.Tag = new MarkerTag<RadarModel>(radarModel);
    }

    /// <summary>
    /// Clamps the camera zoom and mirrors it back into a slider value, then recomputes the radius
    /// and raises ZoomChanged with the slider flag.
    /// </summary>
    private async Task RadarZoomChanged(bool changedFromSlider)
    {
        // We have to wait until camera animation is finished
        await Task.Delay(200);
        float zoom;

        if (_googleMap.CameraPosition.Zoom < RadarMinZoom)
        {
            zoom = RadarMinZoom;
        }
        else if (_googleMap.CameraPosition.Zoom > RadarMaxZoom)
        {
            zoom = RadarMaxZoom;
        }
        else
        {
            zoom = _googleMap.CameraPosition.Zoom;
        }

        // Example: camera zoom 14 gives a slider value of 16.7 − (14 − 13.5) = 16.2.
        RadarZoom = RadarMaxZoom - (zoom - RadarMinZoom);
        RadarRadius = GetRadius();
        ZoomChanged?.Invoke(this, changedFromSlider);
    }

 

    /// <summary>
    /// The destination marker is placed even when the route is missing or longer than the allowed
    /// walking distance. The dashed route line is drawn only within that distance.
    /// </summary>
    private void ShowRouteToSelectedAsset(NavigateOnFootRouteDto navigateOnFootRouteDto)
    {
        if (_destinationIconMarker == null)
        {
            _destinationIconMarker = _detailedIconHelper.AddDestinationMarker(_googleMap, _selectedAsset.Latitude, _selectedAsset.Longitude);
        }
        
        if (navigateOnFootRouteDto == null || navigateOnFootRouteDto.Distance > AppSettingsViewModel.Instance.MaxFootNavigationDistanceMeters)
        {
            return;
        }
        
        var polylineOptions = new PolylineOptions();

        foreach (var coordinates in navigateOnFootRouteDto.Geometry.Coordinates)
        {
            // Coordinates arrive longitude first, so index 1 is the latitude.
            polylineOptions.Add(new LatLng(coordinates[1], coordinates[0]));
        }

        polylineOptions.InvokeColor((int)Color.ParseColor(MainView.Instance.Resources.GetString(Resource.Color.colorPrimary)));
        polylineOptions.InvokeWidth(DensityHelper.DpToPx(4, MainView.Instance));
        polylineOptions.InvokePattern(new List<PatternItem> { new Gap(20), new Dash(20) });

        _routePolyline = _googleMap.AddPolyline(polylineOptions);
    }

    /// <summary>
    /// Posted to the main thread. The destination marker is removed even when no route line exists.
    /// </summary>
    private void RemoveRoutePolyline()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _detailedIconHelper.RemoveDestinationMarker(_destinationIconMarker);
            _destinationIconMarker = null;

            if (_routePolyline == null)
            {
                return;
            }

            _routePolyline.Remove();
            _routePolyline = null;
        });
    }

    /// <summary>
    /// Each part is removed on its own and reset to null, so AddRadarMarker can draw a new radar
    /// afterwards.
    /// </summary>
    private void RemoveRadarMarker()
    {
        if (_radarCircle != null)
        {
            _radarCircle.Remove();
            _radarCircle = null;
        }

        if (_radarMarker != null)
        {
            _radarMarker.Remove();
            _radarMarker = null;
        }
    }

    /// <summary>
    /// Posted to the main thread. The old selection is redrawn as unselected, then the marker for
    /// the new asset Id is made selected and centred at the current zoom.
    /// </summary>
    private void HandleSelectedAsset()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            var tempSelectedMarker = _selectedMarker;
            _selectedMarker = null;

            SetAssetIconAndVisibility(tempSelectedMarker);

            if (_selectedAsset == null)
            {
                return;
            }

            // When no marker exists yet for that Id, TryGetValue leaves _selectedMarker null and
            // nothing is highlighted.
            if (_assetMarkers.TryGetValue(_selectedAsset.Id, out _selectedMarker))
            {
                if (_selectedMarker != null)
                {
                    SetAssetIconAndVisibility(_selectedMarker);

                    _googleMap.MoveCamera(CameraUpdateFactory.NewCameraPosition(
                        CameraPosition.FromLatLngZoom(_selectedMarker.Position, _googleMap.CameraPosition.Zoom)));
                }
            }
        });
    }

    /// <summary>
    /// Zoom 15.8 falls in the large-icon band (15.5 and above).
    /// </summary>
    public void MoveToMyLocation()
    {
        if (_locationProvider?.Location == null)
        {
            return;
        }

        // Set before moving the camera, so the CameraMoveStarted this causes reports true.
        _mapMovedToDeviceLocation = true;

        CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(
            new LatLng(_locationProvider.Location.Latitude, _locationProvider.Location.Longitude),
            15.8f);

        _googleMap.MoveCamera(cameraUpdate);
    }

    /// <summary>
    /// Skips the post when the padding already equals the stored value.
    /// </summary>
    public void SetBottomPadding(int bottomPadding)
    {
        if (_bottomPadding != bottomPadding)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _bottomPadding = bottomPadding;
                _googleMap?.SetPadding(0, 0, 0, bottomPadding);
            });
        }
    }

    /// <summary>
    /// Zoom handling runs first, then the new camera position is raised as longitude, latitude and
    /// zoom. Zones re-sync only when the visible country changes.
    /// </summary>
    private void CameraIdle(object sender, EventArgs e)
    {
        HandleZoomLevelOrPositionChange();

        CameraPositionChanged?.Invoke(this,
            new MapCameraPosition(_googleMap.CameraPosition.Target.Longitude, _googleMap.CameraPosition.Target.Latitude,
                _googleMap.CameraPosition.Zoom));

        var currentVisibleCountry = GetCurrentVisibleCountry();

        // A centre outside the three mapped countries gives null, and the previous country and its
        // zones are kept.
        if (currentVisibleCountry == null || currentVisibleCountry == _currentVisibleCountry)
        {
            return;
        }

        _currentVisibleCountry = currentVisibleCountry;
        SyncZones();
    }

    /// <summary>
    /// Reports whether MoveToMyLocation caused this move, then resets the flag.
    /// </summary>
    private void CameraMoveStarted(object sender, GoogleMap.CameraMoveStartedEventArgs e)
    {
        CameraPositionWillChange?.Invoke(this, _mapMovedToDeviceLocation);
        _mapMovedToDeviceLocation = false;
    }
    
    /// <summary>
    /// MapClicked is always raised.
    /// </summary>
    private void MapClick(object sender, GoogleMap.MapClickEventArgs e)
    {
        MapClicked?.Invoke(this, EventArgs.Empty);

        // The first tap after an info window opens only closes it and keeps the asset selection.
        if (_infoWindowOpened)
        {
            _infoWindowOpened = false;
            return;
        }

        var tempSelectedMarker = _selectedMarker;
        _selectedMarker = null;
        _selectedAsset = null;

        SetAssetIconAndVisibility(tempSelectedMarker);
        AssetSelected?.Invoke(this, SelectedAsset);
    }

    /// <summary>
    /// The handler acts on the marker's Tag type, checking in order: city, radar, parking pin, then
    /// asset.
    /// </summary>
    private void MarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
    {
        var selectedCity = (e.Marker.Tag as MarkerTag<CityModel>)?.Tag;

        // If user clicks city pin.
        if (selectedCity != null)
        {
            _selectedCityMarker = e;
            CitySelected?.Invoke(this, selectedCity);
            return;
        }

        // Tapping the radar marker opens the radar drawer through the messenger.
        if ((e.Marker.Tag as MarkerTag<RadarModel>)?.Tag != null)
        {
            _commonService.Messenger.Publish(new RadarDrawerStateChangedMessage(this, DrawerState.Opened));
            return;
        }

        if ((e.Marker.Tag as MarkerTag<ParkingZoneDto>)?.Tag != null)
        {
            ParkingZoneMarkerClicked?.Invoke(this, EventArgs.Empty);

             // With no title or snippet, marking the click as handled stops the default behaviour
             // and the camera centres on the pin over 500 ms. Otherwise the map shows the info
             // window.
             e.Handled = string.IsNullOrEmpty(e.Marker.Title) && string.IsNullOrEmpty(e.Marker.Snippet);

            if (e.Handled)
            {
                _googleMap.AnimateCamera(
                    CameraUpdateFactory.NewCameraPosition(CameraPosition.FromLatLngZoom(e.Marker.Position,
                        _currentZoomLevel)), 500, null);
            }
            else
            {
                _infoWindowOpened = true;
            }

            return;
        }


        // When nothing is selected and the tapped marker carries no asset, both Ids are null and
        // compare equal, so the handler returns. The null-tag branch below therefore runs only
        // while an asset is selected.
        var selectedAssetTag = (e.Marker.Tag as MarkerTag<AssetItemViewModel>)?.Tag;

        // If asset is already selected.
        if (_selectedAsset?.Id == selectedAssetTag?.Id)
        {
            return;
        }

        // New asset is selected. Clear old selection, check and apply new one.
        if (selectedAssetTag == null)
        {
            // A marker without any of the handled tags only zooms the camera to 13.25 on its
            // position.
            _googleMap.AnimateCamera(
                CameraUpdateFactory.NewCameraPosition(CameraPosition.FromLatLngZoom(e.Marker.Position, 13.25f)), 500,
                null);
            return;
        }

        // At small-icon zoom, a tap clears the old selection. It selects the asset only when a
        // trip destination is set; otherwise it deselects. The camera then zooms to 13.25, which
        // is in the medium band.
        if (_currentZoomLevel <= 12.25f)
        {
            var tempSelectedMarker = _selectedMarker;
            _selectedMarker = null;
            SetAssetIconAndVisibility(tempSelectedMarker);

            // With a trip destination, the tapped asset becomes selected even while zoomed out.
            if (MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination != null)
            {
                _selectedAsset = selectedAssetTag;
                AssetSelected?.Invoke(this, SelectedAsset);

                _selectedMarker = e.Marker;
                SetAssetIconAndVisibility(_selectedMarker);
            }
            else if (SelectedAsset != null)
            {
                _selectedAsset = null;
                AssetSelected?.Invoke(this, null);
            }

            _googleMap.AnimateCamera(
                CameraUpdateFactory.NewCameraPosition(CameraPosition.FromLatLngZoom(e.Marker.Position, 13.25f)), 500,
                null);
            return;
        }

        // AssetSelected is raised before the redraw. The old marker is unhighlighted before the
        // new one is highlighted, so both are never drawn as selected at once.
        _selectedAsset = (e.Marker.Tag as MarkerTag<AssetItemViewModel>)?.Tag;
        AssetSelected?.Invoke(this, SelectedAsset);
        var tempMarker = _selectedMarker;
        _selectedMarker = null;
        SetAssetIconAndVisibility(tempMarker);
        _selectedMarker = e.Marker;
        SetAssetIconAndVisibility(_selectedMarker);
    }

    /// <summary>
    /// Drops the selected marker without redrawing it and forces the next camera idle to redo zones
    /// and cities. The camera then moves to the remembered city pin at zoom 12.15.
    /// </summary>
    private void OnCountrySwitchConfirmed(CountrySwitchConfirmedMessage obj)
    {
        _selectedMarker = null;
        _forceNextZoomUpdate = true;

        // The camera moves only if a city pin was tapped before the switch.
        if (_googleMap == null || _selectedCityMarker == null)
        {
            return;
        }

        var cameraUpdate = CameraUpdateFactory.NewCameraPosition(
            CameraPosition.FromLatLngZoom(_selectedCityMarker.Marker.Position, 12.15f));

        _googleMap.MoveCamera(cameraUpdate);
        _selectedCityMarker = null;
    }

    /// <summary>
    /// Runs on a thread-pool thread. The my-location layer is changed on the main thread.
    /// </summary>
    private async void OnLocationAvailabilityChangedBehaviour(GeoLocationServiceStatusMessage obj)
    {
        try
        {
            if (_googleMap == null)
            {
                return;
            }

            var isLocationAvailable = await _geoLocationServiceAvailability.IsLocationAvailable();

            MainThread.BeginInvokeOnMainThread(() => { _googleMap.MyLocationEnabled = isLocationAvailable; });
        }
        finally
        {
            // The follow-up message is always published, even when the map is missing or the check
            // throws.
            _commonService.Messenger.Publish(new GeoLocationServiceStatusAfterMapControllerMessage(this, obj));
        }
    }

    /// <summary>
    /// The style JSON comes entirely from the map style provider.
    /// </summary>
    private void SetupStyle()
    {
        var mapStyleOptions = new MapStyleOptions(_mapStyleProvider.GetMapStyleJson());

        _googleMap.SetMapStyle(mapStyleOptions);
    }

    /// <summary>
    /// Every location change goes to the location provider. The first fix that arrives with a
    /// nearest asset at a known distance also adjusts the camera once.
    /// </summary>
    private void SetupLocation()
    {
        var firstTime = true;

        _googleMap.MyLocationChange += (sender, e) =>
        {
            // This runs on every fix, before any early return.
            _locationProvider.UpdateLocation(e.Location.Latitude, e.Location.Longitude);

            // With no assets loaded, firstTime stays true and a later fix retries the camera
            // adjustment.
            if (!firstTime || MelriFen.Core.ViewModels.MapViewModel.Instance.Assets == null ||
                MelriFen.Core.ViewModels.MapViewModel.Instance.Assets.Count == 0)
            {
                return;
            }

            try
            {
                var nearestCar = MelriFen.Core.ViewModels.MapViewModel.Instance.Assets?.Values.Where(t => t.MetersTo.HasValue).OrderBy(x => x.MetersTo).FirstOrDefault();
                    
                if (nearestCar == null)
                {
                    return;
                }
            
                // Uses the same 300 m rule as OnAppResume, but moves the camera without animation.
                if (nearestCar.MetersTo <= AdjustCameraToAssetThresholdInMeters)
                {
                    var myPosition = new LatLng(e.Location.Latitude, e.Location.Longitude);
                    var assetPosition = new LatLng(nearestCar.Latitude, nearestCar.Longitude);
                
                    var latLngBuilder = new LatLngBounds.Builder();
                    latLngBuilder.Include(myPosition).Include(assetPosition);
                
                    var bounds = latLngBuilder.Build();
                
                    _googleMap.MoveCamera(CameraUpdateFactory.NewLatLngBounds(bounds, DensityHelper.DpToPx(60, _context)));
                }
                else
                {
                    MoveToMyLocation();
                }

                // Both this path and the catch set the flag, so the camera adjustment happens at
                // most once.
                firstTime = false;
            }
            catch (Exception exception)
            {
                Logger.Error($"Could not zoom to nearest car or setup location update. {exception.Message}");
                firstTime = false;
            }
        };
    }

    /// <summary>
    /// Uses the centre of the visible bounds. Only three country codes map to a CountryName, and
    /// any other gives null.
    /// </summary>
    private CountryName? GetCurrentVisibleCountry()
    {
        if (_googleMap == null)
        {
            return null;
        }

        var mapCenterPoint = _googleMap.Projection.VisibleRegion.LatLngBounds.Center;
        // LocationHelper resolves the country code from the centre coordinates.
        return LocationHelper.GetLocationCountry(mapCenterPoint.Latitude, mapCenterPoint.Longitude) switch
        {
            CountryCode.LT => CountryName.Lithuania,
            CountryCode.LV => CountryName.Latvia,
            CountryCode.EE => CountryName.Estonia,
            _ => null
        };
    }

    /// <summary>
    /// Without geometry, only the destination marker is placed, at the trip destination. With
    /// geometry, the last coordinate becomes the destination and a solid 5 dp line is drawn.
    /// </summary>
    private void ShowRouteToDestination(NavigateOnFootRouteDto navigateRouteByCarDto)
    {
        if (navigateRouteByCarDto == null)
        {
            return;
        }

        // Route geometry can be missing while a trip destination still exists, so the marker is
        // still placed in that case.
        if (navigateRouteByCarDto.Geometry == null)
        {
            if (MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination?.GeoPoint == null)
            {
                return;
            }

            if (_priceEstimationDestinationIconMarker == null)
            {
                _priceEstimationDestinationIconMarker = _detailedIconHelper.AddPriceEstimationDestinationMarker(_googleMap,
                    MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination.GeoPoint.Latitude,
                    MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination.GeoPoint.Longitude);
            }

            return;
        }

        // Coordinates are longitude first, so index 1 is the latitude.
        var destination = navigateRouteByCarDto.Geometry.Coordinates.LastOrDefault();

        if (destination == null)
        {
            return;
        }

        if (_priceEstimationDestinationIconMarker == null)
        {
            _priceEstimationDestinationIconMarker =
                _detailedIconHelper.AddPriceEstimationDestinationMarker(_googleMap, destination[1], destination[0]);
        }

        // Unlike the walking route, this line has no dash pattern.
        var polylineOptions = new PolylineOptions();

        foreach (var coordinates in navigateRouteByCarDto.Geometry.Coordinates)
        {
            polylineOptions.Add(new LatLng(coordinates[1], coordinates[0]));
        }

        polylineOptions.InvokeColor((int)Color.ParseColor(MainView.Instance.Resources.GetString(Resource.Color.secondaryBackgroundColor)));
        polylineOptions.InvokeWidth(DensityHelper.DpToPx(5, MainView.Instance));

        _routeByCarPolyline = _googleMap.AddPolyline(polylineOptions);
    }

    /// <summary>
    /// The handler is an async lambda on the shared view model. Walking-route changes first remove
    /// the old line, then fetch an icon, then draw on the main thread.
    /// </summary>
    private void ListenForMapViewModelChanges()
    {
        MelriFen.Core.ViewModels.MapViewModel.Instance.PropertyChanged += async (sender, e) =>
        {
            // The old route and destination marker are removed before the check, so a null route
            // just clears the map.
            if (e.PropertyName == nameof(MelriFen.Core.ViewModels.MapViewModel.Instance.OnFootNavigationRoute))
            {
                RemoveRoutePolyline();

                if (MelriFen.Core.ViewModels.MapViewModel.Instance.OnFootNavigationRoute != null && _selectedMarker != null && _selectedAsset != null)
                {
                    // This await runs off the main thread, and the selection can change before the
                    // posted block runs.
                    var iconConfig = await _detailedIconHelper.GetSelectedLargeMarkerIcon(_selectedAsset, MelriFen.Core.ViewModels.MapViewModel.Instance.OnFootNavigationRoute);

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // Checks the selection again after the await and skips drawing if it was
                        // cleared meanwhile.
                        if (_selectedMarker == null || _selectedAsset == null)
                        {
                            return;
                        }

                        ShowRouteToSelectedAsset(MelriFen.Core.ViewModels.MapViewModel.Instance.OnFootNavigationRoute);

                        if (iconConfig == null)
                        {
                            return;
                        }

                        _selectedMarker.SetIcon(BitmapDescriptorFactory.FromBitmap(iconConfig.Icon));
                        _selectedMarker.SetAnchor(iconConfig.AnchorPoint.Item1, iconConfig.AnchorPoint.Item2);
                    });
                }
            }
            else if (e.PropertyName == nameof(MelriFen.Core.ViewModels.MapViewModel.Instance.NavigationRouteByCar))
            {
                // Removing before drawing keeps at most one car route and one destination marker
                // on the map.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    RemoveRouteByCarPolyline();
                    ShowRouteToDestination(MelriFen.Core.ViewModels.MapViewModel.Instance.NavigationRouteByCar);
                });
            }
            else if (e.PropertyName == nameof(MelriFen.Core.ViewModels.MapViewModel.Instance.TripDestination))
            {
                // A changed trip destination can hide or show city pins, and showing them clears
                // the asset selection.
                foreach (var city in _cities)
                {
                    SetCityIconAndVisibility(city.Value);
                }
            }
        };
    }

    /// <summary>
    /// Does not post to the main thread itself; its only caller runs it inside a main-thread post.
    /// </summary>
    private void RemoveRouteByCarPolyline()
    {
        _detailedIconHelper.RemovePriceEstimationDestinationMarker(_priceEstimationDestinationIconMarker);
        _priceEstimationDestinationIconMarker = null;

        if (_routeByCarPolyline == null)
        {
            return;
        }

        _routeByCarPolyline.Remove();
        _routeByCarPolyline = null;
    }

    /// <summary>
    /// Straight-line distance in raw degrees, with no scaling by latitude, so it is only a
    /// comparison value. Example: (0,0) and (0.03,0.04) give 0.05.
    /// </summary>
    private double CalculateApproximateDistance(double lat1, double lon1, double lat2, double lon2)
    {
        double latDiff = Math.Abs(lat2 - lat1);
        double lonDiff = Math.Abs(lon2 - lon1);
        return Math.Sqrt(latDiff * latDiff + lonDiff * lonDiff);
    }
}
