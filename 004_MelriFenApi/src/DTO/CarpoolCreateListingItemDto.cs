using MelriFen.Api.Dto.Enum;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// With no JsonProperty names, this serializes with the property names as they are.
    /// No JsonPropertyName attributes, so the C# property names are the wire names; renaming a
    /// property changes the request.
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
        /// Nullable here while listing and details DTOs use a non-null Price.
        /// </summary>
        public decimal? Price { get; set; }

        public string CarDescription { get; set; }

        public string Comment { get; set; }
    }
}
