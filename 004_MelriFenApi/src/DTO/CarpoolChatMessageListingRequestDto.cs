/*
 * Request body pairing a listing id with message text, sent under camelCase keys.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto {
    public class CarpoolChatMessageListingRequestDto 
    {
        [JsonProperty("listingId")]
        public int ListingId { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
