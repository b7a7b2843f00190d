using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Package summary; all prices are nullable, so a missing price is null and not 0.
/// </summary>
public class CurrentPackageInfoDto
{
    /// <summary>
    /// Listing title
    /// </summary>
    [JsonPropertyName("Title")]
    public string? Title { get; set; }

    /// <summary>
    /// Flag indicating if this package is used for calculating the pricing
    /// </summary>
    [JsonPropertyName("IsDefaultTariff")]
    public bool IsDefaultTariff { get; set; }

    /// <summary>
    /// Minimal trip price
    /// </summary>
    [JsonPropertyName("MinimalTripPrice")]
    public double? MinimalTripPrice { get; set; }

    /// <summary>
    /// Price per minute, if trip exceeds the free limit
    /// </summary>
    [JsonPropertyName("ExtraMinPrice")]
    public double? ExtraMinPrice { get; set; }

    /// <summary>
    /// Price per hour, if trip exceeds the free limit
    /// </summary>
    [JsonPropertyName("ExtraHourPrice")]
    public double? ExtraHourPrice { get; set; }

    /// <summary>
    /// Price per day, if trip exceeds the free limit
    /// </summary>
    [JsonPropertyName("ExtraDayPrice")]
    public double? ExtraDayPrice { get; set; }

    /// <summary>
    /// Price per kilometer, if trip exceeds the free limit
    /// </summary>
    [JsonPropertyName("ExtraDistanceRate")]
    public double? ExtraDistanceRate { get; set; }

    /// <summary>
    /// Indicating if this package is used together with Franchise
    /// </summary>
    [JsonPropertyName("IsFranchiseActive")]
    public bool? IsFranchiseActive { get; set; }

    /// <summary>
    /// Price of the location
    /// </summary>
    [JsonPropertyName("BasePrice")]
    public double? BasePrice { get; set; }

    /// <summary>
    /// Price of addition selections (Insurance & Services)
    /// </summary>
    [JsonPropertyName("PurchasePrice")]
    public double? PurchasePrice { get; set; }
}
