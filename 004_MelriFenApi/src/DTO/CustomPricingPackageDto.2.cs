using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Included custom package
/// </summary>
public class CustomPricingPackageDto
{
    /// <summary>
    /// Total package price
    /// </summary>
    [JsonPropertyName("PackagePrice")]
    public double? PackagePrice { get; set; }

    /// <summary>
    /// Included minutes range
    /// </summary>
    [JsonPropertyName("IncludedMinutes")]
    public int? IncludedMinutes { get; set; }

    /// <summary>
    /// Included distance range in kilometers
    /// </summary>
    [JsonPropertyName("IncludedKm")]
    public int? IncludedKm { get; set; }

    /// <summary>
    /// Tariff price per km, which is applied if trip exceeds above included limit
    /// </summary>
    [JsonPropertyName("ExtraKmPrice")]
    public double? ExtraKmPrice { get; set; }

    /// <summary>
    /// Tariff price per min, which is applied if trip exceeds above included limit
    /// </summary>
    [JsonPropertyName("ExtraMinutePrice")]
    public double? ExtraMinutePrice { get; set; }

    /// <summary>
    /// Tariff price per hour, which is applied if trip exceeds above included limit
    /// </summary>
    [JsonPropertyName("ExtraHourPrice")]
    public double? ExtraHourPrice { get; set; }

    /// <summary>
    /// Tariff price per day, which is applied if trip exceeds above included limit
    /// </summary>
    [JsonPropertyName("ExtraDayPrice")]
    public double? ExtraDayPrice { get; set; }

    /// <summary>
    /// One time price for franchise purchase
    /// </summary>
    [JsonPropertyName("FranchisePrice")]
    public double? FranchisePrice { get; set; }

    /// <summary>
    /// Estimated savings - Custom package price vs Over Pay As You Go price
    /// </summary>
    [JsonPropertyName("SavingOverPayAsYouGo")]
    public double? SavingOverPayAsYouGo { get; set; }
}
