/*
 * Delivers a list of ParkingZoneDto from an IReservationService sender; the constructor restricts
 * the sender type and stores the list reference without copying.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using MelriFen.Core.Services.Business;

namespace MelriFen.Core.Messages
{
    public class CurrentReservationAssetZonesLoadedMessage : BaseMessage
    {
        public CurrentReservationAssetZonesLoadedMessage(IReservationService sender, List<ParkingZoneDto> zones) : base(
            sender)
        {
            CurrentReservationAssetZones = zones;
        }

        public List<ParkingZoneDto> CurrentReservationAssetZones { get; }
    }
}
