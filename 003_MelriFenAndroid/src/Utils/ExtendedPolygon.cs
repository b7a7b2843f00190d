/*
 * Keeps a map polygon together with the options it was drawn from and its parking zone, plus a
 * flag recording removal from the map.
 */
using Android.Gms.Maps.Model;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;

namespace MelriFen.Android.Utils
{
    public class ExtendedPolygon
    {
        public ExtendedPolygon(Polygon polygon, PolygonOptions options, ParkingZoneDto parkingZoneDto)
        {
            Polygon = polygon;
            Options = options;
            ParkingZoneDto = parkingZoneDto;
        }

        /// <summary>
        /// Settable, unlike the options and zone, so the map polygon can be swapped while the rest
        /// stays.
        /// </summary>
        public Polygon Polygon { get; set; }
        public PolygonOptions Options { get; }
        public ParkingZoneDto ParkingZoneDto { get; }
        public bool RemovedFromMap { get; internal set; }
    }
}
