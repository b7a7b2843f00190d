using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Change phone number dto.
    /// </summary>
    public class ChangePhoneNumberDto
    {
        /// <summary>
        /// Person phone number.
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Come from sms for phone verification.
        /// </summary>
        [JsonProperty("confirmation_Code")]
        public string ConfirmationCode { get; set; }
    }
}
