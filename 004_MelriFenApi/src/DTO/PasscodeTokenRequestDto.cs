/*
 * Request body that sends the user's passcode under the JSON key pass_code.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class PasscodeTokenRequestDto
    {
        [JsonProperty("pass_code")]
        public string Passcode { get; set; }
    }
}
