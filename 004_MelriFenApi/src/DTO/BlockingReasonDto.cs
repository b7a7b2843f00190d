/*
 * Describes why something is blocked and, optionally, when the block ends; the JSON keys match the
 * property names.
 */
using Newtonsoft.Json;
using System;

namespace MelriFen.Api.Dto
{
    [MelriFen.Api.RemovableRelease((byte)MelriFen.Api.Platform.iOS)]
    [global::MelriFen.Api.Dto.NotOptimized(0)]
    public class BlockingReasonDto
    {
        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public DateTime? UnblockDateTime { get; set; }
    }
}
