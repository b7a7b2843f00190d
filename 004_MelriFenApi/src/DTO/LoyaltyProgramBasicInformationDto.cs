using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// User basic Loyalty Program information
    /// </summary>
    public class LoyaltyProgramBasicInformationDto: IEquatable<LoyaltyProgramBasicInformationDto>
    {
        /// <summary>
        /// Id of the current level
        /// </summary>
        [JsonProperty("CurrentLevelId")]
        [JsonPropertyName("CurrentLevelId")]
        public int? CurrentLevelId { get; set; }

        /// <summary>
        /// Accumulated amount of spended money while using MelriFen
        /// </summary>
        [JsonProperty("AccumulatedAmount")]
        [JsonPropertyName("AccumulatedAmount")]
        public double AccumulatedAmount { get; set; }

        /// <summary>
        /// Loyalty program period countdown
        /// </summary>
        [JsonProperty("EndOfLoyaltyPeriod")]
        [JsonPropertyName("EndOfLoyaltyPeriod")]
        public DateTime EndOfLoyaltyPeriod { get; set; }

        /// <summary>
        /// List of all existing loyalty levels
        /// </summary>
        [JsonProperty("AllLoyaltyLevels")]
        [JsonPropertyName("AllLoyaltyLevels")]
        public List<LoyaltyProgramLevelDto> AllLoyaltyLevels { get; set; }

        /// <summary>
        /// Compares by value, including the level list element by element and in order. Two null
        /// AllLoyaltyLevels lists count as equal; a null and a non-null list do not.
        /// Overrides neither Equals(object) nor GetHashCode, so hashed collections and == still use
        /// reference identity.
        /// </summary>
        public bool Equals(LoyaltyProgramBasicInformationDto other)
        {
            if (other == null) return false;

            // AccumulatedAmount is a double compared with ==, so values that differ only by
            // rounding count as unequal.
            return
                CurrentLevelId == other.CurrentLevelId &&
                AccumulatedAmount == other.AccumulatedAmount &&
                EndOfLoyaltyPeriod == other.EndOfLoyaltyPeriod &&
                (AllLoyaltyLevels == other.AllLoyaltyLevels ||
                 (AllLoyaltyLevels != null && other.AllLoyaltyLevels != null &&
                  AllLoyaltyLevels.SequenceEqual(other.AllLoyaltyLevels))); ;
        }
    }
}
