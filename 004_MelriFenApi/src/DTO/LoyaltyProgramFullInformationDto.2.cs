using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Server response; BasicInformation and ValidGifts are null when absent.
/// </summary>
public class LoyaltyProgramFullInformationDto
{
    /// <summary>
    /// Balance of valid gifts. Used in settings
    /// </summary>
    [JsonPropertyName("BalanceOfValidGifts")]
    public double BalanceOfValidGifts { get; set; }

    /// <summary>
    /// If true - loyalty gifts will be deducted on complete during payment
    /// </summary>
    [JsonPropertyName("UseLoyaltyGifts")]
    public bool UseLoyaltyGifts { get; set; }

    /// <summary>
    /// Basic information about loyalty program. Used in different sections
    /// </summary>
    [JsonPropertyName("BasicInformation")]
    public LoyaltyProgramBasicInformationDto BasicInformation { get; set; }

    /// <summary>
    /// List of valid gifts of user
    /// </summary>
    [JsonPropertyName("ValidGifts")]
    public List<LoyaltyProgramGiftDto> ValidGifts { get; set; }
}
