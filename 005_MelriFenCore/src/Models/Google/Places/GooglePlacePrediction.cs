using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelriFen.Core.Models.Google.Places
{
    /// <summary>
    /// Google Place Prediction
    /// https://developers.google.com/maps/documentation/places/android-sdk/reference/com/google/android/libraries/places/api/model/AutocompletePrediction.html
    /// </summary>
    public class GooglePlacePrediction
    {
        /// <summary>
        /// Place identifier.
        /// </summary>
        [JsonPropertyName("place_id")]
        public string Id { get; set; }

        /// <summary>
        /// Split the prediction text into a list of matched terms.
        /// </summary>
        [JsonPropertyName("terms")]
        public List<GooglePlacePredictionTerm> Terms { get; set; }
    }

    /// <summary>
    /// Term prediction.
    /// Split the prediction text into a list of matched terms, e.g. "Dodo Pizza, Moscow" would result in 2 terms: "Dodo
    /// Pizza" and "Moscow".
    /// </summary>
    public class GooglePlacePredictionTerm
    {
        /// <summary>
        /// Text of one term, for example "Moscow" in "Dodo Pizza, Moscow".
        /// </summary>
        [JsonPropertyName("value")]
        public string Value { get; set; }
    }
}
