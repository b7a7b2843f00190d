using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    public class ChangeEmailDto
    {
        /// <summary>
        /// Lowercase key email is the wire name.
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }
    }
}
