/*
 * Carries an agreement's title, URL, confirmed flag, action label, type and enforcement time for
 * Newtonsoft.Json.
 */
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
    public class AgreementDto
    {
        /// <summary>
        /// A bare JsonProperty uses the property name as the key, which Newtonsoft matches
        /// case-insensitively when reading.
        /// </summary>
        [JsonProperty]
        public string Title { get; set; }
        [JsonProperty]
        public bool Confirmed { get; set; }
        [JsonProperty]
        public string Url { get; set; }
        [JsonProperty("agree_action_label")]
        public string AgreeActionLabel { get; set; }
        [JsonProperty("agreement_type")]
        public AgreementType AgreementType { get; set; }
        [JsonProperty("enforcement_datetime")]
        public DateTime EnforcementDateTime { get; set; }
    }
}
