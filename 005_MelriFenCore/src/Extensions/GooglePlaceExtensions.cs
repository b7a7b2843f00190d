/*
 * Joins a place prediction's term values with commas and leaves out the last term, so the terms A,
 * B, C give "A, B". A null prediction or an empty term list gives an empty string.
 */
using System.Linq;
using MelriFen.Core.Models.Google.Places;

namespace MelriFen.Core.Extensions
{
    public static class GooglePlaceExtensions
    {
        public static string ToMelriFenFormattedDescription(this GooglePlacePrediction prediction)
        {
            if (prediction is null || !prediction.Terms.Any())
            {
                return string.Empty;
            }

            return string.Join(", ", prediction.Terms.Select(a=> a.Value).Take(prediction.Terms.Count - 1).ToList());
        }
    }
}
