using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Reservation cancellation and finish reasons
    /// </summary>
    public class ReasonsDto
    {
        /// <summary>
        /// Reasons available for reservation finishing
        /// </summary>
        [JsonProperty]
        public ReasonItemDto[] ReservationFinishReasons { get; set; }
        /// <summary>
        /// Reasons available for reservation cancellation
        /// </summary>
        [JsonProperty]
        public ReasonItemDto[] ReservationCancelReasons { get; set; }
    }
}
