using MelriFen.Api.DTO.Enum;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MelriFen.Api.DTO {
    public class CarpoolDetailsDto 
    {
      /// <summary>
      /// Null when there is no chat with the driver.
      /// </summary>
      [JsonProperty("ChatToDriverId")]
      public int? ChatToDriverId { get; set; }
      [JsonProperty("AddressFrom")]
      public string AddressFrom { get; set; }
      [JsonProperty("AddressTo")]
      public string AddressTo { get; set; }
      [JsonProperty("DepartureDateTime")]
      public DateTime DepartureDateTime { get; set; }
      [JsonProperty("TotalSeats")]
      public int TotalSeats { get; set; }
      /// <summary>
      /// Nullable, unlike TotalSeats, so the service may leave it out.
      /// </summary>
      [JsonProperty("RemainingSeats")]
      public int? RemainingSeats { get; set; }
      /// <summary>
      /// Not nullable here, so a missing or null price cannot be read as the nullable price at
      /// creation is.
      /// </summary>
      [JsonProperty("Price")]
      public decimal Price { get; set; }
      [JsonProperty("DriverName")]
      public string DriverName { get; set; }
      [JsonProperty("IsDriver")]
      public bool IsDriver { get; set; }
      [JsonProperty("VehicleType")]
      public CarpoolVehicleTypeEnum VehicleType { get; set; }
      [JsonProperty("VehicleDescription")]
      public string VehicleDescription { get; set; }
      [JsonProperty("Comment")]
      public string Comment { get; set; }
      /// <summary>
      /// The JSON name is CurrentStatus; null when there is no status.
      /// </summary>
      [JsonProperty("CurrentStatus")]
      public CarpoolRequestStatus? CarpoolStatus { get; set; }
      [JsonProperty("Requests")]
      public List<CarpoolRequestDto> Requests { get; set; }
    }
}
