using Newtonsoft.Json;
using System.Collections.Generic;
using MelriFen.Api.DTO.Enum;

namespace MelriFen.Api.DTO
{ 
    /// <summary>
    /// Help articles for the app, grouped by the screen they belong to; each ArticlesLocation key
    /// maps to its list of articles.
    /// </summary>
    public class IntercomHelpArticlesDto
    {
        [JsonProperty("Articles")]
        public Dictionary<ArticlesLocation, List<IntercomArticleDto>> Articles { get; set; }
    }
}
