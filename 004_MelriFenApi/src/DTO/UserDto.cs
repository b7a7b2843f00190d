/*
 * Maps a token response: the access and refresh tokens, expiry and account data. Assigning Token,
 * whether in code or while deserializing access_token, runs DecodeToken, which rebuilds Countries
 * and UserIds from the JWT payload. Both stay null until the first assignment, and each new
 * assignment replaces them. IssueDate and PasscodeToken are not in the JSON, so the caller must
 * set them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelriFen.Api.Dto
{
    public class UserDto
    {
        [JsonProperty("access_token")]
        public string Token
        {
            get { return this._accessToken; }
            set
            {
                this._accessToken = value;
                // A null token still leaves both collections empty rather than null.
                this.DecodeToken();
            }
        }
        public List<string> Countries
        {
            get { return this._countries; }
        }

        public Dictionary<string, string> UserIds
        {
            get { return this._userIds; }
        }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonIgnore]
        public DateTime IssueDate { get; set; }

        [JsonProperty("secure_storage_name")]
        public string Name { get; set; }

        [JsonProperty("secure_storage_is_company")]
        public bool IsCompany { get; set; }

        [JsonProperty("secure_storage_company_name")]
        public string CompanyName { get; set; }

        [JsonProperty("accounts")]
        public AccountInfoDto[] Accounts { get; set; }

        [JsonProperty("pass_code_needed")]
        public bool PassCodeNeeded { get; set; }

        [JsonIgnore]
        public string PasscodeToken { get; set; }

        private void DecodeToken()
        {
            this._countries = new List<string>();
            this._userIds = new Dictionary<string, string>();

            if (this.Token == null)
            {
                return;
            }

            try
            {
                var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
                // ReadToken only parses the token and does not check its signature or lifetime. If
                // the input is not a JWT, an exception is thrown and the outer catch leaves both
                // collections empty.
                var securityToken = handler.ReadToken(this.Token) as System.IdentityModel.Tokens.Jwt.JwtSecurityToken;
                var payload = securityToken.Payload;
                var availableCountries = new string[] { "LT", "LV", "EE" };
                // Codes are checked in the order LT, LV, EE, and each one whose claim exists is
                // added even when no user id is found. For example, claims LT = {"userId":"42"}
                // and EE = "x" give Countries [LT, EE] and UserIds {LT: 42}.
                foreach (var countryCode in availableCountries.Where(countryCode => payload.ContainsKey(countryCode)))
                {
                    this._countries.Add(countryCode);
                    var countryClaim = payload.GetValueOrDefault(countryCode);

                    try
                    {
                        // If a claim value is not a string, this cast throws InvalidCastException.
                        // The inner catch does not handle it, so the outer catch ends the loop and
                        // keeps what was collected so far.
                        var countryPayload = JObject.Parse((string)countryClaim);
                        var countryUserId = countryPayload["userId"]?.ToString();
                        if (!string.IsNullOrEmpty(countryUserId))
                        {
                            this._userIds.Add(countryCode, countryUserId);
                        }
                    }
                    catch (JsonReaderException)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private String _accessToken;
        private List<String> _countries;
        private Dictionary<String, String> _userIds;
    }
}
