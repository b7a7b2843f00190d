/*
 * Wrapper of discounts, where Total is read from "total_number" separately from the list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class UserDiscountsDto
    {
        [JsonProperty("total_number")]
        public int Total { get; set; }

        [JsonProperty("discounts")]
        public IList<UserDiscountDto> Discounts { get; set; }
    }
}
