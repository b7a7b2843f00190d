using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Models
{
    /// <summary> Radar model </summary>
    public class RadarModel
    {
        /// <summary> Id of radar </summary>
        [JsonProperty("id")]
        public int Id { get; set; }
        /// <summary> Longitude of radar </summary>
        [JsonProperty("longitude")]
        public double Longitude { get; set; }
        /// <summary> Latitude OF radar </summary>
        [JsonProperty("latitude")]
        public double Latitude { get; set; }
        /// <summary> Radar's radius </summary>
        [JsonProperty("radius")]
        public double Radius { get; set; }
        /// <summary> Validity of radar </summary>
        [JsonProperty("valid_from")]
        public DateTimeOffset ValidFrom { get; set; }
        /// <summary>Determines whether car needs to be reserved automaticly </summary>
        [JsonProperty("auto_reserve_car")]
        public bool AutoReserveCar { get; set; }
        /// <summary> Filter's model </summary>
        [JsonProperty("filter")]
        public RadarFilterModel RadarFilter { get; set; }

        /// <summary>
        /// Two radars are equal when their ids match, whatever their area, filter or validity; sets
        /// and lookups treat an edited radar as the same entry.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RadarModel model &&
                   Id == model.Id;
        }

        /// <summary>
        /// Hashes only Id so that it stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = -136033721;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            return hashCode;
        }

        [JsonProperty("IsQuickRadar")] public bool IsQuickRadar { get; set; }
    }
}
