using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Pricing dto.
    /// Current pricing information
    /// </summary>
    public class CurrentPricingDto
    {
        /// <summary>
        /// Total price.
        /// Label that defines current total price
        /// </summary>
        [JsonProperty("TotalPrice")]
        [JsonPropertyName("TotalPrice")]
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// Free mileage left.
        /// Allocated km before basic rates are applied
        /// </summary>
        [JsonProperty("FreeMileageLeft")]
        [JsonPropertyName("FreeMileageLeft")]
        public int FreeMileageLeft { get; set; }

        /// <summary>
        /// Free time left.
        /// Allocated minutes before basic rates are applied
        /// </summary>
        [JsonProperty("FreeTimeLeft")]
        [JsonPropertyName("FreeTimeLeft")]
        public TimeSpan FreeTimeLeft { get; set; }

        /// <summary>
        /// Tariff plan.
        /// Current package information
        /// </summary>
        [JsonProperty("CurrentPackage")]
        [JsonPropertyName("CurrentPackage")]
        public ReservationPricingPackageDto CurrentPackage { get; set; }

        /// <summary>
        /// All packages.
        /// List of all available pricing packages
        /// </summary>
        [JsonProperty("AllPackages")]
        [JsonPropertyName("AllPackages")]
        public List<ReservationPricingPackageDto> AllPackages { get; set; }

        /// <summary>
        /// Pricing over packages price.
        /// Indicates if franchise package has been purchased
        /// </summary>
        [JsonProperty("IsFranchisePurchased")]
        [JsonPropertyName("IsFranchisePurchased")]
        public bool IsFranchisePurchased { get; set; }

        /// <summary>
        /// Trip minutes duration.
        /// Used for Custom package only, for better UI points out specific selected duration
        /// </summary>
        [JsonProperty("TripDuration")]
        [JsonPropertyName("TripDuration")]
        public TimeSpan TripDuration { get; set; }

        /// <summary>
        /// kilometers travelled.
        /// Used for Custom package only, for better UI points out specific selected mileage
        /// </summary>
        [JsonProperty("TripMileage")]
        [JsonPropertyName("TripMileage")]
        public int TripMileage { get; set; }
    }
}
