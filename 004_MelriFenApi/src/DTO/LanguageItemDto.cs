using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// One text in five languages; each property maps to its own JSON key, and a language the back
    /// end omits stays null.
    /// The keys are two-letter codes and the Estonian key is EE.
    /// </summary>
    public class LanguageItemDto
    {
        [JsonProperty("EN")]
        [JsonPropertyName("EN")]
        public String EnglishValue { get; set; }
        [JsonProperty("LT")]
        [JsonPropertyName("LT")]
        public String LithuanianValue { get; set; }
        [JsonProperty("LV")]
        [JsonPropertyName("LV")]
        public String LatvianValue { get; set; }
        [JsonProperty("EE")]
        [JsonPropertyName("EE")]
        public String EstonianValue { get; set; }
        [JsonProperty("RU")]
        [JsonPropertyName("RU")]
        public String RussianValue { get; set; }
    }
}
