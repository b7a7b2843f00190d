/*
 * Builds a translated walking-time label from a number of seconds, switching to a kilometre
 * distance, or to a more-than-one-hour text when no distance is given, once the walk exceeds sixty
 * minutes. The approximate flag chooses between the exact and the approximate translation keys.
 */
using System;

namespace MelriFen.Core.Extensions
{
    public static class IntegerExtensions
    {
        public static string ToFormattedDurationString(this int durationInSeconds, bool isValueApproximate = true, int distanceInMeters = 0)
        {
            // Whole minutes, rounded down: 119 seconds gives 1 and 59 seconds gives 0.
            var durationInMinutes = Math.Floor((double)durationInSeconds / 60);
            // The test is strictly greater than 60, so exactly 60 minutes still uses the minutes
            // text, while 3,661 seconds gives 61 and takes this branch.
            if (durationInMinutes > 60)
            {
                if (distanceInMeters > 0)
                {
                    // Kilometres are floored, so 1,999 m shows as 1 and any distance under 1,000 m
                    // shows as 0.
                    double distanceInKilometers = Math.Floor(distanceInMeters / 1000d);
                    if (!isValueApproximate)
                    {
                        return string.Format(LanguageExtensions.GetTranslated("WalkDistanceTextInKilometers"), distanceInKilometers);
                    }

                    return string.Format(LanguageExtensions.GetTranslated("ApproximateWalkDistanceTextInKilometers"), distanceInKilometers);
                }

                return string.Format(LanguageExtensions.GetTranslated("WalkDistanceTextMoreThanGivenHours"), 1);
            }
            else if (durationInMinutes == 0)
            {
                return string.Format(LanguageExtensions.GetTranslated("WalkDistanceTextLessThanGivenMinutes"), 1); 
            }

            if (!isValueApproximate)
            {
                return string.Format(LanguageExtensions.GetTranslated("WalkDistanceTextInMinutes"), durationInMinutes);
            }

            return string.Format(LanguageExtensions.GetTranslated("ApproximateWalkDistanceTextInMinutes"), durationInMinutes);
        }
    }
}
