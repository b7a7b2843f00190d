/*
 * Collects error fields from differing response shapes; "message" and "Message" land in separate
 * properties.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
	public class ErrorResponseDto
	{
		[JsonProperty("message")]
		public string Message { get; set; }

		[JsonProperty("Message")]
		public string OtherMessage { get; set; }

		[JsonProperty("error_description")]
		public string ErrorDescription { get; set; }

		[JsonProperty("error")]
		public string Error { get; set; }
	}
}
