using MelriFen.Api.DTO.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Request Dto. Request is a request for specific ride.
    /// </summary>
    public class CarpoolRequestDto
    {
        /// <summary>
        /// Request Id.
        /// </summary>
        [JsonProperty("RequestId")]
        public int RequestId { get; set; }

        /// <summary>
        /// Chat id.
        /// </summary>
        [JsonProperty("ChatId")]
        public int? ChatId { get; set; }

        /// <summary>
        /// Request Status.
        /// </summary>
        [JsonProperty("Status")]
        public CarpoolRequestStatus? RequestStatus { get; set; }

        /// <summary>
        /// Passenger name.
        /// </summary>
        [JsonProperty("PassengerName")]
        public string PassengerName { get; set; }
    }
}
