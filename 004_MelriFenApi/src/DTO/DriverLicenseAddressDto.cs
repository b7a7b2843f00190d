using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Driver license address Dto.
    /// Lowercase key address is the wire name.
    /// </summary>
    public class DriverLicenseAddressDto
    {
        /// <summary>
        /// Driver license adress.
        /// </summary>
        [JsonProperty("address")]
        [JsonPropertyName("address")]
        public string Address { get; set; }
    }
}
