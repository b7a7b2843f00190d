using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// One chat entry, either a text message or an event, as told by EventType.
    /// </summary>
    public class CarpoolChatMessageItemDto
    {
        [JsonPropertyName("Sender")]
        public string Sender { get; set; }

        [JsonPropertyName("Message")]
        public string Message { get; set; }

        [JsonPropertyName("SentAt")]
        public DateTimeOffset? SentAt { get; set; }

        [JsonPropertyName("YouAreAuthor")]
        public bool YouAreAuthor { get; set; }

        [JsonPropertyName("EventType")]
        public CarpoolChatEventType EventType { get; set; }

        /// <summary>
        /// Null when the entry is not a status change.
        /// </summary>
        [JsonPropertyName("StatusChangedTo")]
        public CarpoolRequestStatus? StatusChangedTo { get; set; }

        [JsonPropertyName("PassengerRequestId")]
        public int? PassengerRequestId { get; set; }

        [JsonPropertyName("ListingId")]
        public int? ListingId { get; set; }

        /// <summary>
        /// The property name differs from the JSON key ListingAddressFrom, so rename the key only
        /// together with the server.
        /// </summary>
        [JsonPropertyName("ListingAddressFrom")]
        public string AddressFrom { get; set; }

        [JsonPropertyName("ListingAddressTo")]
        public string AddressTo { get; set; }

        /// <summary>
        /// DateTime without offset, unlike SentAt, so its time zone is not carried on the wire.
        /// </summary>
        [JsonPropertyName("ListingDepartureDateTime")]
        public DateTime? ListingDepartureDateTime { get; set; }

    }
}
