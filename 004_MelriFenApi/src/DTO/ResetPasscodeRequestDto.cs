/*
 * Carries a token and confirmation code as the JSON body of a passcode reset request.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class ResetPasscodeRequestDto
    {
        [JsonProperty("token")]
        public string Token { get; set; }
        [JsonProperty("confirmationCode")]
        public string ConfirmationCode { get; set; }
    }
}
