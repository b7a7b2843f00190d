/*
 * Formats dates for display using patterns chosen from the exact current UI culture name, with a
 * common fallback pattern for any culture not listed. The three pattern properties are evaluated
 * on every call, so a culture switch takes effect on the next format. The carpool helpers classify
 * a date by its whole-day offset from today into translated Today, Tomorrow or Yesterday labels
 * from LanguageExtensions, and otherwise show the month and day within the current year or the
 * short pattern for other years.
 */
using System;
using System.Globalization;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Date-only patterns: en-US and lt-LT each get their own, and every other culture gets the
        /// dotted day.month.year form.
        /// </summary>
        private const string enShortFormat = "dd/MM/yyyy";
        private const string ltShortFormat = "yyyy-MM-dd";
        private const string commonShortFormat = "dd.MM.yyyy";

        private const string eeLongFormat = "d. MMMM yyyy";
        private const string lvLongFormat = "yyyy. 'gada' d. MMMM";
        private const string ltLongFormat = "yyyy 'm.' MMMM d 'd.'";
        private const string commonLongFormat = "d MMMM yyyy";

        private const string ltShortFormatWithHour = "yyyy-MM-dd HH:mm";
        private const string enShortFormatWithHour = "dd/MM/yyyy HH:mm";
        private const string commonShortFormatWithHour = "dd.MM.yyyy HH:mm";

        /// <summary>
        /// The culture name must match exactly, so en-GB or a neutral lt culture falls through to
        /// the dotted pattern.
        /// </summary>
        public static string ShortFormat
        {
            get
            {
                if (CultureInfo.CurrentUICulture.Name == "en-US")
                {
                    return enShortFormat;
                }

                if (CultureInfo.CurrentUICulture.Name == "lt-LT")
                {
                    return ltShortFormat;
                }

                return commonShortFormat;
            }
        }

        /// <summary>
        /// en-US has no case here and shares the common d MMMM yyyy pattern with every unlisted
        /// culture.
        /// </summary>
        public static string LongFormat
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.Name)
                {
                    case "lt-LT":
                        return ltLongFormat;
                    case "lv-LV":
                        return lvLongFormat;
                    case "et-EE":
                        return eeLongFormat;
                }

                return commonLongFormat;
            }
        }

        public static string ShortFormatWithHour
        {
            get
            {
                if (CultureInfo.CurrentUICulture.Name == "en-US")
                {
                    return enShortFormatWithHour;
                }

                if (CultureInfo.CurrentUICulture.Name == "lt-LT")
                {
                    return ltShortFormatWithHour;
                }

                return commonShortFormatWithHour;
            }
        }

        public static string MakeShortFormat(this DateTime date)
        {
            return date.ToString(ShortFormat);
        }

        public static string MakeLongFormat(this DateTime date)
        {
            // The pattern follows the UI culture, but ToString fills month names from the current
            // culture, which can be a different setting.
            return date.ToString(LongFormat);
        }

        public static string MakeShortFormatWithHour(this DateTime date)
        {
            return date.ToString(ShortFormatWithHour);
        }

        /// <summary>
        /// Formats the offset's own clock time; nothing here converts it to local time first.
        /// </summary>
        public static string MakeShortFormatWithHour(this DateTimeOffset date)
        {
            return date.ToString(ShortFormatWithHour);
        }

        public static string GetCarpoolDateFormat(this DateTime date)
        {
            // Both sides are truncated to midnight, so the difference is a whole number of days: a
            // date two days ahead gives -2, and yesterday at 23:59 gives 1.
            var dateDifferenceInDays = (DateTime.Today - date.Date).TotalDays;
            if (dateDifferenceInDays == 0)
            {
                return $"{LanguageExtensions.GetTranslated("MyCarpoolListingViewModel.Today")}";
            }
            else if (dateDifferenceInDays == -1)
            {
                return $"{LanguageExtensions.GetTranslated("MyCarpoolListingViewModel.Tomorrow")}";
            }
            else if (dateDifferenceInDays == 1)
            {
                return $"{LanguageExtensions.GetTranslated("MyCarpoolListingViewModel.Yesterday")}";
            }
            else
            {
                // Other offsets: within the current year this shows month and day, e.g. "March
                // 05"; dates in any other year use the culture short pattern.
                if (date.Year == DateTime.Now.Year)
                {
                    return date.ToString("MMMM dd");
                }
                else
                {
                    return date.MakeShortFormat();
                }
            }
        }

        /// <summary>
        /// Uses the same day classification as GetCarpoolDateFormat but appends HH:mm; the
        /// other-year branch returns only the short date, without a time.
        /// </summary>
        public static string GetCarpoolStatusMessageDateFormat(this DateTime date)
        {
            var dateDifferenceInDays = (DateTime.Today - date.Date).TotalDays;
            if (dateDifferenceInDays == 0)
            {
                return $"{LanguageExtensions.GetTranslated("MyCarpoolListingViewModel.Today")}, " + date.ToString("HH:mm");
            }
            else if (dateDifferenceInDays == -1)
            {
                return $"{LanguageExtensions.GetTranslated("MyCarpoolListingViewModel.Tomorrow")}, " + date.ToString("HH:mm");
            }
            else if (dateDifferenceInDays == 1)
            {
                return $"{LanguageExtensions.GetTranslated("MyCarpoolListingViewModel.Yesterday")}, " + date.ToString("HH:mm");
            }
            else
            {
                if (date.Year == DateTime.Now.Year)
                {
                    return date.ToString("MMMM dd, HH:mm");
                }
                else
                {
                    return date.MakeShortFormat();
                }
            }
        }

        public static string GetCarpoolChatTimeFormat(this DateTimeOffset date)
        {
            // Converting to local time first makes the today check use the device time zone, so
            // 23:30 UTC on a UTC+2 device counts as the next day.
            var dateWithExactTime = date.LocalDateTime;
            var dateDifferenceInDays = (DateTime.Today - dateWithExactTime.Date).TotalDays;
            // A message from today shows only HH:mm; any other day, past or future, shows the
            // short date.
            if (dateDifferenceInDays == 0)
            {
                return dateWithExactTime.ToString("HH:mm");
            }
            else
            {
                return dateWithExactTime.ToString(ShortFormat);
            }
        }
    }
}
