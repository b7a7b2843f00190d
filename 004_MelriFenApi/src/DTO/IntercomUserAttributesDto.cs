/*
 * Serialised by Newtonsoft.Json with snake_case names set on each property, so renaming a C#
 * property does not change the JSON keys.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Custom attributes of the user sent to the support chat.
    /// </summary>
    public class IntercomUserAttributesDto
    {
        [JsonProperty("current_country")]
        public string CurrentCountry { get; set; }

        [JsonProperty("has_reservation")]
        public bool HasReservation { get; set; }

        [JsonProperty("reservation_id")]
        public string ReservationId { get; set; }

        [JsonProperty("app_language")]
        public string AppLanguage { get; set; }

        /// <summary>
        /// It is nullable, so with default settings an unset value is written as null rather than
        /// false.
        /// </summary>
        [JsonProperty("is_company")]
        public bool? IsCompany { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }
    }
}
