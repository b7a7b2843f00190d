/*
 * Carries a phone number and a user name under the JSON keys phone and userName.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class ResendConfirmationDto
    {
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("userName")]
        public string Username { get; set; }
    }
}
