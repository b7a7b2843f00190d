namespace MelriFen.Api.DTO
{
    /// <summary>
    /// Costom pricing package parameters.
    /// </summary>
    public class CustomPackageParametersDto
    {
        /// <summary>
        /// No JsonProperty here, so Newtonsoft.Json uses the property names as JSON keys.
        /// </summary>
        public int Minutes { get; set; }

        public int Km { get; set; }
    }
}
