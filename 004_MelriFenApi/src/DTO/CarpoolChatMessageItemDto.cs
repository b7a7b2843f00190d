using MelriFen.Api.DTO.Enum;
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO {
    /// <summary>
    /// One chat entry, either a text or an event.
    /// </summary>
    public class CarpoolChatMessageItemDto 
    {
        [JsonProperty("Sender")]
        public string Sender { get; set; }
        [JsonProperty("Message")]
        public string Message { get; set; }
        [JsonProperty("SentAt")]
        public DateTimeOffset? SentAt { get; set; }
        [JsonProperty("YouAreAuthor")]
        public bool YouAreAuthor { get; set; }
        /// <summary>
        /// StatusChangedTo and the listing fields are nullable, so entries without them still read.
        /// </summary>
        [JsonProperty("EventType")]
        public CarpoolChatEventType EventType { get; set; }
        [JsonProperty("StatusChangedTo")]
        public CarpoolRequestStatus? StatusChangedTo { get; set; }
        [JsonProperty("PassengerRequestId")]
        public int? PassengerRequestId { get; set; }
        [JsonProperty("ListingId")]
        public int? ListingId { get; set; }
        /// <summary>
        /// The JSON names have a Listing prefix that these property names drop.
        /// </summary>
        [JsonProperty("ListingAddressFrom")]
        public string AddressFrom { get; set; }
        [JsonProperty("ListingAddressTo")]
        public string AddressTo { get; set; }
        [JsonProperty("ListingDepartureDateTime")]
        public DateTime? ListingDepartureDateTime { get; set; }
    }
}
