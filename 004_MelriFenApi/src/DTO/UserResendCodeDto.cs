/*
 * Carries a username, the current phone and a new phone under the camelCase JSON keys that
 * JsonProperty sets.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class UserResendCodeDto
    {
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("newPhone")]
        public string NewPhone { get; set; }
    }
}
