/*
 * One payment entry with a card type, a name and an amount; the type is written as its enum name,
 * not a number.
 */
using Newtonsoft.Json;
using System;
using MelriFen.Api.Enum;

namespace MelriFen.Api.Dto
{
    public class PaymentsDto
    {
        [JsonProperty("type")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public CreditCardType Type { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("amount")]
        public Double Amount { get; set; }

    }
}
