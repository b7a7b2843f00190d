namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// Account info having all required fields filled
    /// </summary>
    public class AccountInfoDto
    {
        /// <summary>
        /// Flag showing if account type set to company
        /// </summary>
        [JsonProperty("is_company")]
        public bool IsCompany { get; set; }
        /// <summary>
        /// User's email
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("company_name")] public string CompanyName { get; set; }
    }
}
