using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Only IEquatable Equals is defined, so SequenceEqual in the parent uses this element comparison.
    /// </summary>
    public class LoyaltyProgramLevelDto : IEquatable<LoyaltyProgramLevelDto>
    {
        /// <summary>
        /// Id of the loyalty level
        /// </summary>
        [JsonProperty("Id")]
        [JsonPropertyName("Id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Name of the level
        /// </summary>
        [JsonProperty("Title")]
        [JsonPropertyName("Title")]
        public String Title { get; set; }

        /// <summary>
        /// Text explains the benefits of passing this level
        /// </summary>
        [JsonProperty("Description")]
        [JsonPropertyName("Description")]
        public String Description { get; set; }

        /// <summary>
        /// Minimal required amount for passing this level in euros
        /// </summary>
        [JsonProperty("Threshold")]
        [JsonPropertyName("Threshold")]
        public Double Threshold { get; set; }

        /// <summary>
        /// Awarded discount for this level
        /// </summary>
        [JsonProperty("DiscountPercentage")]
        [JsonPropertyName("DiscountPercentage")]
        public Double DiscountPercentage { get; set; }

        /// <summary>
        /// Title and Description are compared with instance Equals, so a null Title or Description
        /// on this object throws.
        /// Compares all five fields, with doubles compared exactly.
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
