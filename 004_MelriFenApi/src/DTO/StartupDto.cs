/*
 * Startup bundle: available services, the user's profile, saved credit cards and news summaries,
 * each read from its own key and null when that key is missing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelriFen.Api.Dto
{
    public class StartupDto
    {
        [JsonProperty("available_services")]
        public List<ServiceDto> AvailableServices { get; set; }

        [JsonProperty("user_profile")]
        public ProfileDataDto ProfileData { get; set; }

        [JsonProperty("user_credit_cards")]
        public List<CreditCardDto> CreditCards { get; set; }

        [JsonProperty("all_news")]
        public NewsSummariesDto News { get; set; }
    }
}
