/*
 * Username plus the confirmation code used to confirm a phone, with camelCase JSON keys.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class UserConfirmPhoneDto
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("confirmationCode")]
        public string ConfirmationCode { get; set; }        
    }
}
