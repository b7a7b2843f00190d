/*
 * Wraps a single Code string under a same-named JSON field.
 */
using System.Text.Json.Serialization;

namespace MelriFen.Api.Dto;

public class DokobitCodeDto
{
    [JsonPropertyName("Code")]
    public string Code { set; get; } = null!;
}
