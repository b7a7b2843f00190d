using System;
using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// DTO with information about gift use
    /// </summary>
    public class LoyaltyProgramGiftUsageDto
    {
        /// <summary>
        /// Request body carrying only the user's choice to spend loyalty gifts.
        /// </summary>
        [JsonProperty("UseLoyaltyGifts")]
        public Boolean UseLoyaltyGifts { get; set; }
    }
}
