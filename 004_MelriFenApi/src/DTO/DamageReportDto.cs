using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Damage report
    /// </summary>
    public class DamageReportDto
    {
        /// <summary>
        /// Damage vehicle id.
        /// </summary>
        [JsonProperty]
        public int VehicleId { get; set; }

        /// <summary>
        /// Damage images.
        /// </summary>
        [JsonProperty]
        public List<string> Images { get; set; }

        /// <summary>
        /// Damage description.
        /// </summary>
        [JsonProperty]
        public string Comment { get; set; }
    }
}
