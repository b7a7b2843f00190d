using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Costom pricing package parameters.
    /// </summary>
    public class CustomPackageParametersDto
    {
        /// <summary>
        /// No JsonProperty here, so Newtonsoft.Json uses the property names as JSON keys.
        /// Requested package size: 120 here with Km 50 asks for two hours and 50 km.
        /// </summary>
        [JsonPropertyName("Minutes")]
        public int Minutes { get; set; }

        [JsonPropertyName("Km")]
        public int Km { get; set; }
    }
}
