/*
 * Keeps a Google Map in step with the user's current reservation. It places the reserved vehicle's
 * marker and a destination marker, draws a walking route to the vehicle, and shows the zones
 * supplied in CurrentAssetParkingZones as polygons and pins. SetMapInstance must run first: it
 * configures the map, hooks the camera-idle and marker-click events, loads the icon bitmaps and
 * then calls HandleReservation. Setting CurrentReservation drives the rest. A first value centres
 * the map and draws, null tears markers and route down, and a later value refreshes the marker and
 * redraws the route when the status changes or the user has moved far enough. Zones are tracked by
 * id in two dictionaries, so SyncZones only adds or removes what changed.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using MelriFen.Android.Models;
using MelriFen.Android.Utils;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Distance;
using MelriFen.Core.Services.Internal.MapStyle;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using ReservationStatus = MelriFen.Api.Enum.ReservationStatus;
using Color = Android.Graphics.Color;
using Location = Microsoft.Maui.Devices.Sensors.Location;
using Point = GeoLibrary.Model.Point;

namespace MelriFen.Android.Controls;

public class ReservationMapController : IReservationMapController
{
    /// <summary>
    /// Distance in meters the user must move from the position used for the last route request
    /// before a plain reservation update asks for a new route. The test is strictly greater, so 15
    /// m triggers it and 12 m does not.
    /// </summary>
    private const int RecalculateRouteThresholdInMeters = 12;
    private readonly ILocationProvider _locationProvider;
    private readonly ICountryManager _countryManager;
    private readonly IUserService _userService;
    private readonly ICommonService _commonService;
    private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;
    private readonly IDetailedIconHelper _detailedIconHelper;
    private readonly IAssetService _assetService;
    private readonly IMapStyleProvider _mapStyleProvider;
    /// <summary>
    /// Polygons drawn per parking zone id; one zone can yield several map polygons. SyncPolygons
    /// keeps this in step with CurrentAssetParkingZones.
    /// </summary>
    private readonly Dictionary<int, List<ExtendedPolygon>> _zones = new();
    /// <summary>
    /// One pin marker per parking zone id, managed by SyncParkingPins.
    /// </summary>
    private readonly Dictionary<int, Marker> _zonePins = new();
    private Marker? _reservedAssetMarker;
    private Marker? _destinationIconMarker;
    private GoogleMap? _googleMap;
    private ReservationDto? _reservationDto;
    /// <summary>
    /// Set when MoveToMyLocation is asked for before a location is known, so the next
    /// LocationUpdated event repeats the move.
    /// </summary>
    private bool _moveToMyLocationClicked;
    private Context _context = null!;
    /// <summary>
    /// Zoom band last seen; zones are resynced only when the camera settles in a different band.
    /// </summary>
    private ZoomLevelInterval _currentZoomLevelInterval;
    private Polyline? _routePolyline;
    private BitmapDescriptor _parkingIcon = null!;
    private BitmapDescriptor _parkingPrivateIcon = null!;
    private BitmapDescriptor _parkingFeeIcon = null!;
    /// <summary>
    /// Fallback vehicle bitmaps used by GetOldIcon. CreateIcons sets them, so they exist only after
    /// SetMapInstance.
    /// </summary>
    private Bitmap _carIcon = null!;
    private Bitmap _cargoIcon = null!;
    private Bitmap _electricIcon = null!;
    private Bitmap _electricCargoIcon = null!;
    /// <summary>
    /// User position when the last walking route was requested. It stays null until
    /// GetNavigationOnFootRoute runs, and while it is null no move-based route recalculation
    /// happens.
    /// </summary>
    private Location? _myLastLocationBeforeRouteCalculation;

    public ReservationMapController(ILocationProvider locationProvider, ICountryManager countryManager, IUserService userService, ICommonService commonService, IGeoLocationServiceAvailability geoAvailability, IDetailedIconHelper detailedIconHelper, IAssetService assetService, IMapStyleProvider mapStyleProvider)
    {
        _locationProvider = locationProvider;
        _countryManager = countryManager;
        _userService = userService;
        _commonService = commonService;
        _geoLocationServiceAvailability = geoAvailability;
        _detailedIconHelper = detailedIconHelper;
        _assetService = assetService;
        _mapStyleProvider = mapStyleProvider;
    }

    /// <summary>
    /// Bottom map padding applied by SetMapPadding, leaving room for the drawer that covers the
    /// lower part of the map.
    /// </summary>
    public int PaddingOffsetForDrawer { get; set; }
        
    /// <summary>
    /// Zones to draw. SyncZones clears all polygons and pins when this or CurrentReservation is
    /// null.
    /// </summary>
    public List<ParkingZoneDto>? CurrentAssetParkingZones { get; set; }

    /// <summary>
    /// The setter handles three transitions; setting null while already null does nothing.
    /// </summary>
    public ReservationDto? CurrentReservation
    {
        get => _reservationDto;
        set
        {
            if (value != null && _reservationDto == null)
            {
                // First reservation: jump the camera to the vehicle at zoom 15.8, then draw the
                // marker and route.
                _reservationDto = value;
                _googleMap?.MoveCamera(CameraUpdateFactory.NewLatLngZoom(
                    new LatLng(_reservationDto.Latitude, _reservationDto.Longitude), 15.8f));

                HandleReservation();
            }
            else if (value == null && _reservationDto != null)
            {
                // Reservation ended: remove the route and markers. SyncZones then clears the
                // zones, because CurrentReservation is now null.
                _reservationDto = null;
                RemoveRoutePolyline();
                RemoveAssetIcon();
                SyncZones();
            }
            else if (value != null && _reservationDto != null)
            {
                // Compared before overwriting, since the old status is lost after the assignment.
                var needsToRegenerateDirections = value.ReservationStatus != _reservationDto.ReservationStatus;
                _reservationDto = value;
                if (needsToRegenerateDirections)
                {
                    // For every status except InUse, the old route is cleared at once.
                    // HandleReservation then redraws a route only for Reserved, ReservedExtended
                    // and InUse.
                    if (_reservationDto.ReservationStatus != ReservationStatus.InUse)
                    {
                        RemoveRoutePolyline();
                    }
                    HandleReservation();
                }
                // Runs on every update, so the marker follows the vehicle even when the status is
                // unchanged.
                UpdateAssetIconPosition();

                // -1 marks that no route has been requested yet, so no distance check can be made.
                // Otherwise the distance service's HaversineDistanceInMeters is given the
                // coordinates saved before the last route request.
                int oldAndNewLocationDistanceInMeters = _myLastLocationBeforeRouteCalculation == null
                    ? -1
                    : Mvx.IoCProvider.Resolve<IDistanceService>().HaversineDistanceInMeters(
                        _myLastLocationBeforeRouteCalculation.Latitude,
                        _myLastLocationBeforeRouteCalculation.Longitude);

                // Only status-unchanged updates are checked here, since a status change already
                // went through HandleReservation. HandleRoute is not awaited, so the setter
                // returns at once.
                if (!needsToRegenerateDirections && oldAndNewLocationDistanceInMeters != -1 && oldAndNewLocationDistanceInMeters > RecalculateRouteThresholdInMeters)
                {
                    HandleRoute(_reservationDto);
                }
            }
        }
    }

    public async Task SetMapInstance(GoogleMap? googleMap, Context context)
    {
        // Everything here touches the map, so it runs on the main thread, and the returned task
        // completes once setup is done.
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            _googleMap = googleMap;
            _context = context;

            _googleMap.UiSettings.MapToolbarEnabled = false;
            _googleMap.UiSettings.ZoomControlsEnabled = false;
            _googleMap.UiSettings.MyLocationButtonEnabled = false;
            _googleMap.UiSettings.CompassEnabled = false;

            // Camera-idle drives the zoom-band checks and zone sync; marker clicks centre on pins
            // or on the reserved vehicle.
            _googleMap.CameraIdle += CameraIdle;
            _googleMap.MarkerClick += MarkerClick;

            // Waits on the permission check to decide whether the map shows the user's own
            // position.
            _googleMap.MyLocationEnabled = PermissionsHelper.CheckLocationPermission().Result;

            var location = _locationProvider.SavedLocation;
            // Without a saved location, show the provider's default position at the wider zoom 6;
            // otherwise centre on the saved location at 15.8.
            CameraUpdate cu = location == null ? CameraUpdateFactory.NewLatLngZoom(new LatLng(_locationProvider.DefaultLatPosition, _locationProvider.DefaultLonPosition), 6f)
                : CameraUpdateFactory.NewLatLngZoom(new LatLng(location.Latitude, location.Longitude), 15.8f);
            _googleMap.MoveCamera(cu);
            // Records the starting zoom band, so the first CameraIdle only syncs zones if the band
            // has changed.
            _currentZoomLevelInterval = MapZoomLevelHelper.GetZoomLevelInterval(_googleMap.CameraPosition.Zoom);
            _googleMap.SetInfoWindowAdapter(new MapInfoWindowAdapter());
            // Turns the location layer on when the permission named LocationWhenInUse is granted
            // later.
            PermissionsHelper.PermissionGranted += (_, e) =>
            {
                if (e == "LocationWhenInUse")
                {
                    _googleMap.MyLocationEnabled = true;
                }
            };

            // CreateIcons must run before HandleReservation, because the marker fallback in
            // GetOldIcon reads the bitmaps it loads.
            SetupStyle();
            SetupLocation();
            MoveToReservedAssetLocation();
            CreateIcons();
            HandleReservation();
        });
    }
        

    /// <summary>
    /// Turns the map's location layer off while the app sleeps. Errors from the map are logged, not
    /// thrown.
    /// </summary>
    public void OnAppSleep()
    {
        if (_googleMap == null)
        {
            return;
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            try
            {
                _googleMap.MyLocationEnabled = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, nameof(OnAppSleep));
            }
        });
    }

    public void OnAppResume()
    {
        if (_googleMap == null)
        {
            return;
        }

        // Rechecks the permission on resume, since it may have changed while the app was away, and
        // applies the result on the main thread.
        PermissionsHelper.CheckLocationPermission()
            .ContinueWith(t =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        _googleMap.MyLocationEnabled = t.Result;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, nameof(ReservationMapController), nameof(OnAppResume));
                    }
                });
            });
    }

    /// <summary>
    /// Redraws zone polygons and pins; it is called on a zoom band change and when the reservation
    /// ends.
    /// </summary>
    public void SyncZones()
    {
        SyncPolygons();
        SyncParkingPins();
    }

    public void RemoveRoutePolyline()
    {
        // The removal is queued on the main thread ahead of the drawing that HandleRoute posts
        // later, so the old line is gone before a new one is added.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (_routePolyline == null)
            {
                return;
            }

            _routePolyline.Remove();
            _routePolyline = null;
        });
    }

    /// <summary>
    /// Does nothing without a reservation. If no location fix exists yet, it remembers the request,
    /// and the handler from SetupLocation retries on the next update.
    /// </summary>
    public void MoveToMyLocation()
    {
        if (CurrentReservation == null) return;
            
        if (_locationProvider.Location == null)
        {
            _moveToMyLocationClicked = true;
            return;
        }
        CameraUpdate cu = CameraUpdateFactory.NewLatLngZoom(new LatLng(_locationProvider.Location.Latitude,
            _locationProvider.Location.Longitude), 15.8f);
        _googleMap.MoveCamera(cu);
        _moveToMyLocationClicked = false;
    }

    /// <summary>
    /// Does nothing without a reservation; otherwise it queues the drawer padding and zooms to the
    /// vehicle at 15.8.
    /// </summary>
    public void MoveToReservedAssetLocation()
    {
        if (CurrentReservation == null) return;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            SetMapPadding();

            CameraUpdate cu = CameraUpdateFactory.NewLatLngZoom(new LatLng(CurrentReservation.Latitude,
                CurrentReservation.Longitude), 15.8f);
            _googleMap?.MoveCamera(cu);
        });
    }

    public void SetMapPadding()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _googleMap?.SetPadding(0, 0, 0, PaddingOffsetForDrawer);
        });
    }

    private void CameraIdle(object? sender, EventArgs e)
    {
        HandleZoomLevelChange();
    }

    /// <summary>
    /// Parking pins with no title and no snippet are handled here by panning to them at the current
    /// zoom over 500 ms. Pins with text are left unhandled, so the map shows their info window.
    /// Asset item markers are ignored, and any other marker, such as the reserved vehicle,
    /// recentres on the reservation.
    /// </summary>
    private void MarkerClick(object? sender, GoogleMap.MarkerClickEventArgs e)
    {
        if ((e.Marker.Tag as MarkerTag<ParkingZoneDto>)?.Tag != null)
        {
            e.Handled = string.IsNullOrEmpty(e.Marker.Title) && string.IsNullOrEmpty(e.Marker.Snippet);
            if (e.Handled)
            {
                _googleMap.AnimateCamera(
                    CameraUpdateFactory.NewCameraPosition(CameraPosition.FromLatLngZoom(e.Marker.Position,
                        _googleMap.CameraPosition.Zoom)), 500, null);
            }
        }
        else if ((e.Marker.Tag as MarkerTag<AssetItemViewModel>)?.Tag != null)
        {
            // Do nothing.
        }
        else
        {
            MoveToReservedAssetLocation();
        }
    }

    private void SetupStyle()
    {
        var style = new MapStyleOptions(_mapStyleProvider.GetMapStyleJson());
        _googleMap.SetMapStyle(style);
    }


    private void SetupLocation()
    {
        // Acts only after a deferred MoveToMyLocation; the flag is cleared once the move succeeds.
        _locationProvider.LocationUpdated += (_, _) =>
        {
            if (_moveToMyLocationClicked)
                MoveToMyLocation();
        };
    }

    /// <summary>
    /// Builds the icon off the main thread, then adds the marker on the synchronization context
    /// captured by the caller. The destination marker is added only if none exists, at the
    /// reservation's coordinates.
    /// </summary>
    private void AddReservedAssetIcon()
    {
        if (CurrentReservation == null) return;
        Task.Run(async () => await GetMapMarkerIconConfig(CurrentReservation))
            .ContinueWith(task =>
            {
                var markerOptions = new MarkerOptions();
                markerOptions.SetPosition(new LatLng(CurrentReservation.Latitude, CurrentReservation.Longitude));
                markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(task.Result.Icon));

                markerOptions.Anchor(task.Result.AnchorPoint.Item1, task.Result.AnchorPoint.Item2);
                _reservedAssetMarker = _googleMap.AddMarker(markerOptions);
                _reservedAssetMarker.Tag = new MarkerTag<ReservationDto>(CurrentReservation);

                if (_destinationIconMarker == null)
                {
                    _destinationIconMarker =
                        _detailedIconHelper.AddDestinationMarker(_googleMap, _reservationDto.Latitude,
                            _reservationDto.Longitude);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Removes the vehicle and destination markers on the main thread. The destination field is
    /// reset so that the next draw recreates it.
    /// </summary>
    private void RemoveAssetIcon()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            _reservedAssetMarker?.Remove();
            _destinationIconMarker?.Remove();
            _destinationIconMarker = null;
        });
    }

    /// <summary>
    /// Needs both a map and a reservation, so calls made before SetMapInstance or without a
    /// reservation are ignored. Marker work is queued to the main thread, and routes are requested
    /// only for Reserved, ReservedExtended and InUse.
    /// </summary>
    private void HandleReservation()
    {
        if (_googleMap == null || CurrentReservation == null) return;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            RemoveAssetIcon();
            AddReservedAssetIcon();
            MoveToReservedAssetLocation();
        });

        if (CurrentReservation.ReservationStatus == ReservationStatus.Reserved ||
            CurrentReservation.ReservationStatus == ReservationStatus.ReservedExtended ||
            CurrentReservation.ReservationStatus == ReservationStatus.InUse)
        {
            Task.Run(async () => { await HandleRoute(CurrentReservation); });
        }
    }

    /// <summary>
    /// Clears the old line, then asks for a walking route only for logged-in users, with or without
    /// passcode, whose location is available. Guests and users without a fix get no route. The
    /// service's large marker icon, built with the route, replaces the vehicle icon, and both
    /// updates are applied together on the main thread.
    /// </summary>
    private async Task HandleRoute(ReservationDto? currentReservation)
    {
        RemoveRoutePolyline();
        if (currentReservation == null)
        {
            return;
        }

        NavigateOnFootRouteDto? navigationOnFootRoute = null;
        var isGuest = _commonService.AuthorizeService.Status != AuthStatus.LoggedIn &&
                      _commonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode;

        var locationAvailable = await _geoLocationServiceAvailability.IsLocationAvailable()
                                && _locationProvider?.Location != null;

        if (!isGuest && locationAvailable)
        {
            navigationOnFootRoute = await GetNavigationOnFootRoute(currentReservation);
        }

        ServiceDto? selectedService = null;
        MapMarkerIconConfig? selectedMarkerConfig = null;

        // A missing service map or an unknown ServiceId (a null id is looked up as 0) leaves
        // selectedMarkerConfig null, so UpdateDetailedAssetIcon keeps the current icon.
        if (_assetService.Services?.TryGetValue(_reservationDto?.ServiceId ?? 0, out selectedService) ?? false)
        {
            var markerConfig = await _detailedIconHelper.GetSelectedLargeMarkerIcon(selectedService,
                navigationOnFootRoute, true);
            selectedMarkerConfig = markerConfig;
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            UpdateDetailedAssetIcon(selectedMarkerConfig);
            ShowRouteToSelectedAsset(navigationOnFootRoute, isGuest);
        });
    }

    private async Task<NavigateOnFootRouteDto?> GetNavigationOnFootRoute(ReservationDto? currentReservation)
    {
        // Saved before the request so that later reservation updates can measure how far the user
        // has moved since this route was requested.
        _myLastLocationBeforeRouteCalculation = new Location(_locationProvider.Location.Latitude, _locationProvider.Location.Longitude);

        var navigateFootRequestDto = new NavigateOnFootRequestDto
        {
            StartLatitude = _locationProvider.Location.Latitude,
            StartLongitude = _locationProvider.Location.Longitude,
            DestinationLatitude = currentReservation.Latitude,
            DestinationLongitude = currentReservation.Longitude
        };
        var routeResponse = await _userService.GetNavigationOnFootRoute(navigateFootRequestDto);

        // A failed or empty response yields null, and ShowRouteToSelectedAsset then draws nothing.
        if (!routeResponse.Success || routeResponse.Result == null) return null;

        return routeResponse.Result;
    }

    private void UpdateDetailedAssetIcon(MapMarkerIconConfig? mapMarkerIconConfig)
    {
        // Skips when any input is missing or the reservation is Finished.
        if (mapMarkerIconConfig == null || _reservationDto == null || _reservedAssetMarker == null ||
            _reservationDto.ReservationStatus == ReservationStatus.Finished) return;

        _reservedAssetMarker.SetIcon(
            BitmapDescriptorFactory.FromBitmap(mapMarkerIconConfig.Icon));
        _reservedAssetMarker.SetAnchor(mapMarkerIconConfig.AnchorPoint.Item1,
            mapMarkerIconConfig.AnchorPoint.Item2);
    }

    /// <summary>
    /// Adds the destination marker if it is absent, even when no line follows because the route is
    /// too long or the reservation is Finished.
    /// </summary>
    private void ShowRouteToSelectedAsset(NavigateOnFootRouteDto? navigateOnFootRouteDto, bool isGuest)
    {
        if (navigateOnFootRouteDto == null) return;

        if (_destinationIconMarker == null)
        {
            _destinationIconMarker =
                _detailedIconHelper.AddDestinationMarker(_googleMap, _reservationDto.Latitude, _reservationDto.Longitude);
        }

        // Routes longer than the configured maximum walking distance get no line.
        if (navigateOnFootRouteDto.Distance > AppSettingsViewModel.Instance.MaxFootNavigationDistanceMeters)
        {
            return;
        }

        if (_reservationDto.ReservationStatus == ReservationStatus.Finished) return;

        var polylineOptions = new PolylineOptions();

        foreach (var geometryCoordinatePart in navigateOnFootRouteDto.Geometry.Coordinates)
        {
            // Route coordinates come as longitude, latitude pairs, so the indexes are swapped for
            // LatLng.
            polylineOptions.Add(new LatLng(geometryCoordinatePart[1], geometryCoordinatePart[0]));
        }

        polylineOptions.InvokeColor(Color.ParseColor(MainView.Instance.Resources.GetString(Resource.Color.blue)));
        // The base width is 2 dp. The non-guest branch below widens it to 4 dp and adds an
        // alternating pattern of 20 px gaps and 20 px dashes.
        polylineOptions.InvokeWidth(DensityHelper.DpToPx(2f, MainView.Instance));

        if (!isGuest)
        {
            var pattern = new List<PatternItem>
            {
                new Gap(20),
                new Dash(20),
            };

            polylineOptions.InvokeWidth(DensityHelper.DpToPx(4f, MainView.Instance));
            polylineOptions.InvokePattern(pattern);
        }

        _routePolyline = _googleMap.AddPolyline(polylineOptions);
    }

    /// <summary>
    /// Recentres the camera only when the vehicle's position differs from the marker's, then moves
    /// both markers to the reservation's coordinates.
    /// </summary>
    private void UpdateAssetIconPosition()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (_reservedAssetMarker != null && CurrentReservation != null)
            {
                if (_reservedAssetMarker.Position.Latitude != CurrentReservation.Latitude ||
                    _reservedAssetMarker.Position.Longitude != CurrentReservation.Longitude)
                {
                    MoveToReservedAssetLocation();
                }

                _reservedAssetMarker.Position =
                    new LatLng(CurrentReservation.Latitude, CurrentReservation.Longitude);


                if (_destinationIconMarker != null)
                {
                    _destinationIconMarker.Position =
                        new LatLng(CurrentReservation.Latitude, CurrentReservation.Longitude);
                }
            }
        });
    }

    /// <summary>
    /// Loads the fallback vehicle bitmaps and the three parking pin icons from resources. It needs
    /// _context, so it can only run after SetMapInstance stores it.
    /// </summary>
    private void CreateIcons()
    {
        _carIcon = BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.Car);
        _cargoIcon = BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.CarCargo);
        _electricIcon = BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.CarElectric);
        _electricCargoIcon = BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.CarElectricCargo);
        _parkingIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.parking);
        _parkingFeeIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.ParkingAdditionalFee2);
        _parkingPrivateIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.ParkingNo2);
    }

    /// <summary>
    /// Prefers the service's medium marker icon. An unknown service, a missing service map or a
    /// null icon falls back to GetOldIcon.
    /// </summary>
    private async Task<MapMarkerIconConfig> GetMapMarkerIconConfig(ReservationDto reservationDto)
    {
        ServiceDto? selectedService = null;
        // service is null when Services is null, and false when the id is absent.
        var service = _assetService.Services?.TryGetValue(reservationDto?.ServiceId ?? 0, out selectedService);
        if (service == null || service == false)
            return GetOldIcon(reservationDto);
        var smallMarkerIcon = await _detailedIconHelper.GetSelectedMediumMarkerIcon(selectedService);

        return smallMarkerIcon ?? GetOldIcon(reservationDto);
    }

    private MapMarkerIconConfig GetOldIcon(ReservationDto reservationDto)
    {
        // A vertical anchor of 1.2 lies below the bitmap's bottom edge, so the image is drawn
        // slightly above the coordinate.
        var anchorPoint = (0.5f, 1.2f);

        // Chooses by the two flags: cargo only, electric only, both, or neither for the plain car.
        if (reservationDto.IsCargo && !reservationDto.IsElectric)
            return new MapMarkerIconConfig(_cargoIcon, anchorPoint);
        if (reservationDto.IsElectric && !reservationDto.IsCargo)
            return new MapMarkerIconConfig(_electricIcon, anchorPoint);
        if (reservationDto.IsElectric && reservationDto.IsCargo)
            return new MapMarkerIconConfig(_electricCargoIcon, anchorPoint);

        return new MapMarkerIconConfig(_carIcon, anchorPoint);
    }

    /// <summary>
    /// Zone sync runs only when the camera settles in a different zoom band; pans within one band
    /// do nothing here.
    /// </summary>
    private void HandleZoomLevelChange()
    {
        var newZoomLevel = MapZoomLevelHelper.GetZoomLevelInterval(_googleMap.CameraPosition.Zoom);
        if (newZoomLevel == _currentZoomLevelInterval) return;

        _currentZoomLevelInterval = newZoomLevel;
        SyncZones();
    }

    /// <summary>
    /// Diffs zones by id. Drawn ids absent from CurrentAssetParkingZones are removed and new ids
    /// are added. Ids already drawn are left as they are, so a zone whose data changed under the
    /// same id is not redrawn.
    /// </summary>
    private void SyncPolygons()
    {
        try
        {
            if (_googleMap == null)
            {
                return;
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (CurrentAssetParkingZones == null || CurrentReservation == null)
                {
                    ClearPolygons();
                    return;
                }

                // For example, with drawn ids {1,2} and current ids {2,3}, zone 1 is removed and
                // zone 3 is added.
                var unsyncedAssetParkingZones =
                    CurrentAssetParkingZones.Where(a => !_zones.ContainsKey(a.Id)).ToList();

                var lostPolygons = _zones
                    .Where(a => !CurrentAssetParkingZones.Select(c => c.Id).ToList().Contains(a.Key))
                    .ToDictionary(a => a.Key, b => b.Value);

                RemoveLostPolygons(lostPolygons);
                AddNewPolygons(unsyncedAssetParkingZones);
            });
        }
        catch (Exception ex)
        {
            Logger.Trace(ex.Message, nameof(SyncPolygons), nameof(ReservationMapController));
        }
    }

    private void ClearPolygons()
    {
        foreach (var zonePolygon in _zones.Values)
        {
            foreach (var polygonInZone in zonePolygon)
            {
                polygonInZone.Polygon.Remove();
            }
        }

        _zones.Clear();
    }

    private void RemoveLostPolygons(IEnumerable<KeyValuePair<int, List<ExtendedPolygon>>> lostPolygons)
    {
        // Remove lost polygons.
        foreach (var lostPolygon in lostPolygons)
        {
            foreach (var polygon in lostPolygon.Value)
            {
                polygon.Polygon.Remove();
            }

            _zones.Remove(lostPolygon.Key);
        }
    }

    private void AddNewPolygons(IEnumerable<ParkingZoneDto> foundPolygons)
    {
        // Add new polygons.
        foreach (var polygon in foundPolygons)
        {
            // Zones without geometry or with hidden polygons are skipped and not recorded, so
            // every later sync considers them again.
            if (polygon.GeographyPolygons == null || !polygon.PolygonsVisible)
            {
                continue;
            }

            // One zone may produce several polygon options. All of them are grouped under its id,
            // so a removal takes them all.
            var polygonOptionsList = PolygonHelper.CreateMapPolygon(polygon, _context);
            var polygonsWithId = new List<ExtendedPolygon>();

            foreach (var po in polygonOptionsList)
            {
                var mapPolygon = _googleMap.AddPolygon(po);
                mapPolygon.Tag = new PolygonTag<ParkingZoneDto>(polygon);
                polygonsWithId.Add(new ExtendedPolygon(mapPolygon, po, polygon));
            }

            _zones.Add(polygon.Id, polygonsWithId);
        }
    }

    #region Parking pins

    #region ZonePin

    /// <summary>
    /// Pins are filtered by zoom band as well as by their flags. Pins outside the current band are
    /// removed and added again when the band allows them.
    /// </summary>
    private void SyncParkingPins()
    {
        if (CurrentAssetParkingZones == null || CurrentReservation == null)
        {
            ClearParkingPins();
            return;
        }

        var zonesWithPins = CurrentAssetParkingZones.Where(a => a.PinsVisible && a.PinPositions != null && MapZoomLevelHelper.IsZonePinVisible(a, _currentZoomLevelInterval));

        // zonesWithPins is a deferred query, so it is evaluated again here and on the next line.
        var zonePinsWithoutMarkers = zonesWithPins.Where(a => !_zonePins!.ContainsKey(a.Id)).ToList();

        var lostZonePins = _zonePins!.Where(a => !zonesWithPins!.Any(t => t.Id == a.Key)).ToList();

        RemoveLostParkingPins(lostZonePins);
        AddNewParkingPins(zonePinsWithoutMarkers);

        // Sets each remaining pin's visibility for the current zoom band.
        foreach (var zonemarker in _zonePins!.Values)
        {
            var zone = (zonemarker.Tag as MarkerTag<ParkingZoneDto>)?.Tag;
            zonemarker.Visible = MapZoomLevelHelper.IsZonePinVisible(zone, _currentZoomLevelInterval);
        }
    }

    private void ClearParkingPins()
    {
        foreach (var z in _zonePins.Values)
        {
            z.Remove();
        }

        _zonePins.Clear();
    }

    /// <summary>
    /// Each removal is guarded separately, so one failing marker does not stop the rest; a marker
    /// that fails to remove stays in _zonePins.
    /// </summary>
    private void RemoveLostParkingPins(IEnumerable<KeyValuePair<int, Marker>> lostPins)
    {
        foreach (var lostZonePin in lostPins)
        {
            try
            {
                lostZonePin.Value.Remove();
                _zonePins.Remove(lostZonePin.Key);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, nameof(RemoveLostParkingPins));
            }
        }
    }

    private void AddNewParkingPins(IEnumerable<ParkingZoneDto> foundPins)
    {
        foreach (var parkingZone in foundPins)
        {
            try
            {
                var zoneMarker = new MarkerOptions();

                // The cast throws on bad pin data. The catch logs it and skips only this zone,
                // which stays out of _zonePins and is tried again on the next sync.
                var point = (Point)parkingZone.PinPositions;
                zoneMarker.SetPosition(new LatLng(point.Latitude, point.Longitude));
                switch (parkingZone.ZoneType)
                {
                    case ParkingZoneType.ParkingZone:
                        // Paid zones get a title and a fee snippet, so MarkerClick leaves them to
                        // the info window; free zones have no text and pan on click.
                        if (parkingZone.TripStartingPrice > 0 || parkingZone.ParkingPrice > 0)
                        {
                            zoneMarker.SetTitle("ParkingPins.AdditionalFee".GetTranslated());
                            zoneMarker.SetSnippet(GetParkingZoneDescription(parkingZone));
                            zoneMarker.SetIcon(_parkingFeeIcon);
                            break;
                        }

                        zoneMarker.SetIcon(_parkingIcon);
                        break;
                    // No-parking pins carry a title, so clicks on them open an info window too.
                    case ParkingZoneType.NoParkingZone:
                        zoneMarker.SetIcon(_parkingPrivateIcon);
                        zoneMarker.SetTitle("ParkingPins.NoParking".GetTranslated());
                        break;
                    default:
                        zoneMarker.SetIcon(_parkingIcon);
                        break;
                }

                var newZoneMarker = _googleMap.AddMarker(zoneMarker);
                newZoneMarker.Tag = new MarkerTag<ParkingZoneDto>(parkingZone);
                _zonePins.Add(parkingZone.Id, newZoneMarker);
            }
            catch (Exception e)
            {
                Logger.Trace(
                    $"Zone with Id {parkingZone.Id} has PinsVisible true, but has bad pin coordinates or some other problem occured. {e.Message}",
                    nameof(AddNewParkingPins));
            }
        }
    }

    /// <summary>
    /// Builds up to two lines, the start fee and then the parking fee, joined by a newline only
    /// when both are positive; a start fee of 0 and a parking fee of 2 give just the parking fee
    /// line. Each translated format string receives the price and the current country's currency
    /// symbol.
    /// </summary>
    private string GetParkingZoneDescription(ParkingZoneDto zone)
    {
        var currencySymbol = _countryManager.CurrentCountryConfig.CurrencySymbol;
        var text = string.Empty;

        if (zone.TripStartingPrice > 0)
        {
            text += string.Format("ParkingPins.AdditionalFeeStart".GetTranslated(), zone.TripStartingPrice,
                currencySymbol);
        }

        if (zone.TripStartingPrice > 0 && zone.ParkingPrice > 0)
        {
            text += "\n";
        }

        if (zone.ParkingPrice > 0)
        {
            text += string.Format("ParkingPins.AdditionalFeeFinish".GetTranslated(), zone.ParkingPrice,
                currencySymbol);
        }

        return text;
    }

    #endregion

    #endregion
}
