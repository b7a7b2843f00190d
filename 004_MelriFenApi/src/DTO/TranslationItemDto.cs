/*
 * One translated value and its language, keyed "lang" and "value".
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class TranslationItemDto
    {
        [JsonProperty("lang")]
        public string Language { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
