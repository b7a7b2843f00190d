/*
 * Request body that pairs a phone number with the email to set.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class SetEmailParameterDto
    {
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
