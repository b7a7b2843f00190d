/*
 * Describes one country for System.Text.Json, with each JSON name pinned to match its property
 * name.
 */
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    public class AppCountry
    {
        /// <summary>
        /// Country name.
        /// </summary>
        [JsonPropertyName("NativeName")]
        public string NativeName { get; set; } = null!;
        /// <summary>
        /// ISO 3166-1 alpha-2 code
        /// </summary>
        [JsonPropertyName("CountryCode")]
        public string CountryCode { set; get; } = null!;

        /// <summary>
        /// Non-nullable bool, so an absent field reads as false.
        /// </summary>
        [JsonPropertyName("UsedWithSmartId")]
        public bool UsedWithSmartId { get; set; }
    }
}
