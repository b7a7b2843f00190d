using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Listings split into active and past; either list is null if its key is missing.
    /// Both lists are null, not empty, if the server omits them.
    /// </summary>
    public class CarpoolListingDto
    {
        [JsonProperty("ActiveListings")]
        [JsonPropertyName("ActiveListings")]
        public List<CarpoolListingItemDto> ActiveListings { get; set; }

        [JsonProperty("PastListings")]
        [JsonPropertyName("PastListings")]
        public List<CarpoolListingItemDto> PastListings { get; set; }
    }
}
