using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Change email dto.
    /// </summary>
    public class ChangeEmailDto
    {
        /// <summary>
        /// Person email.
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
