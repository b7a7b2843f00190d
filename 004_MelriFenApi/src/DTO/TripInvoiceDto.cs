/*
 * Reads the JSON key PdfDownloadUrl into DownloadUrl, a single link string.
 */
namespace MelriFen.Api.Dto
{
    using Newtonsoft.Json;

    public class TripInvoiceDto
    {
        [JsonProperty("PdfDownloadUrl")]
        public string DownloadUrl { get; set; }
    }
}
