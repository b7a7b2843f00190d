using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// One gift; RemainingValue is in euros and falls to 0 as it is used up.
/// </summary>
public class LoyaltyProgramGiftDto
{
    /// <summary>
    /// Amount of euros left on particular gift
    /// </summary>
    [JsonPropertyName("RemainingValue")]
    public double RemainingValue { get; set; }

    /// <summary>
    /// Validation of particular gift in time range
    /// </summary>
    [JsonPropertyName("ValidTo")]
    public DateTime ValidTo { get; set; }

    /// <summary>
    /// Creation date
    /// </summary>
    [JsonPropertyName("CreatedAt")]
    public DateTime CreatedAt { get; set; }
}
