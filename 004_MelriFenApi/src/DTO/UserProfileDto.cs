/*
 * Holds optional profile fields and consent flags. Every property is nullable, so null stays
 * distinct from an explicit false or a set date.
 */
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
    public class UserProfileDto
    {
        /// <summary>
        /// JsonProperty with no name keeps the C# property name as the JSON key.
        /// </summary>
        [JsonProperty]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty]
        public bool? AcceptsAdvertisingPush { get; set; }

        [JsonProperty]
        public bool? AcceptsAdvertisingEmail { get; set; }

        [JsonProperty]
        public bool? AcceptsAdvertisingSms { get; set; }

        [JsonProperty]
        public bool? AcceptsPartnerAdvertisingPush { get; set; }

        [JsonProperty]
        public bool? AcceptsPartnerAdvertisingEmail { get; set; }

        [JsonProperty]
        public bool? AcceptsAppflyerTracking { get; set; }

    }
}
