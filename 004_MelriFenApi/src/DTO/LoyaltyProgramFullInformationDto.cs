using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Users actual Loyalty Program information with Gifts: accumulated amount
    /// active gifts, next levels and user which is active user level
    /// Server response; BasicInformation and ValidGifts are null when absent.
    /// </summary>
    public class LoyaltyProgramFullInformationDto
    {
        /// <summary>
        /// Holds the gift balance and gift list alongside the basic level information;
        /// UseLoyaltyGifts carries the user's choice to spend gifts.
        /// Balance of valid gifts. Used in settings
        /// </summary>
        [JsonProperty("BalanceOfValidGifts")]
        [JsonPropertyName("BalanceOfValidGifts")]
        public double BalanceOfValidGifts { get; set; }

        /// <summary>
        /// If true - loyalty gifts will be deducted on complete during payment
        /// </summary>
        [JsonProperty("UseLoyaltyGifts")]
        [JsonPropertyName("UseLoyaltyGifts")]
        public Boolean UseLoyaltyGifts { get; set; }

        /// <summary>
        /// Basic information about loyalty program. Used in different sections
        /// </summary>
        [JsonProperty("BasicInformation")]
        [JsonPropertyName("BasicInformation")]
        public LoyaltyProgramBasicInformationDto BasicInformation { get; set; }

        /// <summary>
        /// List of valid gifts of user
        /// </summary>
        [JsonProperty("ValidGifts")]
        [JsonPropertyName("ValidGifts")]
        public List<LoyaltyProgramGiftDto> ValidGifts { get; set; }
    }
}
