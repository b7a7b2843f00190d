/*
 * Draws the start and end points of the last completed reservation on a Google map and fits the
 * camera around both. SetMapInstance must be called first. It stores the map and context, turns
 * off the map's built-in controls and location layer, moves the camera to a fixed position, loads
 * the two marker icons and applies a style JSON resolved from the MvvmCross container. Each later
 * assignment of LastCompletedReservation redraws the markers on the main thread, replacing the
 * earlier pair.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using MelriFen.Api.Dto;
using MelriFen.Android.Utils;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.MapStyle;
using MvvmCross;
using Xamarin.Essentials;

namespace MelriFen.Android.Controls
{
    public class ReservationCompletedMapController : IReservationCompletedMapController
    {
        /// <summary>
        /// Used only for the initial camera position, before any reservation is shown.
        /// </summary>
        private const float DefaultZoomLevel = 16f;

        private GoogleMap _googleMap;
        private Context _context;

        /// <summary>
        /// The current markers are kept so the next redraw can remove them.
        /// </summary>
        private Marker _startPoint;
        private Marker _endPoint;

        /// <summary>
        /// _iconA marks the start point and _iconB the end point.
        /// </summary>
        private BitmapDescriptor _iconA;
        private BitmapDescriptor _iconB;

        private ReservationHistoryDto _lastCompletedReservation;

        public ReservationCompletedMapController()
        {
        }

        public ReservationHistoryDto LastCompletedReservation
        {
            get => _lastCompletedReservation;
            // Every assignment, including null or the same object, triggers a redraw.
            set
            {
                _lastCompletedReservation = value;
                SetupLocation();
            }
        }

        public void SetMapInstance(GoogleMap googleMap, Context context)
        {
            var latLng = new LatLng(57.14983685, 24.13876534);

            _googleMap = googleMap;
            _context = context;

            _googleMap.UiSettings.MapToolbarEnabled = false;
            _googleMap.UiSettings.ZoomControlsEnabled = false;
            _googleMap.UiSettings.MyLocationButtonEnabled = false;
            _googleMap.UiSettings.CompassEnabled = false;
            _googleMap.MyLocationEnabled = false;

            CameraUpdate camera = CameraUpdateFactory.NewLatLngZoom(latLng, DefaultZoomLevel);
            _googleMap.MoveCamera(camera);

            _iconA = BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_location_activity);
            _iconB = BitmapDescriptorFactory.FromResource(Resource.Drawable.icon_location);

            SetupStyle();
        }

        private void SetupStyle()
        {
            var mapStyleService = Mvx.IoCProvider.Resolve<IMapStyleProvider>();
            var mapStyle = mapStyleService.GetMapStyleJson();

            var mapstyle = new MapStyleOptions(mapStyle);
            _googleMap.SetMapStyle(mapstyle);
        }

        private void SetupLocation()
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Old markers are removed first, so assigning null leaves the map with no markers.
                _startPoint?.Remove();
                _endPoint?.Remove();

                if (LastCompletedReservation != null)
                {
                    // All four coordinates must have values. Value on a null nullable throws
                    // InvalidOperationException inside the main-thread callback.
                    var endPos = new LatLng(LastCompletedReservation.LatitudeTo.Value, LastCompletedReservation.LongitudeTo.Value);

                    var markerOptionsEndPoint = new MarkerOptions();
                    markerOptionsEndPoint.SetPosition(endPos);
                    _endPoint = _googleMap.AddMarker(markerOptionsEndPoint);
                    _endPoint.SetIcon(_iconB);
                    _endPoint.Visible = true;

                    var startPos = new LatLng(LastCompletedReservation.LatitudeFrom.Value, LastCompletedReservation.LongitudeFrom.Value);

                    var markerOptionsStartPoint = new MarkerOptions();
                    markerOptionsStartPoint.SetPosition(startPos);

                    _startPoint = _googleMap.AddMarker(markerOptionsStartPoint);
                    _startPoint.SetIcon(_iconA);
                    _startPoint.Visible = true;

                    var width = _context.Resources.DisplayMetrics.WidthPixels;

                    // The bounds are the smallest box holding both points, so the camera frames
                    // the whole trip.
                    var builder = new LatLngBounds.Builder();
                    builder
                        .Include(startPos)
                        .Include(endPos);

                    // The camera area passed is the screen width minus 40 dp wide and 136 dp tall,
                    // with 40 dp padding inside it. For example, if DpToPx(40) returns 120 on a
                    // 1080-pixel-wide screen, the width passed is 960.
                    var cu = CameraUpdateFactory.NewLatLngBounds(
                        builder.Build(), 
                        width - DensityHelper.DpToPx(40, _context), 
                        DensityHelper.DpToPx(136, _context), 
                        DensityHelper.DpToPx(40, _context));

                    _googleMap.MoveCamera(cu);
                }
            });
        }
    }
}
