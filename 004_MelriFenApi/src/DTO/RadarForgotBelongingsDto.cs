using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Asks for a radar around the user to find the car of a finished reservation again.
    /// </summary>
    public class RadarForgotBelongingsDto
    {
        /// <summary>
        /// Id of the reservation whose car is looked for.
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }

        [JsonProperty("Latitude")]
        public double Latitude { get; set; }

        [JsonProperty("Longitude")]
        public double Longitude { get; set; }
    }
}
