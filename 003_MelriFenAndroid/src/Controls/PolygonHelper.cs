/*
 * Turns a parking zone's geography into Google Maps polygon options, one entry per polygon. A
 * MultiPolygon yields one entry for each Polygon member, a single Polygon yields one, and any
 * other or null geography yields an empty list. Every entry gets the zone's fill and border colors
 * and a 1.5 dp stroke.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Graphics;
using MelriFen.Android.Utils;
using MelriFen.Core.Utils;
using GeoLibrary.Model;
using Polygon = GeoLibrary.Model.Polygon;

namespace MelriFen.Android.Controls
{
	public static class PolygonHelper
	{
		public static List<PolygonOptions> CreateMapPolygon(Api.Dto.ParkingZoneDto zone, Context context)
		{
			var validPolygons = new List<PolygonOptions>();
			var multiPolygon = zone.GeographyPolygons as MultiPolygon;
			if (multiPolygon != null)
			{
				foreach (var geometry in multiPolygon.Geometries.OfType<Polygon>())
				{
					var polygon = new PolygonOptions();
					// Only the first line string becomes the outline, so any further rings are not
					// drawn, and First throws if a polygon has none.
					foreach (var point in geometry.LineStrings.First().Coordinates)
					{
						var latlng = new LatLng(point.Latitude, point.Longitude);
						polygon.Add(latlng);
					}
					try
					{
						var zoneColor = Color.ParseColor(zone.ZoneColor);
						var zoneBorderColor = Color.ParseColor(zone.BorderColor);
						polygon.InvokeFillColor((int)zoneColor);
						polygon.InvokeStrokeColor((int)zoneBorderColor);
					}
					catch (System.Exception)
					{
						// Color.ParseColor throws on an unparsable or null string. When the fill
						// parses but the border does not, the fill already set is overwritten as
						// well, so both fall back to hot pink.
						Logger.Trace($"Could not parse fill or stroke color for zone {zone.Id}");
						polygon.InvokeFillColor((int)Color.HotPink);
						polygon.InvokeStrokeColor((int)Color.HotPink);
					}
					polygon.InvokeStrokeWidth(DensityHelper.DpToPx(1.5f, context));
					validPolygons.Add(polygon);
				}
			}
			else if (zone.GeographyPolygons is Polygon polygon)
			{
				var mapPolygon = new PolygonOptions();
				foreach (var point in polygon.LineStrings.First().Coordinates)
				{
					var latlng = new LatLng(point.Latitude, point.Longitude);
					mapPolygon.Add(latlng);
				}
				try
				{
					var zoneColor = Color.ParseColor(zone.ZoneColor);
					var zoneBorderColor = Color.ParseColor(zone.BorderColor);
					mapPolygon.InvokeFillColor((int)zoneColor);
					mapPolygon.InvokeStrokeColor((int)zoneBorderColor);
				}
				catch (System.Exception)
				{
					Logger.Trace($"Could not parse fill or stroke color for zone {zone.Id}");
					mapPolygon.InvokeFillColor((int)Color.HotPink);
					mapPolygon.InvokeStrokeColor((int)Color.HotPink);
				}
				mapPolygon.InvokeStrokeWidth(DensityHelper.DpToPx(1.5f, context));
				validPolygons.Add(mapPolygon);
			}
			return validPolygons;
		}
	}
}
