using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Pricing dto.
    /// </summary>
    public class CurrentPricingDto
    {
        /// <summary>
        /// Total price.
        /// </summary>
        [JsonProperty("TotalPrice")]
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// Free mileage left.
        /// </summary>
        [JsonProperty("FreeMileageLeft")]
        public int FreeMileageLeft { get; set; }

        /// <summary>
        /// Free time left.
        /// </summary>
        [JsonProperty("FreeTimeLeft")]
        public TimeSpan FreeTimeLeft { get; set; }

        /// <summary>
        /// Tariff plan.
        /// </summary>
        [JsonProperty("CurrentPackage")]
        public ReservationPricingPackageDto CurrentPackage { get; set; }

        /// <summary>
        /// All packages.
        /// </summary>
        [JsonProperty("AllPackages")]
        public List<ReservationPricingPackageDto> AllPackages { get; set; }

        /// <summary>
        /// Pricing over packages price.
        /// </summary>
        [JsonProperty("IsFranchisePurchased")]
        public bool IsFranchisePurchased { get; set; }

        /// <summary>
        /// Trip minutes duration.
        /// </summary>
        [JsonProperty("TripDuration")]
        public TimeSpan TripDuration { get; set; }

        /// <summary> 
        /// kilometers travelled.
        /// </summary>
        [JsonProperty("TripMileage")]
        public int TripMileage { get; set; }
    }
}
