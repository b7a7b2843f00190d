using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Register push device parameters
    /// </summary>
    public class RegisterPushDto
    {
        /// <summary>
        /// Internal os specific device id
        /// </summary>
        [JsonProperty]
        public string InternalDeviceId { get; set; }
        /// <summary>
        /// Identification
        /// </summary>
        [JsonProperty]
        public string Identification { get; set; }
        /// <summary>
        /// Push token
        /// </summary>
        [JsonProperty]
        public string Token { get; set; }
        /// <summary>
        /// Application id
        /// </summary>
        [JsonProperty]
        public string AppId { get; set; }
    }
}
