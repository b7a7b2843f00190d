/*
 * Holds payment-gateway settings as plain strings, including a token, a secret and an id. The
 * Environment key is capitalised, unlike the other snake_case keys.
 */
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
    public class JudoPayAppSettingsDto
    {
        [JsonProperty("judo_token")]
        public string JudoToken { get; set; }

        [JsonProperty("judo_secret")]
        public string JudoSecret { get; set; }

        [JsonProperty("judo_id")]
        public string JudoId { get; set; }

        [JsonProperty("customer_reference")]
        public string CustomerReference { get; set; }

        [JsonProperty("Environment")]
        public string Environment { get; set; }

        [JsonProperty("webhook_link")]
        public string WebhookLink { get; set; }
    }
}
