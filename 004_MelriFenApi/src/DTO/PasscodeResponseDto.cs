using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Passcode result; a retry time present means the limit was hit.
    /// </summary>
    public class PasscodeResponseDto
    {
        /// <summary>
        /// No name is given, so the JSON key is the property name "Token".
        /// Jwt for fuel cards registration
        /// </summary>
        [JsonProperty]
        [JsonPropertyName("Token")]
        public string Token { get; set; }

        /// <summary>
        /// Lifetime of the token as a plain count.
        /// Life time span in seconds
        /// </summary>
        [JsonProperty("expires_in")]
        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Passcode retry to wait till local date time
        /// </summary>
        [JsonProperty("passCodeRetryTime")]
        [JsonPropertyName("passCodeRetryTime")]
        public DateTime? PasscodeRetryDateTime { get; set; }

        /// <summary>
        /// True whenever the back end sends a retry time at all; the time's value is not checked.
        /// Is passcode retry limit reached
        /// </summary>
        public bool IsRetryCountLimitReached => PasscodeRetryDateTime.HasValue;
    }
}
