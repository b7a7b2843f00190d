/*
 * Carries the agreement link read from the "agreement_url" JSON field.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class AgreementUrlDto
    {
        [JsonProperty("agreement_url")]
        public string AgreementUrl { get; set; }
    }
}
