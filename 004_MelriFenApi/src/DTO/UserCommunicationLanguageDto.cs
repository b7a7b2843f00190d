/*
 * Carries one language string under the lowercase JSON key language.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class UserCommunicationLanguageDto
    {
        [JsonProperty("language")]
        public string Language { get; set; }
    }
}
