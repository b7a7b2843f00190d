/*
 * JSON shape for registering a payment card: the card's token, masked digits, expiry and receipt,
 * plus optional company details. ValidTo is a non-nullable DateTime, so a missing value becomes
 * DateTime.MinValue. CompanyId is nullable and stays null when absent.
 */
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
    public class JudoRegisterPaymentCardDto
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("token")]
        public string Token { get; set; }
        [JsonProperty("last_four")]
        public string LastFour { get; set; }
        [JsonProperty("valid_to")]
        public DateTime ValidTo { get; set; }
        [JsonProperty("cvv")]
        public string CVV { get; set; }
        [JsonProperty("receipt_id")]
        public string ReceiptId { get; set; }
        [JsonProperty("company_id")]
        public int? CompanyId { get; set; }
        [JsonProperty("company_code")]
        public string CompanyCode { get; set; }
        [JsonProperty("company_name")]
        public string CompanyName { get; set; }
        [JsonProperty("company_address")]
        public string CompanyAddress { get; set; }
        [JsonProperty("company_vat_code")]
        public string CompanyVATCode { get; set; }
    }
}
