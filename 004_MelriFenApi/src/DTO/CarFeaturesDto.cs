/*
 * Flags a car's equipment as snake_case booleans; any flag absent from the JSON deserializes as
 * false.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
	public class CarFeaturesDto
	{
		[JsonProperty("air_conditioning")]
		public bool AirConditioning  { get; set; }

		[JsonProperty("usb")]
		public bool USB  { get; set; }

		[JsonProperty("bluetooth")]
		public bool Bluetooth  { get; set; }

		[JsonProperty("navigation")]
		public bool Navigation  { get; set; }
		
		[JsonProperty("child_seat")]
		public bool ChildSeat  { get; set; }
	}
}
