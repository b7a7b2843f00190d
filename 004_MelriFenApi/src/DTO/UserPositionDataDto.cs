/*
 * Carries a device's position and phone operating system details. JsonProperty attributes give
 * each one a snake_case JSON key.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class UserPositionDataDto
    {
        [JsonProperty("latitude")]
        public decimal Latitude { get; set; }
        [JsonProperty("longitude")]
        public decimal Longitude { get; set; }
        [JsonProperty("phone_operating_system")]
        public int PhoneOperatingSystem { get; set; }
        [JsonProperty("phone_operating_system_version")]
        public string PhoneOperatingSystemVersion { get; set; }

    }
}
