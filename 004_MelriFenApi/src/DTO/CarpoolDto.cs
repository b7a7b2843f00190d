/*
 * Holds one carpool offer: the driver's name, the departure time, and the destination as an
 * address plus latitude and longitude.
 */
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
	public class CarpoolDto
	{
		[JsonProperty("drivers_name")]
		public string DriversName  { get; set; }

		/// <summary>
		/// Not nullable, so a missing value deserializes as DateTime.MinValue.
		/// </summary>
		[JsonProperty("departure_time")]
		public DateTime DepartureTime  { get; set; }

		[JsonProperty("destination_address")]
		public string DestinationAddress  { get; set; }

		[JsonProperty("destination_lat")]
		public double Latitude  { get; set; }

		[JsonProperty("destination_long")]
		public double Longitude  { get; set; }
	}
}
