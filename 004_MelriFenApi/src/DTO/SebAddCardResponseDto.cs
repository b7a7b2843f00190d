namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// Returned when starting card saving; the Uid is later sent back in SebFinishCardRequestDto.
    /// </summary>
    public class SebAddCardResponseDto
    {
        /// <summary>
        /// Token for card saving identification
        /// </summary>
        [JsonProperty]
        public string Uid { get; set; }
        /// <summary>
        /// Link to third-party payment system
        /// </summary>
        [JsonProperty]
        public string PaymentLink { get; set; }
    }
}
