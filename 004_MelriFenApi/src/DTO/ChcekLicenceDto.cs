/*
 * Pairs an applicant identifier with an address for a licence check.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
	public class ChcekLicenceDto
	{
		[JsonProperty("applicant_id")]
		public string ApplicantId { get; set; }

		[JsonProperty("address")]
		public string Address { get; set; }
	}
}
