using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Coordinates in degrees; ReturnRoute defaults to true when not set.
/// </summary>
public class NavigateOnFootRequestDto
{
    /// <summary>
    /// Latitude of the start route.
    /// </summary>
        [JsonPropertyName("StartLatitude")]
    public double StartLatitude { get; set; }

    /// <summary>
    /// Longitude of the start route.
    /// </summary>
        [JsonPropertyName("StartLongitude")]
    public double StartLongitude { get; set; }

    /// <summary>
    /// Latitude of the end route.
    /// </summary>
        [JsonPropertyName("DestinationLatitude")]
    public double DestinationLatitude { get; set; }

    /// <summary>
    /// Longitude of the end route.
    /// </summary>
        [JsonPropertyName("DestinationLongitude")]
    public double DestinationLongitude { get; set; }

    /// <summary>
    /// If true - return route with full detail.
    /// Overview 'full' does not include overview on response (default: true)
    /// </summary>
       [JsonPropertyName("ReturnRoute")]
    public bool ReturnRoute { get; set; } = true;
}
