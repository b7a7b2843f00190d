/*
 * Holds an old and a new password under fixed JSON names; the parameterless constructor allows
 * creating it empty.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Models;

public class ChangePasswordDto
{
    public ChangePasswordDto()
    {

    }
    public ChangePasswordDto(string oldPass, string newPass) : this()
    {
        OldPassword = oldPass;
        NewPassword = newPass;
    }

    [JsonProperty("oldPassword")]
    public string OldPassword { get; set; }
    [JsonProperty("newPassword")]
    public string NewPassword { get; set; }
}
