using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// The class represents how the generated route is serialized
    /// </summary>
    public class NavigateOnFootRouteDto
    {
        /// <summary>
        /// Walking route result; Geometry holds the points to draw.
        /// </summary>
        [JsonProperty("Distance")]
        public Double Distance { get; set; }
        [JsonProperty("Duration")]
        public Double Duration { get; set; }
        [JsonProperty("Geometry")]
        public NavigateOnFootRouteGeometryDto Geometry { get; set; }
    }
}
