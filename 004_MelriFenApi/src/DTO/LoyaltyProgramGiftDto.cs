using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Single Gift information
    /// </summary>
    public class LoyaltyProgramGiftDto
    {
        /// <summary>
        /// What is left of this gift; ValidTo marks when it stops counting.
        /// </summary>
        [JsonProperty("RemainingValue")]
        public Double RemainingValue { get; set; }
        [JsonProperty("ValidTo")]
        public DateTime ValidTo { get; set; }
        [JsonProperty("CreatedAt")]
        public DateTime CreatedAt { get; set; }
    }
}
