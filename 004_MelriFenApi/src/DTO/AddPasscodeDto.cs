using Newtonsoft.Json;

namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Body sent to add a passcode, serialized as "pass_code".
    /// </summary>
    public class AddPasscodeDto
    {
        [JsonProperty("pass_code")]
        public string Passcode { get; set; }
    }
}
