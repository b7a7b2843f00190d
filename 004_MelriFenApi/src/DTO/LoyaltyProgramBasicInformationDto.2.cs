using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

public class LoyaltyProgramBasicInformationDto : IEquatable<LoyaltyProgramBasicInformationDto>
{
    /// <summary>
    /// Id of the current level
    /// </summary>
    [JsonPropertyName("CurrentLevelId")]
    public int? CurrentLevelId { get; set; }

    /// <summary>
    /// Accumulated amount of spended money while using MelriFen
    /// </summary>
    [JsonPropertyName("AccumulatedAmount")]
    public double AccumulatedAmount { get; set; }

    /// <summary>
    /// Loyalty program period countdown
    /// </summary>
    [JsonPropertyName("EndOfLoyaltyPeriod")]
    public DateTime EndOfLoyaltyPeriod { get; set; }

    /// <summary>
    /// List of all existing loyalty levels
    /// </summary>
    [JsonPropertyName("AllLoyaltyLevels")]
    public List<LoyaltyProgramLevelDto> AllLoyaltyLevels { get; set; }

    /// <summary>
    /// Overrides neither Equals(object) nor GetHashCode, so hashed collections and == still use
    /// reference identity.
    /// </summary>
    public bool Equals(LoyaltyProgramBasicInformationDto other)
    {
        // Null check first, so comparing to null returns false instead of throwing.
        if (other == null) return false;
        // Throws if this AllLoyaltyLevels is null and the argument list is null; order matters for
        // SequenceEqual, so reordered levels compare unequal.
        return CurrentLevelId == other.CurrentLevelId && AccumulatedAmount == other.AccumulatedAmount
            && EndOfLoyaltyPeriod == other.EndOfLoyaltyPeriod && AllLoyaltyLevels.SequenceEqual(other.AllLoyaltyLevels);
    }
}
