using MelriFen.Api.Dto.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Articles are grouped by location; a missing key throws on indexing, so use TryGetValue.
    /// </summary>
    public class IntercomHelpArticlesDto
    {
        [JsonPropertyName("Articles")]
        public Dictionary<ArticlesLocation, List<IntercomArticleDto>> Articles { get; set; } 
    }
}
