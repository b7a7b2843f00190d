/*
 * Turns cached parking zone polygons into parking fee messages for a selected map asset and for
 * the in-progress reservation. Initialize registers four messenger subscriptions once. Two of them
 * only store the latest zones, which the other two handlers test against a location point. A
 * selected asset yields a pick-up fee message. The current reservation yields a drop-off fee,
 * discount or no-parking message, published only when its text or asset differs from the last one
 * sent. OnAppResume clears that remembered identity so the next reservation update is published
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels.ItemViewModels;
using GeoLibrary.Model;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Business
{
    public class ZoneInspector : IZoneInspector
    {
        private readonly IMvxMessenger _messenger;
        private readonly ICountryManager _countryManager;
        private bool _initialized;
        private IEnumerable<ParkingZoneDto> _zones;
        private IEnumerable<ParkingZoneDto> _reservationZones;
        /// <summary>
        /// Text plus asset id of the last reservation message published; an empty value lets the
        /// next one through.
        /// </summary>
        private string _lastMessageId;
        private MvxSubscriptionToken _zonesLoadedToken;
        private MvxSubscriptionToken _reservationZonesLoadedToken;
        private MvxSubscriptionToken _assetSelectedToken;
        private MvxSubscriptionToken _reservationUpdatedToken;

        public ZoneInspector(IMvxMessenger messenger, ICountryManager countryManager)
        {
            _messenger = messenger;
            _countryManager = countryManager;
        }

        #region IZoneInspector

        public void Initialize()
        {
            // Makes repeated calls harmless; without it each call would add another set of
            // subscriptions.
            if (_initialized) return;
            _zonesLoadedToken = _messenger.Subscribe<ZoneServiceZonesLoadedMessage>(OnZonesLoaded);
            _reservationZonesLoadedToken = _messenger.Subscribe<CurrentReservationAssetZonesLoadedMessage>(OnCurrentReservationZonesLoaded);
            _assetSelectedToken = _messenger.Subscribe<AssetSelectedMessage>(OnAssetSelected);
            _reservationUpdatedToken = _messenger.Subscribe<CurrentReservationsUpdatedMessage>(OnReservationUpdate);
            _initialized = true;
        }

        public void OnAppResume()
        {
            _lastMessageId = string.Empty;
        }
        #endregion

        #region ParkingZone

        private void OnZonesLoaded(ZoneServiceZonesLoadedMessage message)
            => _zones = message.CurrentCountryZones ?? _zones;
        private void OnCurrentReservationZonesLoaded(CurrentReservationAssetZonesLoadedMessage message)
            => _reservationZones = message.CurrentReservationAssetZones ?? _reservationZones;
        
        #endregion

        private void OnAssetSelected(AssetSelectedMessage message)
        {
            // Default reply, also sent as-is when the selection is cleared with a null parameter.
            var parkingInfo = new ParkingZoneInfoMessage(this) { HasNoInfo = true };

            if (message.Parameter == null)
            {
                _messenger.Publish(parkingInfo);
                return;
            }

            // Before any zones have loaded, nothing is published at all.
            if (_zones == null) return;

            var vm = message.Parameter;

            var points = new Point(vm.Longitude, vm.Latitude);

            // Ordering by a boolean descending puts zones of type InvisibleZone before all others.
            var parkingZones = FindParkingZonesByPoint(points, _zones).OrderByDescending(z => z.ZoneType == ParkingZoneType.InvisibleZone);

            foreach (var zone in parkingZones)
            {
                // Each zone with a positive pick-up price replaces the message, so the last such
                // zone in the ordering decides the price shown.
                if (zone.TripStartingPrice > 0)
                {
                    parkingInfo = new ParkingZoneInfoMessage(this)
                    {
                        TranslatedMessage = string.Format("ZoneInspector.ParkingInfoPickUpFee".GetTranslated(), zone.TripStartingPrice.GetFormattedPrice(), _countryManager.CurrentCountryConfig.CurrencySymbol)
                    };
                }
            }
            
            _messenger.Publish(parkingInfo);
        }

        private void OnReservationUpdate(CurrentReservationsUpdatedMessage message)
        {
            // When there is no in-progress reservation or no zone data, the stored zones and
            // remembered id are cleared, so a later reservation starts from scratch.
            if (!ReservationApplicable(message) || _reservationZones is null ||  _reservationZones.Count() == 0)
            {
                _messenger.Publish(new ParkingZoneInfoMessage(this) { HasNoInfo = true, IsReservation = true });
                _reservationZones = null;
                _lastMessageId = string.Empty;
                return;
            }
            
            // Only the first reservation in the list is inspected.
            var reservation = message.Parameter.FirstOrDefault();

            var points = new Point(reservation.Longitude, reservation.Latitude);
            var parkingZones = FindParkingZonesByPoint(points, _reservationZones).OrderByDescending(z => z.ZoneType == ParkingZoneType.InvisibleZone);
            
            // Starts as no-parking, which remains when the point lies in no zone or the first
            // matching zone is invisible.
            var parkingInfo = new ParkingZoneInfoMessage(this)
            {
                IsNoParkingZone = true,
                TranslatedMessage = "ZoneInspector.ParkingInfoNoParking".GetTranslated()
            };

            foreach (var zone in parkingZones)
            {
                // Invisible zones sort first, so this break fires on the first pass when the point
                // lies in one; a point inside both an invisible and a priced zone yields
                // no-parking.
                if (zone.ZoneType == ParkingZoneType.InvisibleZone) break;

                // Otherwise the last zone visited wins: a positive price gives a drop-off fee, a
                // negative one a discount shown as its absolute value, and zero gives no info.
                if (zone.ParkingPrice > 0)
                {
                    parkingInfo = new ParkingZoneInfoMessage(this)
                    {
                        TranslatedMessage = string.Format("ZoneInspector.ParkingInfoDropOffFee".GetTranslated(), zone.ParkingPrice.GetFormattedPrice(), _countryManager.CurrentCountryConfig.CurrencySymbol)
                    };
                }
                else if (zone.ParkingPrice < 0)
                {
                    parkingInfo = new ParkingZoneInfoMessage(this)
                    {
                        IsDiscount = true,
                        TranslatedMessage = string.Format("ZoneInspector.ParkingInfoDropOffDiscount".GetTranslated(), (Math.Abs(zone.ParkingPrice ?? 0).GetFormattedPrice()), _countryManager.CurrentCountryConfig.CurrencySymbol)
                    };
                }
                else
                {
                    parkingInfo = new ParkingZoneInfoMessage(this) { HasNoInfo = true };
                }
            }

            // For example, text "Fee 2" and asset 42 give "Fee 242"; the same text for the same
            // asset is published only once until the id is reset.
            var id = BuildMessageId(parkingInfo.TranslatedMessage, reservation.AssetId);

            if (id != _lastMessageId)
            {
                parkingInfo.IsReservation = true;
                _messenger.Publish(parkingInfo);
                _lastMessageId = id;
            }
        }
        
        private IEnumerable<ParkingZoneDto> FindParkingZonesByPoint(Point point, IEnumerable<ParkingZoneDto> parkingZones) 
            => parkingZones.Where(p => InsideOfPolygon(p.GeographyPolygons, point));

        private bool InsideOfPolygon(Geometry geometry, Point point)
            => (geometry is Polygon || geometry is MultiPolygon) && geometry.IsIntersects(point);

        private bool ReservationApplicable(CurrentReservationsUpdatedMessage message)
        {
            var reservation = message.Parameter?.FirstOrDefault();
            // Applicable only when the list exists, its first entry is non-null and that
            // reservation is InProgress.
            return message.Parameter != null && reservation != null && reservation.ReservationStatus == Api.Enum.ReservationStatus.InProgress;
        }

        private string BuildMessageId(string text, int assetId) => text + assetId;
    }
}
