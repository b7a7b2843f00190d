// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.GoogleMap, its listeners as
// .NET events, ICancelableCallback and IInfoWindowAdapter). Nothing is drawn: the map keeps its markers, shapes,
// camera, padding, zoom limits and settings, so the device can list them. A camera change takes effect at once;
// the move-started and idle events (and an animation's OnFinish) follow on the main thread's loop. With
// MyLocationEnabled, the user's position is the setting MELRIFEN_DEVICE_LOCATION ("lat,lon"), reported through
// MyLocationChange; unset, there is no fix. The device taps with PerformMarkerClick / PerformMapClick, moves
// the camera as the user's fingers do with PerformCameraGesture and moves the phone with SetDeviceLocation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Views;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
	public sealed partial class GoogleMap : Java.Lang.Object
	{
		/// <summary>The environment variable holding the device's position as "latitude,longitude".</summary>
		public const string DeviceLocationVariable = "MELRIFEN_DEVICE_LOCATION";

		internal const float MinZoom = 2f;
		internal const float MaxZoom = 21f;

		// OnCameraMoveStartedListener.REASON_GESTURE: the user moved the map; REASON_DEVELOPER_ANIMATION: the app's code did.
		const int ReasonGesture = 1;
		const int ReasonDeveloperAnimation = 3;

		// The maps made, each told when the phone moves.
		static readonly List<WeakReference<GoogleMap>> maps = new List<WeakReference<GoogleMap>> ();

		readonly object gate = new object ();
		readonly List<Java.Lang.Object> shapes = new List<Java.Lang.Object> ();
		int nextMarkerId, nextPolygonId, nextPolylineId, nextCircleId;
		CameraPosition cameraPosition = new CameraPosition (new LatLng (0, 0), MinZoom, 0, 0);
		float minZoomPreference = float.MinValue, maxZoomPreference = float.MaxValue;
		bool myLocationEnabled, locationReportPending;
		IInfoWindowAdapter infoWindowAdapter;

		internal GoogleMap (MapView view)
		{
			View = view;
			lock (maps) {
				maps.RemoveAll (m => !m.TryGetTarget (out _));
				maps.Add (new WeakReference<GoogleMap> (this));
			}
		}

		/// <summary>The view showing the map (its size is the camera's viewport).</summary>
		internal MapView View { get; }

		public UiSettings UiSettings { get; } = new UiSettings ();

		public CameraPosition CameraPosition => cameraPosition;

		public Projection Projection => new Projection (this, cameraPosition);

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		/// <summary>The style last given with SetMapStyle.</summary>
		public MapStyleOptions MapStyle { get; private set; }

		/// <summary>The user's last position reported while MyLocationEnabled was on.</summary>
		public Locations.Location MyLocation { get; private set; }

		// ---- what the map holds, for the device ----

		public IReadOnlyList<Marker> Markers => Shapes<Marker> ();
		public IReadOnlyList<Polygon> Polygons => Shapes<Polygon> ();
		public IReadOnlyList<Polyline> Polylines => Shapes<Polyline> ();
		public IReadOnlyList<Circle> Circles => Shapes<Circle> ();

		/// <summary>The marker whose info window is open, or null.</summary>
		public Marker InfoWindowMarker { get; private set; }

		/// <summary>The open info window's view from the adapter (null: the default window with the marker's title and snippet).</summary>
		public View InfoWindow { get; private set; }

		IReadOnlyList<T> Shapes<T> () where T : Java.Lang.Object
		{
			lock (gate)
				return shapes.OfType<T> ().ToArray ();
		}

		// ---- adding and removing ----

		public Marker AddMarker (MarkerOptions options)
		{
			lock (gate) {
				var marker = new Marker (this, "m" + nextMarkerId++, options);
				shapes.Add (marker);
				return marker;
			}
		}

		public Polygon AddPolygon (PolygonOptions options)
		{
			lock (gate) {
				var polygon = new Polygon (this, "pg" + nextPolygonId++, options);
				shapes.Add (polygon);
				return polygon;
			}
		}

		public Polyline AddPolyline (PolylineOptions options)
		{
			lock (gate) {
				var polyline = new Polyline (this, "pl" + nextPolylineId++, options);
				shapes.Add (polyline);
				return polyline;
			}
		}

		public Circle AddCircle (CircleOptions options)
		{
			lock (gate) {
				var circle = new Circle (this, "ci" + nextCircleId++, options);
				shapes.Add (circle);
				return circle;
			}
		}

		internal void RemoveShape (Java.Lang.Object shape)
		{
			lock (gate)
				shapes.Remove (shape);
			if (ReferenceEquals (shape, InfoWindowMarker))
				ShowInfoWindow (null);
		}

		// ---- settings ----

		public void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public bool SetMapStyle (MapStyleOptions style)
		{
			MapStyle = style;
			return true;
		}

		public void SetInfoWindowAdapter (IInfoWindowAdapter adapter) => infoWindowAdapter = adapter;

		public void SetMinZoomPreference (float minZoomPreference)
		{
			this.minZoomPreference = minZoomPreference;
			if (maxZoomPreference < minZoomPreference)
				maxZoomPreference = minZoomPreference;
		}

		public void SetMaxZoomPreference (float maxZoomPreference)
		{
			this.maxZoomPreference = maxZoomPreference;
			if (minZoomPreference > maxZoomPreference)
				minZoomPreference = maxZoomPreference;
		}

		internal float MinZoomLevel => Math.Max (MinZoom, Math.Min (minZoomPreference, MaxZoom));
		internal float MaxZoomLevel => Math.Min (MaxZoom, Math.Max (maxZoomPreference, MinZoomLevel));

		// ---- camera ----

		public void MoveCamera (CameraUpdate update) => ChangeCamera (update, null);

		public void AnimateCamera (CameraUpdate update) => ChangeCamera (update, null);

		public void AnimateCamera (CameraUpdate update, ICancelableCallback callback) => ChangeCamera (update, callback);

		public void AnimateCamera (CameraUpdate update, int durationMs, ICancelableCallback callback) => ChangeCamera (update, callback);

		void ChangeCamera (CameraUpdate update, ICancelableCallback callback)
		{
			if (update == null)
				throw new Java.Lang.NullPointerException ("CameraUpdate must not be null");
			var position = update.Resolve (this);
			var zoom = Math.Max (MinZoomLevel, Math.Min (MaxZoomLevel, position.Zoom));
			cameraPosition = new CameraPosition (position.Target, zoom, position.Tilt, position.Bearing);
			DeviceHost.RunOnMainThread (() => {
				CameraMoveStarted?.Invoke (this, new CameraMoveStartedEventArgs (ReasonDeveloperAnimation));
				callback?.OnFinish ();
				CameraIdle?.Invoke (this, EventArgs.Empty);
			});
		}

		/// <summary>The user's fingers drag and pinch the map until the camera looks at target at zoom (held within the
		/// zoom limits): CameraMoveStarted (a gesture), then CameraIdle.</summary>
		public void PerformCameraGesture (LatLng target, float zoom)
		{
			zoom = Math.Max (MinZoomLevel, Math.Min (MaxZoomLevel, zoom));
			cameraPosition = new CameraPosition (target, zoom, cameraPosition.Tilt, cameraPosition.Bearing);
			CameraMoveStarted?.Invoke (this, new CameraMoveStartedEventArgs (ReasonGesture));
			CameraIdle?.Invoke (this, EventArgs.Empty);
		}

		// ---- the user's location ----

		public bool MyLocationEnabled {
			get => myLocationEnabled;
			set {
				myLocationEnabled = value;
				if (value)
					ReportMyLocationSoon ();
			}
		}

		EventHandler<MyLocationChangeEventArgs> myLocationChange;

		public event EventHandler<MyLocationChangeEventArgs> MyLocationChange {
			add {
				myLocationChange += value;
				if (myLocationEnabled)
					ReportMyLocationSoon ();
			}
			remove => myLocationChange -= value;
		}

		void ReportMyLocationSoon ()
		{
			lock (gate) {
				if (locationReportPending)
					return;
				locationReportPending = true;
			}
			DeviceHost.RunOnMainThread (() => {
				lock (gate)
					locationReportPending = false;
				ReportMyLocation ();
			});
		}

		/// <summary>Reports the device's position (MELRIFEN_DEVICE_LOCATION) to MyLocationChange when my-location is on
		/// and a position is set; the device may call it again after changing the setting.</summary>
		public void ReportMyLocation ()
		{
			if (!myLocationEnabled || DeviceLocation () is not Locations.Location location)
				return;
			MyLocation = location;
			myLocationChange?.Invoke (this, new MyLocationChangeEventArgs (location));
		}

		/// <summary>The phone moves: its position (the setting) becomes latitude,longitude and each map with my-location on
		/// reports it to MyLocationChange.</summary>
		public static void SetDeviceLocation (double latitude, double longitude)
		{
			Environment.SetEnvironmentVariable (DeviceLocationVariable, FormattableString.Invariant ($"{latitude},{longitude}"));
			GoogleMap [] alive;
			lock (maps)
				alive = maps.Select (m => m.TryGetTarget (out var map) ? map : null).Where (m => m != null).ToArray ();
			foreach (var map in alive)
				map.ReportMyLocation ();
		}

		static Locations.Location DeviceLocation ()
		{
			var parts = Environment.GetEnvironmentVariable (DeviceLocationVariable)?.Split (',');
			if (parts == null || parts.Length != 2
				|| !double.TryParse (parts [0].Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
				|| !double.TryParse (parts [1].Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
				return null;
			return new Locations.Location ("gps") { Latitude = latitude, Longitude = longitude };
		}

		// ---- taps, driven by the device ----

		/// <summary>A tap on a marker: MarkerClick first; unless a handler sets Handled (the default), the camera
		/// moves to the marker and its info window opens when it has a title. Returns whether the tap was handled.</summary>
		public bool PerformMarkerClick (Marker marker)
		{
			var handler = MarkerClick;
			var args = new MarkerClickEventArgs (handler != null, marker);
			handler?.Invoke (this, args);
			if (!args.Handled) {
				AnimateCamera (CameraUpdateFactory.NewCameraPosition (new CameraPosition (marker.Position, cameraPosition.Zoom, cameraPosition.Tilt, cameraPosition.Bearing)));
				if (!string.IsNullOrEmpty (marker.Title))
					marker.ShowInfoWindow ();
			}
			return args.Handled;
		}

		/// <summary>A tap on the map away from markers: an open info window closes, then MapClick.</summary>
		public void PerformMapClick (LatLng point)
		{
			ShowInfoWindow (null);
			MapClick?.Invoke (this, new MapClickEventArgs (point));
		}

		internal void ShowInfoWindow (Marker marker)
		{
			InfoWindowMarker = marker;
			InfoWindow = marker == null ? null : infoWindowAdapter?.GetInfoWindow (marker) ?? infoWindowAdapter?.GetInfoContents (marker);
		}

		// ---- listeners ----

		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public event EventHandler<MapClickEventArgs> MapClick;

		public event EventHandler<CameraMoveStartedEventArgs> CameraMoveStarted;

		public event EventHandler CameraIdle;

		public partial class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs (bool handled, Marker marker)
			{
				Handled = handled;
				Marker = marker;
			}

			public bool Handled { get; set; }

			public Marker Marker { get; }
		}

		public partial class MapClickEventArgs : EventArgs
		{
			public MapClickEventArgs (LatLng point)
			{
				Point = point;
			}

			public LatLng Point { get; }
		}

		public partial class CameraMoveStartedEventArgs : EventArgs
		{
			public CameraMoveStartedEventArgs (int reason)
			{
				Reason = reason;
			}

			public int Reason { get; }
		}

		public partial class MyLocationChangeEventArgs : EventArgs
		{
			public MyLocationChangeEventArgs (Locations.Location location)
			{
				Location = location;
			}

			public Locations.Location Location { get; }
		}

		[Register ("com/google/android/gms/maps/GoogleMap$CancelableCallback", "", "Android.Gms.Maps.GoogleMap/ICancelableCallbackInvoker")]
		public partial interface ICancelableCallback : IJavaObject, Java.Interop.IJavaPeerable
		{
			void OnCancel ();

			void OnFinish ();
		}

		[Register ("com/google/android/gms/maps/GoogleMap$InfoWindowAdapter", "", "Android.Gms.Maps.GoogleMap/IInfoWindowAdapterInvoker")]
		public partial interface IInfoWindowAdapter : IJavaObject, Java.Interop.IJavaPeerable
		{
			View GetInfoContents (Marker marker);

			View GetInfoWindow (Marker marker);
		}
	}
}
