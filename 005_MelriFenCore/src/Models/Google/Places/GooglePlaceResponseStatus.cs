/*
 * Status values of a places response, serialized as member names rather than numbers through
 * JsonStringEnumConverter.
 */
using System.Text.Json.Serialization;

namespace MelriFen.Core.Models.Google.Places
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum GooglePlaceResponseStatus
    {
        OK,
        ZERO_RESULTS,
        OVER_QUERY_LIMIT,
        REQUEST_DENIED,
        INVALID_REQUEST,
        UNKNOWN_ERROR,
        NOT_FOUND
    }
}
