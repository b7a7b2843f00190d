/*
 * Holds filter chips, filtered service IDs and an optional vehicle ID, keyed in JSON as
 * filter_chips, services and SpecificVehicleId.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Models;

public class RadarFilterModel
{
    [JsonProperty("filter_chips")]
    public List<ServiceFilterChip> FilterChips { get; set; }

    [JsonProperty("services")]
    public List<int> FilterServices { get; set; } //ID's of filtered services

    [JsonProperty("SpecificVehicleId")] public int? SpecificVehicleId { get; set; }
}
