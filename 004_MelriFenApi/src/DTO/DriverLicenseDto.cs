/*
 * Reads a driver licence's expiry date, which stays null when absent, and its check status from
 * JSON.
 */
using System;
using MelriFen.Api.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class DriverLicenseDto
    {
        [JsonProperty("valid_to")]
        public DateTime? ExpirationDate { get; set; }
        [JsonProperty("check_status")]
        public DriverLicenseStatus Status { get; set; }
    }
}
