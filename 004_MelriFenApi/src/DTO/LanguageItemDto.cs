using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// One text in five languages; each property maps to its own JSON key, and a language the back
    /// end omits stays null.
    /// </summary>
    public class LanguageItemDto
    {
        [JsonProperty("EN")]
        public String EnglishValue { get; set; }
        [JsonProperty("LT")]
        public String LithuanianValue { get; set; }
        [JsonProperty("LV")]
        public String LatvianValue { get; set; }
        [JsonProperty("EE")]
        public String EstonianValue { get; set; }
        [JsonProperty("RU")]
        public String RussianValue { get; set; }
    }
}
