/*
 * Three flags, one per named method, each read from a same-named JSON field and false when absent.
 */
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    public class AvailableDlMethodsByCountryCodeDto
    {
        [JsonPropertyName("Valdalor")]
        public bool Valdalor { get; set; }

        [JsonPropertyName("SmartId")]
        public bool SmartId { get; set; }

        [JsonPropertyName("MobileId")]
        public bool MobileId { get; set; }
    }
}
