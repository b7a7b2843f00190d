using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Body sent to add a passcode, serialized as "pass_code".
    /// Sent with the snake_case key pass_code under System.Text.Json.
    /// </summary>
    public class AddPasscodeDto
    {
        [JsonProperty("pass_code")]
        [JsonPropertyName("pass_code")]
        public string Passcode { get; set; }
    }
}
