using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// DTO with information about gift use
    /// Request body that toggles whether gifts are spent at payment.
    /// </summary>
    public class LoyaltyProgramGiftUsageDto
    {
        /// <summary>
        /// Request body carrying only the user's choice to spend loyalty gifts.
        /// If true - loyalty gifts will be deducted on complete during payment. If false - opposite
        /// </summary>
        [JsonProperty("UseLoyaltyGifts")]
        [JsonPropertyName("UseLoyaltyGifts")]
        public Boolean UseLoyaltyGifts { get; set; }
    }
}
