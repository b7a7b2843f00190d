/*
 * Links a URL to a language; both JSON keys match the property names.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class TranslationUrlDto
    {
        [JsonProperty]
        public string Url { get; set; }
        [JsonProperty]
        public string Language { get; set; }
    }
}
