namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// Id of device which user accepted agreement on
    /// </summary>
    public class AcceptAgreementDto
    {
        /// <summary>
        /// Sent under the snake_case key "device_id".
        /// </summary>
        [JsonProperty("device_id")]
        public string DeviceId { get; set; }
    }
}
