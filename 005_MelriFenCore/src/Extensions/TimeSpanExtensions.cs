/*
 * Renders a TimeSpan as readable text in two styles. MakeShortReadableFormat uses fixed d, h and
 * min abbreviations. MakeReadableFormat reads the app language from the IoC container, builds
 * per-language day and hour words, and uses a translated minutes label. Zero parts are dropped in
 * both styles, an all-zero result becomes zero minutes, and seconds are ignored throughout.
 */
using System;
using System.Linq;
using System.Text;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Utils;
using MvvmCross;

namespace MelriFen.Core.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// For example, 1 day 0 h 5 min gives "1 d 5 min", and 30 seconds gives "0 min".
        /// </summary>
        public static string MakeShortReadableFormat(this TimeSpan timeSpan)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (timeSpan.Days > 0)
            {
                stringBuilder.Append($"{timeSpan.Days} d");
            }
            if (timeSpan.Hours > 0)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append($"{timeSpan.Hours} h");
            }
            if (timeSpan.Minutes > 0)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append($"{timeSpan.Minutes} min");
            }
            if (stringBuilder.Length == 0)
            {
                stringBuilder.Append("0 min");
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Any failure, including a missing language service registration, is logged, and the plain
        /// TimeSpan.ToString text is returned, e.g. "01:02:03".
        /// </summary>
        public static string MakeReadableFormat(this TimeSpan timeSpan)
        {
            try
            {
                string currentLanguage = Mvx.IoCProvider.Resolve<ILanguageService>().CurrentAppLanguage;

                string days = GetFormattedDays(timeSpan.Days, currentLanguage);
                string hours = GetFormattedHours(timeSpan.Hours, currentLanguage);
                string minutes = GetFormattedMinutes(timeSpan.Minutes);

                var parts = new[] { days, hours, minutes };
                // Empty parts are filtered out so no double spaces appear; in en-US, 2 days 0 h 3
                // min gives "2 days 3 <minutes>".
                var fullString = string.Join(" ", parts.Where(part => !string.IsNullOrEmpty(part)));
                return string.IsNullOrEmpty(fullString) ? "0 " + "TranslatedAndFormattedTimeSpanMinutes".GetTranslated() : fullString;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                return timeSpan.ToString();
            }
        }

        /// <summary>
        /// Minutes use one translated label with no per-number forms, so 5 gives "5
        /// &lt;minutes&gt;".
        /// </summary>
        private static string GetFormattedMinutes(int minutes)
        {
            if (minutes == 0)
            {
                return String.Empty;
            }

            return $"{minutes} {"TranslatedAndFormattedTimeSpanMinutes".GetTranslated()}";
        }

        private static string GetFormattedHours(int hours, string currentLanguage)
        {
            if (hours == 0)
            {
                return String.Empty;
            }

            // Languages are compared by full name such as lt-LT, and any unlisted language gets
            // the bare "h" suffix.
            switch (currentLanguage)
            {
                case "lt-LT":
                    // Math.Abs keeps negative spans on the same rule. A last digit of 0 or a value
                    // from 11 to 19 gives valandų, a last digit of 1 gives valanda, and the rest
                    // give valandos: 1 is valanda, 12 is valandų, 21 is valanda and 23 is
                    // valandos.
                    var lithuaniaHours = Math.Abs(hours % 10);
                    if (lithuaniaHours == 0 || (hours > 10 && hours < 20))
                    {
                        return $"{hours} valandų";
                    }
                    else if (lithuaniaHours == 1)
                    {
                        return $"{hours} valanda";
                    }
                    else
                    {
                        return $"{hours} valandos";
                    }
                case "lv-LV":
                    // A last digit of 1 gives stunda, so 1 and 21 give stunda, while 2 and 10 give
                    // stundas.
                    var latviaHours = Math.Abs(hours % 10);
                    if (latviaHours == 1)
                    {
                        return $"{hours} stunda";
                    }
                    else
                    {
                        return $"{hours} stundas";
                    }
                // Both ee-ET and et-EE lead to the Estonian forms, and only exactly 1 takes the
                // singular.
                case "ee-ET":
                case "et-EE":
                    if (hours == 1)
                    {
                        return $"{hours} tund";
                    }
                    else
                    {
                        return $"{hours} tundi";
                    }
                case "en-US":
                    if (hours == 1)
                    {
                        return $"{hours} hour";
                    }
                    else
                    {
                        return $"{hours} hours";
                    }
                default:
                    return $"{hours} h";
            }
        }

        /// <summary>
        /// Follows the same per-language rules as GetFormattedHours with day words. Day counts have
        /// no upper bound, so 21 days gives "21 diena" in lt-LT.
        /// </summary>
        private static string GetFormattedDays(int days, string currentLanguage)
        {
            if (days == 0)
            {
                return String.Empty;
            }

            switch (currentLanguage)
            {
                case "lt-LT":
                    var lithuaniaDays = Math.Abs(days % 10);
                    if (lithuaniaDays == 0 || (days > 10 && days < 20))
                    {
                        return $"{days} dienų";
                    }
                    else if (lithuaniaDays == 1)
                    {
                        return $"{days} diena";
                    }
                    else
                    {
                        return $"{days} dienos";
                    }
                case "lv-LV":
                    var latviaDays = Math.Abs(days % 10);
                    if (latviaDays == 1)
                    {
                        return $"{days} diena";
                    }
                    else
                    {
                        return $"{days} dienas";
                    }
                case "ee-ET":
                case "et-EE":
                    if (days == 1)
                    {
                        return $"{days} päev";
                    }
                    else
                    {
                        return $"{days} päeva";
                    }
                case "en-US":
                    if (days == 1)
                    {
                        return $"{days} day";
                    }
                    else
                    {
                        return $"{days} days";
                    }
                default:
                    return $"{days} d";
            }
        }
    }
}
