using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Passcode result; a retry time present means the limit was hit.
    /// </summary>
    public class PasscodeResponseDto
    {
        /// <summary>
        /// Is passcode retry limit reached
        /// </summary>
        public bool IsRetryCountLimitReached => PasscodeRetryDateTime.HasValue;
        /// <summary>
        /// Passcode retry to wait till local date time
        /// </summary>
        [JsonPropertyName("passCodeRetryTime")]
        public DateTime? PasscodeRetryDateTime { get; set; }
        /// <summary>
        /// Jwt for fuel cards registration
        /// </summary>
        [JsonPropertyName("Token")]
        public string Token { get; set; }
        /// <summary>
        /// Life time span in seconds
        /// </summary>
        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }
    }
}
