/*
 * Reports a single flag telling whether the user has a rent.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
	public class MyBeeDataDto
	{
		[JsonProperty("has_rent")]
		public bool HasRent { get; set; }
	}
}
