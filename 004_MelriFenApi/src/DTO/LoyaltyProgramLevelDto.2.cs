using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Only IEquatable Equals is defined, so SequenceEqual in the parent uses this element comparison.
/// </summary>
public class LoyaltyProgramLevelDto : IEquatable<LoyaltyProgramLevelDto>
{
    /// <summary>
    /// Id of the loyalty level
    /// </summary>
    [JsonPropertyName("Id")]
    public int Id { get; set; }

    /// <summary>
    /// Name of the level
    /// </summary>
    [JsonPropertyName("Title")]
    public string Title { get; set; }

    /// <summary>
    /// Text explains the benefits of passing this level
    /// </summary>
    [JsonPropertyName("Description")]
    public string Description { get; set; }

    /// <summary>
    /// Minimal required amount for passing this level in euros
    /// </summary>
    [JsonPropertyName("Threshold")]
    public double Threshold { get; set; }

    /// <summary>
    /// Awarded discount for this level
    /// </summary>
    [JsonPropertyName("DiscountPercentage")]
    public double DiscountPercentage { get; set; }

    /// <summary>
    /// Compares all five fields, with doubles compared exactly.
    /// </summary>
    public bool Equals(LoyaltyProgramLevelDto other)
    {
        // Null argument gives false.
        if (other == null) return false;
        // Throws if Title or Description is null on this instance.
        return Id == other.Id && Title.Equals(other.Title) && Description.Equals(other.Description)
            && Threshold == other.Threshold && DiscountPercentage == other.DiscountPercentage;
    }
}
