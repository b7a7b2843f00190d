using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Person Dto.
    /// </summary>
    public class CreatePersonalUserDto
    {
        /// <summary>
        /// User email.
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Some code. Not specified.
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
    }
}
