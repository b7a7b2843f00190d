using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// User basic Loyalty Program information
    /// </summary>
    public class LoyaltyProgramBasicInformationDto: IEquatable<LoyaltyProgramBasicInformationDto>
    {
        [JsonProperty("CurrentLevelId")]
        public int? CurrentLevelId { get; set; }
        [JsonProperty("AccumulatedAmount")]
        public double AccumulatedAmount { get; set; }
        [JsonProperty("EndOfLoyaltyPeriod")]
        public DateTime EndOfLoyaltyPeriod { get; set; }
        [JsonProperty("AllLoyaltyLevels")]
        public List<LoyaltyProgramLevelDto> AllLoyaltyLevels { get; set; }

        /// <summary>
        /// Compares by value, including the level list element by element and in order. Throws if
        /// either AllLoyaltyLevels is null, since SequenceEqual is called on it or given it.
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
                AllLoyaltyLevels.SequenceEqual(other.AllLoyaltyLevels); ;
        }
    }
}
