using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Postal address of a company, sent with a business card.
    /// </summary>
    public class CompanyFullAddressDto
    {
        [JsonProperty("StreetAddress")]
        public string StreetAddress { get; set; }

        [JsonProperty("AddressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("Country")]
        public string Country { get; set; }
    }
}
