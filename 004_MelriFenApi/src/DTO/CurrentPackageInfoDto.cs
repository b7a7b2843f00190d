using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// CurrentPackageInfoDto.
    /// </summary>
    public class CurrentPackageInfoDto
    {
        /// <summary>
        /// Default tariffplan title.
        /// </summary>
        [JsonProperty("Title")]
        public string Title { get; set; }

        /// <summary>
        /// Defining if pricing is default tariff or package.
        /// </summary>
        [JsonProperty("IsDefaultTariff")]
        public bool IsDefaultTariff { get; set; }

        /// <summary>
        /// Tariff plan minimal price.
        /// </summary>
        [JsonProperty("MinimalTripPrice")]
        public double? MinimalTripPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per minute to paid package).
        /// </summary>
        [JsonProperty("ExtraMinPrice")]
        public double? ExtraMinPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per hour to paid package).
        /// </summary>
        [JsonProperty("ExtraHourPrice")]
        public double? ExtraHourPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per day to paid package).
        /// </summary>
        [JsonProperty("ExtraDayPrice")]
        public double? ExtraDayPrice { get; set; }

        /// <summary>
        /// Extra price (for excess per km to paid package).
        /// </summary>
        [JsonProperty("ExtraDistanceRate")]
        public double? ExtraDistanceRate { get; set; }

        /// <summary>
        /// Is franchise active or not.
        /// </summary>
        [JsonProperty("IsFranchiseActive")]
        public bool? IsFranchiseActive { get; set; }

        /// <summary>
        /// Franchise price.
        /// </summary>
        [JsonProperty("BasePrice")]
        public double? BasePrice { get; set; }

        /// <summary>
        /// Purchase package price (payment for using active package).
        /// </summary>
        [JsonProperty("PurchasePrice")]
        public double? PurchasePrice { get; set; }
    }
}
