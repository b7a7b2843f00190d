using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Lowercase key address is the wire name.
    /// </summary>
    public class DriverLicenseAddressDto
    {
        [JsonPropertyName("address")]
        public string Address { get; set; }
    }
}
