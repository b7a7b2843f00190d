using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Reason for reservation finish/cancel
    /// </summary>
    public class ReasonItemDto
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty]
        public int Id { get; set; }
        /// <summary>
        /// Icon id
        /// </summary>
        [JsonProperty]
        public int IconId { get; set; }
        /// <summary>
        /// Title
        /// </summary>
        [JsonProperty]
        public string Title { get; set; }
        /// <summary>
        /// Require photos
        /// </summary>
        [JsonProperty]
        public bool RequirePhotos { get; set; }

        [JsonProperty("FeedbackType")] public MelriFen.Api.Dto.Enum.FeedbackType FeedbackType { get; set; }
    }
}
