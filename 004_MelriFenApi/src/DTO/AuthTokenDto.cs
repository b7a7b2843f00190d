/*
 * Builds the JSON body of a token request in one of two forms: the constructor makes a
 * refresh-token grant, while FromPhoneNumber makes a password grant carrying the phone number,
 * sent under "userName", and the passcode.
 */
using MelriFen.Api.Dto.Constants;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto {
    public class AuthTokenDto {
        [JsonProperty("userName")]
        public string PhoneNumber{ get; set; }

        [JsonProperty("grant_type")]
        public string GrantType { get; private set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; private set; }

        [JsonProperty("passCode")]
        public string Passcode{ get; internal set; }

        public AuthTokenDto(string refreshToken)
        {
            RefreshToken = refreshToken;
            GrantType = LoginConstants.GrantTypeRefreshToken;
        }

        public static AuthTokenDto FromPhoneNumber(string phoneNumber, string passcode = null)
        {
            // Passing null leaves RefreshToken null, and the initializer then overwrites the
            // refresh grant type that the constructor set.
            return new AuthTokenDto(null)
            {
                GrantType = LoginConstants.GrantTypePassword,
                PhoneNumber = phoneNumber,
                Passcode = passcode
            };
        }
    }
}
