using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// One chat entry, either a text or an event.
    /// One chat entry, either a text message or an event, as told by EventType.
    /// </summary>
    public class CarpoolChatMessageItemDto
    {
        [JsonProperty("Sender")]
        [JsonPropertyName("Sender")]
        public string Sender { get; set; }

        [JsonProperty("Message")]
        [JsonPropertyName("Message")]
        public string Message { get; set; }

        [JsonProperty("SentAt")]
        [JsonPropertyName("SentAt")]
        public DateTimeOffset? SentAt { get; set; }

        [JsonProperty("YouAreAuthor")]
        [JsonPropertyName("YouAreAuthor")]
        public bool YouAreAuthor { get; set; }

        /// <summary>
        /// StatusChangedTo and the listing fields are nullable, so entries without them still read.
        /// </summary>
        [JsonProperty("EventType")]
        [JsonPropertyName("EventType")]
        public CarpoolChatEventType EventType { get; set; }

        /// <summary>
        /// Null when the entry is not a status change.
        /// </summary>
        [JsonProperty("StatusChangedTo")]
        [JsonPropertyName("StatusChangedTo")]
        public CarpoolRequestStatus? StatusChangedTo { get; set; }

        [JsonProperty("PassengerRequestId")]
        [JsonPropertyName("PassengerRequestId")]
        public int? PassengerRequestId { get; set; }

        [JsonProperty("ListingId")]
        [JsonPropertyName("ListingId")]
        public int? ListingId { get; set; }

        /// <summary>
        /// The JSON names have a Listing prefix that these property names drop.
        /// The property name differs from the JSON key ListingAddressFrom, so rename the key only
        /// together with the server.
        /// </summary>
        [JsonProperty("ListingAddressFrom")]
        [JsonPropertyName("ListingAddressFrom")]
        public string AddressFrom { get; set; }

        [JsonProperty("ListingAddressTo")]
        [JsonPropertyName("ListingAddressTo")]
        public string AddressTo { get; set; }

        /// <summary>
        /// DateTime without offset, unlike SentAt, so its time zone is not carried on the wire.
        /// </summary>
        [JsonProperty("ListingDepartureDateTime")]
        [JsonPropertyName("ListingDepartureDateTime")]
        public DateTime? ListingDepartureDateTime { get; set; }
    }
}
