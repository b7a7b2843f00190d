using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Request Dto. Request is a request for specific ride.
    /// One passenger request on a listing, shown to the driver.
    /// </summary>
    public class CarpoolRequestDto
    {
        /// <summary>
        /// Request Id.
        /// </summary>
        [JsonProperty("RequestId")]
        [JsonPropertyName("RequestId")]
        public int RequestId { get; set; }

        /// <summary>
        /// Chat id.
        /// Null when no chat is attached to the request.
        /// </summary>
        [JsonProperty("ChatId")]
        [JsonPropertyName("ChatId")]
        public int? ChatId { get; set; }

        /// <summary>
        /// Request Status.
        /// </summary>
        [JsonProperty("Status")]
        [JsonPropertyName("Status")]
        public CarpoolRequestStatus? RequestStatus { get; set; }

        /// <summary>
        /// Passenger name.
        /// </summary>
        [JsonProperty("PassengerName")]
        [JsonPropertyName("PassengerName")]
        public string PassengerName { get; set; }
    }
}
