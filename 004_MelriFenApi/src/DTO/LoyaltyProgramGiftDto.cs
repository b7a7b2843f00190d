using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Single Gift information
    /// One gift; RemainingValue is in euros and falls to 0 as it is used up.
    /// </summary>
    public class LoyaltyProgramGiftDto
    {
        /// <summary>
        /// What is left of this gift; ValidTo marks when it stops counting.
        /// Amount of euros left on particular gift
        /// </summary>
        [JsonProperty("RemainingValue")]
        [JsonPropertyName("RemainingValue")]
        public Double RemainingValue { get; set; }

        /// <summary>
        /// Validation of particular gift in time range
        /// </summary>
        [JsonProperty("ValidTo")]
        [JsonPropertyName("ValidTo")]
        public DateTime ValidTo { get; set; }

        /// <summary>
        /// Creation date
        /// </summary>
        [JsonProperty("CreatedAt")]
        [JsonPropertyName("CreatedAt")]
        public DateTime CreatedAt { get; set; }
    }
}
