using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Confirm registration parameters dto.
    /// </summary>
    public class ConfirmRegistrationParametersDto
    {
        /// <summary>
        /// Person phone number.
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Come from sms for phone number confirmation.
        /// </summary>
        [JsonProperty("confirmation_code")]
        public string ConfirmationCode { get; set; }
    }
}
