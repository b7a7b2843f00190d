/*
 * Holds one company search result read from snake_case JSON, plus extra address fields keyed by
 * their C# names and a flag that stays out of JSON.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
	public class CompanySearchDto
	{
		[JsonProperty("id")]
		public int? Id { get; set; }

		[JsonProperty("company_code")]
		public string CompanyCode { get; set; }

		[JsonProperty("company_name")]
		public string CompanyName { get; set; }

		[JsonProperty("company_vat_code")]
		public string CompanyVATCode { get; set; }

		[JsonProperty("company_address")]
		public string CompanyAddress { get; set; }

		[JsonProperty("company_email")]
		public string CompanyEmail { get; set; }

		/// <summary>
		/// Excluded from serialization in both directions, so only code ever sets it.
		/// </summary>
		[JsonIgnore]
		public bool IsLast { get; set; }

        public string CompanyAddress2 { get; set; }

        public string CompanyCity { get; set; }

        public string CompanyCountry { get; set; }

        public string CompanyZipCode { get; set; }
    }
}
