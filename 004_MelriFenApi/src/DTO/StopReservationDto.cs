/*
 * Carries a position and a cancel reason, with a comment and a picture list, as one JSON body.
 */
namespace MelriFen.Api.Dto
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class StopReservationDto
    {
        /// <summary>
        /// Leaves every property at its default: null coordinates, CancelReasonId zero, and a null
        /// comment and list.
        /// </summary>
        public StopReservationDto()
        {
        }

        /// <summary>
        /// Sets only the coordinates; the cancel reason fields keep their defaults.
        /// </summary>
        public StopReservationDto(decimal? longitude, decimal? latitude)
        {
            this.Longitude = longitude;
            this.Latitude = latitude;
        }

        [JsonProperty("Longitude")]
        public decimal? Longitude { get; set; }

        [JsonProperty("Latitude")]
        public decimal? Latitude { get; set; }

        [JsonProperty("CancelReasonId")]
        public int CancelReasonId { get; set; }

        [JsonProperty("CancelReasonComment")]
        public string CancelReasonComment { get; set; }

        [JsonProperty("CancelReasonPictures")]
        public List<string> CancelReasonPictures { get; set; }
    }
}
