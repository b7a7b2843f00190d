using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// The class represents how the generated route is serialized
    /// Distance and Duration are plain doubles; their units come from the routing response.
    /// </summary>
    public class NavigateOnFootRouteDto
    {
        /// <summary>
        /// Walking route result; Geometry holds the points to draw.
        /// Distance between the selected departure and destination
        /// </summary>
        [JsonProperty("Distance")]
        [JsonPropertyName("Distance")]
        public Double Distance { get; set; }

        /// <summary>
        /// Estimated time between the selected departure and destination
        /// </summary>
        [JsonProperty("Duration")]
        [JsonPropertyName("Duration")]
        public Double Duration { get; set; }

        /// <summary>
        /// Provided geometry for the route
        /// </summary>
        [JsonProperty("Geometry")]
        [JsonPropertyName("Geometry")]
        public NavigateOnFootRouteGeometryDto Geometry { get; set; }
    }
}
