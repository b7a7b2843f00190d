/*
 * Holds the current reservation and its parking zones as settable state, with calls to move to the
 * reserved asset or the user's location, remove the route polyline, sync zones, and handle app
 * sleep and resume.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using GeoLibrary.Model;

namespace MelriFen.Core.Services.Internal
{
    public interface IReservationMapController
    {
        ReservationDto CurrentReservation { get; set; }

        List<ParkingZoneDto> CurrentAssetParkingZones { get; set; }

        void MoveToReservedAssetLocation();

        void RemoveRoutePolyline();

        void SyncZones();

        void MoveToMyLocation();

        void OnAppSleep();

        void OnAppResume();
    }
}
