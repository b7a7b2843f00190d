using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Change email dto.
    /// </summary>
    public class ChangeEmailDto
    {
        /// <summary>
        /// Person email.
        /// Lowercase key email is the wire name.
        /// </summary>
        [JsonProperty("email")]
        [JsonPropertyName("email")]
        public string Email { get; set; }
    }
}
