using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Finish registration parameters.
    /// </summary>
    public class FinishRegistrationDto
    {
        /// <summary>
        /// This is the only constructor, so every instance needs all four values up front. The
        /// serialized keys differ from the parameter names: phoneNumber is sent as "phone" and
        /// firstName as "name".
        /// </summary>
        public FinishRegistrationDto(string email, string phoneNumber, string firstName, string lastName)
        {
            Email = email;
            Phone = phoneNumber;
            FirstName = firstName;
            LastName = lastName;
        }

        /// <summary>
        /// Person email.
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Person phone number.
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Person firstname.
        /// </summary>
        [JsonProperty("name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Person last name.
        /// </summary>
        [JsonProperty("last_name")]
        public string LastName { get; set; }
    }
}
