using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Request body that toggles whether gifts are spent at payment.
/// </summary>
public class LoyaltyProgramGiftUsageDto
{
    /// <summary>
    /// If true - loyalty gifts will be deducted on complete during payment. If false - opposite
    /// </summary>
    [JsonPropertyName("UseLoyaltyGifts")]
    public bool UseLoyaltyGifts { get; set; }
}
