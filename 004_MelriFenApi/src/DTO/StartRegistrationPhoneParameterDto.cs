/*
 * Request body holding a phone number under the lowercase JSON key "phone".
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class StartRegistrationPhoneParameterDto
    {
        [JsonProperty("phone")]
        public string Phone { get; set; }
    }
}
