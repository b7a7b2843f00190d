// Stand-in for the GeoLibrary package: the base of its geometry model and the GeoJSON entry point.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using GeoLibrary.Helpers;

namespace GeoLibrary.Model
{
    public abstract class Geometry
    {
        /// <summary>
        /// Reads a GeoJSON geometry object (RFC 7946): Point, LineString, Polygon or MultiPolygon.
        /// Member names and type names are matched without regard to case.
        /// </summary>
        public static Geometry FromGeoJson(string geoJson)
        {
            if (geoJson == null) throw new ArgumentNullException(nameof(geoJson));
            using var document = JsonDocument.Parse(geoJson);
            return Read(document.RootElement);
        }

        /// <summary>
        /// True when the two geometries share at least one point (a point on a boundary counts).
        /// </summary>
        public bool IsIntersects(Geometry other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            if (other is Point point) return IntersectsPoint(point);
            if (this is Point self) return other.IntersectsPoint(self);
            throw new NotSupportedException($"Intersection of {GetType().Name} with {other.GetType().Name} is not supported");
        }

        internal abstract bool IntersectsPoint(Point point);

        private static Geometry Read(JsonElement element)
        {
            var type = Member(element, "type").GetString();
            var coordinates = Member(element, "coordinates");
            switch (type?.ToLowerInvariant())
            {
                case "point":
                    return ReadPoint(coordinates);
                case "linestring":
                    return ReadLineString(coordinates);
                case "polygon":
                    return ReadPolygon(coordinates);
                case "multipolygon":
                    return new MultiPolygon(coordinates.EnumerateArray().Select(ReadPolygon).ToList());
                default:
                    throw new FormatException($"Unsupported GeoJSON geometry type '{type}'");
            }
        }

        private static JsonElement Member(JsonElement element, string name)
        {
            if (element.ValueKind == JsonValueKind.Object)
            {
                foreach (var property in element.EnumerateObject())
                {
                    if (string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return property.Value;
                    }
                }
            }
            throw new FormatException($"GeoJSON geometry has no '{name}' member");
        }

        private static Point ReadPoint(JsonElement position)
        {
            var values = position.EnumerateArray().Select(v => v.GetDouble()).ToArray();
            if (values.Length < 2) throw new FormatException("A GeoJSON position needs longitude and latitude");
            return new Point(values[0], values[1]);
        }

        private static LineString ReadLineString(JsonElement positions)
        {
            return new LineString(positions.EnumerateArray().Select(ReadPoint).ToList());
        }

        private static Polygon ReadPolygon(JsonElement rings)
        {
            return new Polygon(rings.EnumerateArray().Select(ReadLineString).ToList());
        }
    }

    public class Point : Geometry
    {
        public Point(double longitude, double latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public double Longitude { get; }

        public double Latitude { get; }

        internal override bool IntersectsPoint(Point point)
        {
            return Longitude == point.Longitude && Latitude == point.Latitude;
        }
    }

    public class LineString : Geometry
    {
        public LineString(List<Point> coordinates)
        {
            Coordinates = coordinates ?? new List<Point>();
        }

        public List<Point> Coordinates { get; }

        internal override bool IntersectsPoint(Point point)
        {
            if (Coordinates.Count == 1) return Coordinates[0].IntersectsPoint(point);
            for (var i = 1; i < Coordinates.Count; i++)
            {
                if (PlanarHelper.IsOnSegment(Coordinates[i - 1], Coordinates[i], point)) return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The first ring is the outer boundary, any further rings are holes.
    /// </summary>
    public class Polygon : Geometry
    {
        public Polygon(List<LineString> lineStrings)
        {
            LineStrings = lineStrings ?? new List<LineString>();
        }

        public List<LineString> LineStrings { get; }

        internal override bool IntersectsPoint(Point point)
        {
            if (LineStrings.Count == 0) return false;
            if (LineStrings.Any(ring => ring.IntersectsPoint(point))) return true;
            return PlanarHelper.IsInsideRing(LineStrings[0].Coordinates, point)
                && !LineStrings.Skip(1).Any(hole => PlanarHelper.IsInsideRing(hole.Coordinates, point));
        }
    }

    public class MultiPolygon : Geometry
    {
        public MultiPolygon(List<Polygon> geometries)
        {
            Geometries = geometries ?? new List<Polygon>();
        }

        public List<Polygon> Geometries { get; }

        internal override bool IntersectsPoint(Point point)
        {
            return Geometries.Any(polygon => polygon.IntersectsPoint(point));
        }
    }
}
