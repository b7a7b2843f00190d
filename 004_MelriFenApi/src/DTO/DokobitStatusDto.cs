/*
 * Wraps one DriverLicenseStatus value carried in a JSON field named ValidationStatus.
 */
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    public class DokobitStatusDto
    {
        [JsonPropertyName("ValidationStatus")]
        public DriverLicenseStatus ValidationStatus { get; set; }
    }
}
