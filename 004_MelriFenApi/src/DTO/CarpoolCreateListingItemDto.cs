using MelriFen.Api.DTO.Enum;
using System;

namespace MelriFen.Api.DTO {
    /// <summary>
    /// With no JsonProperty names, this serializes with the property names as they are.
    /// </summary>
    public class CarpoolCreateListingItemDto 
    {
        public string AddressFrom { get; set; }
        public string AddressTo { get; set; }
        public DateTime DepartureAtDateTime { get; set; }
        public CarpoolVehicleTypeEnum VehicleType { get; set; }
        public int TotalSeats { get; set; }
        /// <summary>
        /// Nullable, so a listing may be sent without a price.
        /// </summary>
        public decimal? Price { get; set; }
        public string CarDescription { get; set; }
        public string Comment { get; set; }
    }
}
