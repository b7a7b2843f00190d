using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelriFen.Api.DTO {
    /// <summary>
    /// Listings split into active and past; either list is null if its key is missing.
    /// </summary>
    public class CarpoolListingDto 
    {
        [JsonProperty("ActiveListings")]
        public List<CarpoolListingItemDto> ActiveListings { get; set; }
        [JsonProperty("PastListings")]
        public List<CarpoolListingItemDto> PastListings { get; set; }
    }
}
