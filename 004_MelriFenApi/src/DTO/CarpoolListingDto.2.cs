using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Both lists are null, not empty, if the server omits them.
    /// </summary>
    public class CarpoolListingDto
    {
        [JsonPropertyName("ActiveListings")]
        public List<CarpoolListingItemDto> ActiveListings { get; set; }
        [JsonPropertyName("PastListings")]
        public List<CarpoolListingItemDto> PastListings { get; set; }
    }
}
