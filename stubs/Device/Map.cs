// Stands in for the phone: the map on its screen and the user's fingers on it. Lists what a map holds (its camera,
// the user's position, markers with their icons, and shapes) under the map's view; finds a marker by its id (m0, m1 …)
// or title; the map on screen, whose camera a drag and pinch moves.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;

namespace MelriFen.Device
{
    public static class Map
    {
        /// <summary>A line for what the map holds: the camera, the user's position, each marker and shape.</summary>
        public static IEnumerable<string> Describe(MapView view)
        {
            var map = view.Map;
            if (map == null)
                yield break;
            yield return CameraLine(map);
            if (map.MyLocationEnabled && map.MyLocation != null)
                yield return "my location " + Point(map.MyLocation.Latitude, map.MyLocation.Longitude);
            foreach (var marker in map.Markers)
                yield return Line(marker);
            foreach (var polygon in map.Polygons)
                yield return $"polygon {polygon.Id}{Tag(polygon.Tag)} {polygon.Points?.Count ?? 0} points{Hidden(polygon.Visible)}";
            foreach (var polyline in map.Polylines)
                yield return $"polyline {polyline.Id}{Tag(polyline.Tag)} {polyline.Points?.Count ?? 0} points{Hidden(polyline.Visible)}";
            foreach (var circle in map.Circles)
                yield return $"circle {circle.Id}{Tag(circle.Tag)} at {Point(circle.Center)} radius "
                             + circle.Radius.ToString("0.#", CultureInfo.InvariantCulture) + " m" + Hidden(circle.Visible);
        }

        public static string CameraLine(GoogleMap map) =>
            $"camera {Point(map.CameraPosition.Target)} zoom {map.CameraPosition.Zoom.ToString("0.##", CultureInfo.InvariantCulture)}";

        public static string Line(Marker marker) =>
            $"marker {marker.Id}{(string.IsNullOrEmpty(marker.Title) ? "" : $" \"{marker.Title}\"")}{Tag(marker.Tag)} at {Point(marker.Position)}"
            + (marker.Icon == null ? "" : " icon " + marker.Icon)
            + (marker.IsInfoWindowShown ? " info window open" : "") + Hidden(marker.Visible);

        /// <summary>The maps shown in the windows (top first).</summary>
        public static IEnumerable<GoogleMap> Shown(IEnumerable<View> roots) =>
            roots.Where(r => r != null).SelectMany(Screen.All).OfType<MapView>().Where(Screen.OnScreen).Select(v => v.Map).Where(m => m != null);

        /// <summary>A marker shown on a map on screen, named by its id or its title.</summary>
        public static (GoogleMap Map, Marker Marker) FindMarker(IEnumerable<View> roots, string name)
        {
            foreach (var map in Shown(roots))
            {
                var marker = map.Markers.Where(m => m.Visible).FirstOrDefault(m => m.Id == name)
                             ?? map.Markers.Where(m => m.Visible).FirstOrDefault(m => string.Equals(m.Title, name, StringComparison.OrdinalIgnoreCase));
                if (marker != null)
                    return (map, marker);
            }
            return (null, null);
        }

        // A tag the app set: what it says of itself, else its type.
        private static string Tag(Java.Lang.Object tag)
        {
            if (tag == null)
                return "";
            var type = tag.GetType();
            var said = type.GetMethod(nameof(ToString), Type.EmptyTypes)?.DeclaringType != typeof(Java.Lang.Object);
            return " (" + (said ? tag.ToString() : TypeName(type)) + ")";
        }

        private static string TypeName(Type type) => !type.IsGenericType
            ? type.Name
            : type.Name.Substring(0, type.Name.IndexOf('`')) + "<" + string.Join(", ", type.GetGenericArguments().Select(TypeName)) + ">";

        private static string Hidden(bool visible) => visible ? "" : " hidden";

        private static string Point(LatLng point) => point == null ? "-" : Point(point.Latitude, point.Longitude);

        private static string Point(double latitude, double longitude) =>
            latitude.ToString("0.#####", CultureInfo.InvariantCulture) + "," + longitude.ToString("0.#####", CultureInfo.InvariantCulture);
    }
}
