/*
 * Describes a saved payment card; StringEnumConverter makes its type and owner enums travel as
 * names rather than numbers.
 */
using MelriFen.Api.Enum;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace MelriFen.Api.Dto
{
	public class CreditCardDto
	{
		/// <summary>
		/// A JsonProperty with no name keeps the C# property name, here Id, as the JSON key.
		/// </summary>
		[JsonProperty]
		public int Id{ get; set; }

		[JsonProperty]
		public string Name { get; set; }

		[JsonProperty("valid_to")]
		public DateTime ValidTo { get; set; }
		
		[JsonProperty]
		public bool Default { get; set; }
		
		[JsonProperty]
		[JsonConverter(typeof(StringEnumConverter))]
		public CreditCardType Type { get; set; }

		[JsonProperty("credit_card_owner_type")]
		[JsonConverter(typeof(StringEnumConverter))]
		public CreditCardOwnerType Owner { get; set; }

		[JsonProperty("company_name")]
		public string CompanyName { get; set; }
	}
}
