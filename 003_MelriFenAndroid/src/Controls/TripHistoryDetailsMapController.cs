/*
 * Drives a GoogleMap that shows one completed trip. SetMapInstance must run first: it stores the
 * map and context, turns off built-in controls, sets padding and an initial camera, loads the
 * start and finish icons and applies the style JSON from IMapStyleProvider. Each assignment to
 * LastCompletedReservation then redraws the start and end markers on the main thread and moves the
 * camera. With both points, the camera fits their bounds. With only a start, it zooms on that
 * point. Otherwise it falls back to the location provider's default position.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using MelriFen.Android.Utils;
using MelriFen.Api.Dto;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.MapStyle;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;

namespace MelriFen.Android.Controls;

public class TripHistoryDetailsMapController : ITripHistoryDetailsMapController
{
    private const float HorizontalPadding = 10;
    private const float SideMargins = 40;
    private const float BottomPadding = 46;
    private const float CameraHeight = 130;
    private const float DefaultZoomLevel = 16;

    private GoogleMap _googleMap;
    private Context _context;

    private Marker _startPoint;
    private Marker _endPoint;
    
    private BitmapDescriptor _iconTripStart;
    private BitmapDescriptor _iconTripFinish;

    private ReservationHistoryDto _lastCompletedReservation;

    public TripHistoryDetailsMapController()
    {
    }

    public ReservationHistoryDto LastCompletedReservation
    {
        get => _lastCompletedReservation;
        set
        {
            _lastCompletedReservation = value;
            SetupLocation();
        }
    }
    
    public void SetMapInstance(GoogleMap googleMap, Context context)
    {
        // Fixed coordinates shown at zoom 16 before any reservation has been assigned.
        var standardLocation = new LatLng(57.14983685, 24.13876534);

        _googleMap = googleMap;
        _context = context;

        _googleMap.UiSettings.MapToolbarEnabled = false;
        _googleMap.UiSettings.ZoomControlsEnabled = false;
        _googleMap.UiSettings.MyLocationButtonEnabled = false;
        _googleMap.UiSettings.CompassEnabled = false;
        _googleMap.MyLocationEnabled = false;
        // Padding is 10 dp on the left and right, 46 dp at the bottom and 0 at the top, which
        // shifts the map's visual centre and the bounds fitting.
        _googleMap.SetPadding(DensityHelper.DpToPx(HorizontalPadding, _context), 0, DensityHelper.DpToPx(HorizontalPadding, _context), DensityHelper.DpToPx(BottomPadding, _context));
        var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(standardLocation, DefaultZoomLevel);

        _googleMap.MoveCamera(cameraUpdate);
        _iconTripStart = BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_marker_trip_start);
        _iconTripFinish = BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_marker_trip_finish);
        SetupStyle();
    }

    private void SetupStyle()
    {
        // Resolves the style provider from the MvvmCross container on each call, so it must be
        // registered before SetMapInstance runs.
        var style =
            new MapStyleOptions(Mvx.IoCProvider.Resolve<IMapStyleProvider>().GetMapStyleJson());
        _googleMap.SetMapStyle(style);
    }

    private void SetupLocation()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Removes the previous trip's markers so repeated assignments do not pile up markers.
            _startPoint?.Remove();
            _endPoint?.Remove();
            if (LastCompletedReservation != null)
            {
                LatLng startLocationLatLng = null;
                LatLng endLocationLatLng = null;
                if (LastCompletedReservation.LatitudeTo != null)
                {
                    // A coordinate counts only when it is non-null and its absolute value exceeds
                    // 1e-7, so a stored 0 is treated as missing and no marker is added for that
                    // end.
                    if (Math.Abs((double)LastCompletedReservation.LatitudeTo!.Value) > 0.0000001)
                    {
                        if (LastCompletedReservation.LongitudeTo != null)
                        {
                            if (Math.Abs((double)LastCompletedReservation.LongitudeTo!.Value) > 0.0000001)
                            {
                                endLocationLatLng = new LatLng(LastCompletedReservation.LatitudeTo!.Value,
                                LastCompletedReservation.LongitudeTo!.Value);

                                _endPoint = _googleMap.AddMarker(new MarkerOptions().SetPosition(endLocationLatLng));
                                _endPoint.SetIcon(_iconTripFinish);
                                _endPoint.Visible = true;
                            }
                        }
                    }
                }

                if (LastCompletedReservation.LatitudeFrom != null)
                {
                    if (Math.Abs((double)LastCompletedReservation.LatitudeFrom!.Value) > 0.0000001)
                    {
                        if (LastCompletedReservation.LongitudeFrom != null)
                        {
                            if (Math.Abs((double)LastCompletedReservation.LongitudeFrom!.Value) > 0.0000001)
                            {
                                startLocationLatLng = new LatLng(LastCompletedReservation.LatitudeFrom!.Value,
                                    LastCompletedReservation.LongitudeFrom!.Value);
                                
                                _startPoint = _googleMap.AddMarker(new MarkerOptions().SetPosition(startLocationLatLng));
                                _startPoint.SetIcon(_iconTripStart);
                                _startPoint.Visible = true;
                            }
                        }
                    }
                }

                var width = _context.Resources.DisplayMetrics.WidthPixels;
                var locationProvider = MvvmCross.Mvx.IoCProvider.Resolve<ILocationProvider>();
                // Default camera at zoom 6 on the provider's position. It is used when no start
                // point exists, even if an end marker was drawn.
                var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(
                    new LatLng((double)locationProvider.DefaultLatPosition,
                        (double)locationProvider.DefaultLonPosition), 6f);
                if (startLocationLatLng != null && endLocationLatLng != null)
                {
                    var builder = new LatLngBounds.Builder();
                    builder
                        .Include(startLocationLatLng)
                        .Include(endLocationLatLng);
                    // The bounds are fitted into a box narrower than the screen by 40 dp and 130
                    // dp high. For example, a 1080 px wide screen at density 2.75 gives 1080 - 110
                    // = 970 px by about 358 px, with no extra padding.
                    cameraUpdate = CameraUpdateFactory.NewLatLngBounds(builder.Build(), width - DensityHelper.DpToPx(SideMargins, _context), DensityHelper.DpToPx(CameraHeight, _context), 0);
                }
                else if (startLocationLatLng != null)
                {
                    // With only a start point, the camera zooms to 15.8 on it instead of fitting
                    // bounds.
                    cameraUpdate = CameraUpdateFactory.NewLatLngZoom(startLocationLatLng, 15.8f);
                }
                
                _googleMap.MoveCamera(cameraUpdate);
            }
        });
    }
}
