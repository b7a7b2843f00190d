/*
 * Wraps one email address, named username in JSON.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Models;

public class ResetPasswordRequestDto
{
    public ResetPasswordRequestDto(string email)
    {
        Email = email;
    }

    [JsonProperty("username")]
    public string Email { get; set; }
}
