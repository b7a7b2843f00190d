/*
 * Holds the Uid together with optional company details as one JSON body; CompanyId is nullable so
 * it can be left null.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class SebFinishCardRequestDto
    {
        [JsonProperty("Uid")]
        public string Uid { get; set; }

        [JsonProperty("CompanyId")]
        public int? CompanyId { get; set; }

        [JsonProperty("CompanyCode")]
        public string CompanyCode { get; set; }

        [JsonProperty("CompanyName")]
        public string CompanyName { get; set; }

        [JsonProperty("CompanyEmail")]
        public string CompanyEmail { get; set; }

        [JsonProperty("CompanyAddress")]
        public string CompanyAddress { get; set; }

        [JsonProperty("CompanyVatCode")]
        public string CompanyVatCode { get; set; }

        /// <summary>
        /// A nested object under the key CompanyFullAddress; the property name has a Dto suffix
        /// that the JSON key lacks.
        /// </summary>
        [JsonProperty("CompanyFullAddress")]
        public CompanyFullAddressDto CompanyFullAddressDto { get; set; }
    }
}
