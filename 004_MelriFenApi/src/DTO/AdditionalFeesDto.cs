/*
 * Holds one extra fee's title and amount, read from lowercase JSON keys.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto {
    public class AdditionalFeesDto 
    {
        [JsonProperty("amount")]
        public double Amount { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
