/*
 * Published by an IZoneService with two zone sequences: all zones, and the zones of the current
 * country.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using MelriFen.Core.Services.Business;

namespace MelriFen.Core.Messages
{
    public class ZoneServiceZonesLoadedMessage : BaseMessage
    {
        public ZoneServiceZonesLoadedMessage(IZoneService sender, IEnumerable<ParkingZoneDto> allZones, IEnumerable<ParkingZoneDto> currentCountryZones) : base(sender)
        {
            // Both sequences are stored as given; if they are deferred queries, each enumeration
            // by a receiver runs them again.
            AllZones = allZones;
            CurrentCountryZones = currentCountryZones;
        }

        public IEnumerable<ParkingZoneDto> AllZones { get; }
        public IEnumerable<ParkingZoneDto> CurrentCountryZones { get; }
    }
}
