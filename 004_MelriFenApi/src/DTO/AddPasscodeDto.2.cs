using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Sent with the snake_case key pass_code under System.Text.Json.
    /// </summary>
    public class AddPasscodeDto
    {

        [JsonPropertyName("pass_code")]
        public string Passcode { get; set; }
    }
}
