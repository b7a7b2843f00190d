using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Images holds strings as sent by the client; the list is null if omitted.
    /// </summary>
    public class DamageReportDto
    {
        [JsonPropertyName("VehicleId")]
        public int VehicleId { get; set; }

        [JsonPropertyName("Images")]
        public List<string> Images { get; set; }

        [JsonPropertyName("Comment")]
        public string Comment { get; set; }
    }
}
