using Newtonsoft.Json;
using System.Collections.Generic;
using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Help articles for the app, grouped by the screen they belong to; each ArticlesLocation key
    /// maps to its list of articles.
    /// Articles are grouped by location; a missing key throws on indexing, so use TryGetValue.
    /// </summary>
    public class IntercomHelpArticlesDto
    {
        [JsonProperty("Articles")]
        [JsonPropertyName("Articles")]
        public Dictionary<ArticlesLocation, List<IntercomArticleDto>> Articles { get; set; }
    }
}
