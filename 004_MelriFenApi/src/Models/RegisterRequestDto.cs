/*
 * Carries sign-up data with JSON names set by attributes; nullable consent flags allow leaving a
 * choice unset.
 */
using System.Dynamic;
using Newtonsoft.Json;

namespace MelriFen.Api.Models;

public class RegisterRequestDto
{
    /// <summary>
    /// Every instance built here sets AcceptsUserAgreements to true; no parameter controls it.
    /// </summary>
    public RegisterRequestDto(string email, string password, string name, string lastName, string phone, string deviceId, bool? acceptsAdvertisingPush, bool? acceptsAdvertisingEmail, bool? acceptsPartnerAdvertisingPush, bool? acceptsPartnerAdvertisingEmail)
    {
        Email = email;
        Password = password;
        Name = name;
        LastName = lastName;
        Phone = phone;
        DeviceId = deviceId;
        AcceptsAdvertisingPush = acceptsAdvertisingPush;
        AcceptsAdvertisingEmail = acceptsAdvertisingEmail;
        AcceptsPartnerAdvertisingPush = acceptsPartnerAdvertisingPush;
        AcceptsPartnerAdvertisingEmail = acceptsPartnerAdvertisingEmail;
        AcceptsUserAgreements = true;
    }
    /// <summary>
    /// The email is written under the JSON key username, the same key ResetPasswordRequestDto uses.
    /// </summary>
    [JsonProperty("username")]
    public string Email { get; set; }
    [JsonProperty("password")]
    public string Password { get; set; }
    [JsonProperty("name")]
    public string Name { get; set; }
    [JsonProperty("lastName")]
    public string LastName { get; set; }
    [JsonProperty("phone")]
    public string Phone { get; set; }
    [JsonProperty("deviceId")]
    public string DeviceId { get; set; }
    /// <summary>
    /// The four advertising properties map to notification keys, so each JSON name differs from its
    /// property name; renaming either side changes the JSON shape.
    /// </summary>
    [JsonProperty("acceptsPushNotifications")]
    public bool? AcceptsAdvertisingPush { get; set; }
    [JsonProperty("acceptsEmailNotifications")]
    public bool? AcceptsAdvertisingEmail { get; set; }
    [JsonProperty("acceptsPartnerPushNotifications")]
    public bool? AcceptsPartnerAdvertisingPush { get; set; }
    [JsonProperty("acceptsPartnerEmailNotifications")]
    public bool? AcceptsPartnerAdvertisingEmail { get; set; }
    /// <summary>
    /// Not nullable, so the key always carries a boolean.
    /// </summary>
    [JsonProperty("acceptsUserAgreements")]
    public bool AcceptsUserAgreements { get; set; }
}
