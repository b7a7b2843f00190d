/*
 * Carries a postal address as JSON with snake_case keys; every part is a plain string with no
 * checks.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class AddressProfileDataDto
    {
        [JsonProperty("street_address")]
        public string StreetAddress { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Serialized under address_line_2, not under the property name.
        /// </summary>
        [JsonProperty("address_line_2")]
        public string AddressLineSecondary { get; set; }

        [JsonProperty("zip_code")]
        public string ZipCode { get; set; }
    }
}
