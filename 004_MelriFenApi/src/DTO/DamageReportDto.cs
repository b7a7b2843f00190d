using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Damage report
    /// Images holds strings as sent by the client; the list is null if omitted.
    /// </summary>
    public class DamageReportDto
    {
        /// <summary>
        /// Damage vehicle id.
        /// </summary>
        [JsonProperty]
        [JsonPropertyName("VehicleId")]
        public int VehicleId { get; set; }

        /// <summary>
        /// Damage images.
        /// </summary>
        [JsonProperty]
        [JsonPropertyName("Images")]
        public List<string> Images { get; set; }

        /// <summary>
        /// Damage description.
        /// </summary>
        [JsonProperty]
        [JsonPropertyName("Comment")]
        public string Comment { get; set; }
    }
}
