using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Shaped like a GeoJSON LineString, so each inner list is one point.
    /// </summary>
    public class NavigateOnFootRouteGeometryDto
    {
        /// <summary>
        /// A list of elements, where each element holds the coordinates of one point. 
        /// The reason it is lists of lists is that it complies with JSON structure of LineString from GeoJSON (RFC 7946 point 3.1.4).
        /// </summary>
        [JsonProperty("Coordinates")]
        public List<List<Double>> Coordinates { get; set; }
        [JsonProperty("Type")]
        public String Type { get; set; }
    }
}
