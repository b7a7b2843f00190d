using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// One passenger request on a listing, shown to the driver.
    /// </summary>
    public class CarpoolRequestDto
    {
        [JsonPropertyName("RequestId")]
        public int RequestId { get; set; }
        /// <summary>
        /// Null when no chat is attached to the request.
        /// </summary>
        [JsonPropertyName("ChatId")]
        public int? ChatId { get; set; }
        [JsonPropertyName("Status")]
        public CarpoolRequestStatus? RequestStatus { get; set; }
        [JsonPropertyName("PassengerName")]
        public string PassengerName { get; set; }
    }
}
