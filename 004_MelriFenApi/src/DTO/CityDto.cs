using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Country and Name are declared non-null but are left null if missing.
    /// </summary>
    public class CityDto
    {
        #region Properties
        /// <summary>
        /// Country ISO 3166-1 alpha-2 code
        /// </summary>
        [JsonPropertyName("Country")]
        public string Country { get; set; } = null!;
        /// <summary>
        /// City name
        /// </summary>
        [JsonPropertyName("Name")]
        public string Name { get; set; } = null!;
        /// <summary>
        /// City longitude
        /// </summary>
        [JsonPropertyName("Longitude")]
        public double Longitude { get; set; }
        /// <summary>
        /// City latitude
        /// </summary>
        [JsonPropertyName("Latitude")]
        public double Latitude { get; set; }
        /// <summary>
        /// City google map id
        /// </summary>
        [JsonPropertyName("PlaceId")]
        public string PlaceId { get; set; }
        /// <summary>
        /// Country active icon url
        /// </summary>
        [JsonPropertyName("CountryActiveIconUrl")]
        public string? CountryActiveIconUrl { get; set; }
        /// <summary>
        /// Country inactive icon url
        /// </summary>
        [JsonPropertyName("CountryInactiveIconUrl")]
        public string CountryInactiveIconUrl { get; set; }
        /// <summary>
        /// Country icon search url
        /// </summary>
        [JsonPropertyName("SearchIconUrl")]
        public string? SearchIconUrl { get; set; }

        #endregion
    }
}
