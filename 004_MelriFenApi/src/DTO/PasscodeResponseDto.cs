using Newtonsoft.Json;
using System;

namespace MelriFen.Api.DTO
{
    public class PasscodeResponseDto
    {
        /// <summary>
        /// No name is given, so the JSON key is the property name "Token".
        /// </summary>
        [JsonProperty]
        public string Token { get; set; }

        /// <summary>
        /// Lifetime of the token as a plain count.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("passCodeRetryTime")]
        public DateTime? PasscodeRetryDateTime { get; set; }

        /// <summary>
        /// True whenever the back end sends a retry time at all; the time's value is not checked.
        /// </summary>
        public bool IsRetryCountLimitReached => PasscodeRetryDateTime.HasValue;
    }
}
