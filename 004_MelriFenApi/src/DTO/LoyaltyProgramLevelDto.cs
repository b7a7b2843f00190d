using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO
{
    public class LoyaltyProgramLevelDto : IEquatable<LoyaltyProgramLevelDto>
    {
        [JsonProperty("Id")]
        public Int32 Id { get; set; }
        [JsonProperty("Title")]
        public String Title { get; set; }
        [JsonProperty("Description")]
        public String Description { get; set; }
        [JsonProperty("Threshold")]
        public Double Threshold { get; set; }
        [JsonProperty("DiscountPercentage")]
        public Double DiscountPercentage { get; set; }

        /// <summary>
        /// Title and Description are compared with instance Equals, so a null Title or Description
        /// on this object throws.
        /// </summary>
        public bool Equals(LoyaltyProgramLevelDto other)
        {
            if (other == null) return false;

            // Threshold and DiscountPercentage are doubles compared exactly with ==.
            return 
                Id == other.Id &&
                Title.Equals(other.Title) &&
                Description.Equals(other.Description) &&
                Threshold == other.Threshold &&
                DiscountPercentage == other.DiscountPercentage;
        }
    }
}
