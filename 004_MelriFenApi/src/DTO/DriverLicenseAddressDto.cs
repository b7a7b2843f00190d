using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Driver license address Dto.
    /// </summary>
    public class DriverLicenseAddressDto
    {
        /// <summary>
        /// Driver license adress.
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }
    }
}
