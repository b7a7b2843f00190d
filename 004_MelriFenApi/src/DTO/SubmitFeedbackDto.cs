/*
 * Feedback payload whose JSON keys match the property names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelriFen.Api.Dto
{
    public class SubmitFeedbackDto
    {
        /// <summary>
        /// The ids and Rating are nullable ints, so any of them can be sent as null instead of 0.
        /// </summary>
        [JsonProperty("FeedbackId")]
        public int? FeedbackId { get; set; }

        [JsonProperty("ReservationId")]
        public int? ReservationId { get; set; }

        [JsonProperty("VehicleId")]
        public int? VehicleId { get; set; }

        [JsonProperty("Text")]
        public string Text { get; set; }

        [JsonProperty("Images")]
        public List<string> Images { get; set; }


        [JsonProperty("Rating")]
        public int? Rating { get; set; }
    }
}
