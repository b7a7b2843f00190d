using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Users actual Loyalty Program information with Gifts: accumulated amount
    /// active gifts, next levels and user which is active user level
    /// </summary>
    public class LoyaltyProgramFullInformationDto
    {
        /// <summary>
        /// Holds the gift balance and gift list alongside the basic level information;
        /// UseLoyaltyGifts carries the user's choice to spend gifts.
        /// </summary>
        [JsonProperty("BalanceOfValidGifts")]
        public double BalanceOfValidGifts { get; set; }
        [JsonProperty("UseLoyaltyGifts")]
        public Boolean UseLoyaltyGifts { get; set; }
        [JsonProperty("BasicInformation")]
        public LoyaltyProgramBasicInformationDto BasicInformation { get; set; }
        [JsonProperty("ValidGifts")]
        public List<LoyaltyProgramGiftDto> ValidGifts { get; set; }


    }
}
