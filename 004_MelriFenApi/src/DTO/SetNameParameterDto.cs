/*
 * Request body that pairs a phone number with a name; FirstName is sent under the key "name".
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class SetNameParameterDto
    {
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("name")]
        public string FirstName { get; set; }
        [JsonProperty("last_name")]
        public string LastName { get; set; }
    }
}
