using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// "How to use" items dto.
    /// </summary>
    public class IntercomArticleDto
    {
        /// <summary>
        /// Article Id.
        /// </summary>
        [JsonProperty("ArticleId")]
        public string ArticleId { get; set; }

        /// <summary>
        /// Article title.
        /// </summary>
        [JsonProperty("Title")]
        public string Title { get; set; }

        /// <summary>
        /// App story id.
        /// </summary>
        [JsonProperty("AppStoryId")]
        public int? AppStoryId { get; set; }

        /// <summary>
        /// IconUrl.
        /// </summary>
        [JsonProperty("IconUrl")]
        public string IconUrl { get; set; }

        /// <summary>
        /// Description.
        /// </summary>
        [JsonProperty("Description")]
        public string Description { get; set; }
    }
}
