using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

/// <summary>
/// Distance and Duration are plain doubles; their units come from the routing response.
/// </summary>
public class NavigateOnFootRouteDto
{
    /// <summary>
    /// Distance between the selected departure and destination
    /// </summary>
    [JsonPropertyName("Distance")] public double Distance { get; set; }

    /// <summary>
    /// Estimated time between the selected departure and destination
    /// </summary>
    [JsonPropertyName("Duration")] public double Duration { get; set; }

    /// <summary>
    /// Provided geometry for the route
    /// </summary>
    [JsonPropertyName("Geometry")] public NavigateOnFootRouteGeometryDto Geometry { get; set; }
}
