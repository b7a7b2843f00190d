using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Current pricing information
/// </summary>
public class CurrentPricingDto
{
    /// <summary>
    /// Label that defines current total price
    /// </summary>
    [JsonPropertyName("TotalPrice")]
    public decimal TotalPrice { get; set; }

    /// <summary>
    /// Allocated km before basic rates are applied
    /// </summary>
    [JsonPropertyName("FreeMileageLeft")]
    public int FreeMileageLeft { get; set; }

    /// <summary>
    /// Allocated minutes before basic rates are applied
    /// </summary>
    [JsonPropertyName("FreeTimeLeft")]
    public TimeSpan FreeTimeLeft { get; set; }

    /// <summary>
    /// Current package information
    /// </summary>
    [JsonPropertyName("CurrentPackage")]
    public ReservationPricingPackageDto CurrentPackage { get; set; }

    /// <summary>
    /// List of all available pricing packages
    /// </summary>
    [JsonPropertyName("AllPackages")]
    public List<ReservationPricingPackageDto> AllPackages { get; set; }

    /// <summary>
    /// Indicates if franchise package has been purchased
    /// </summary>
    [JsonPropertyName("IsFranchisePurchased")]
    public bool IsFranchisePurchased { get; set; }

    /// <summary>
    /// Used for Custom package only, for better UI points out specific selected duration
    /// </summary>
    [JsonPropertyName("TripDuration")]
    public TimeSpan TripDuration { get; set; }

    /// <summary>
    /// Used for Custom package only, for better UI points out specific selected mileage
    /// </summary>
    [JsonPropertyName("TripMileage")]
    public int TripMileage { get; set; }
}
