/*
 * Resolves display text for a key through a chain: the downloaded JSON translations for the
 * requested culture, the downloaded en-US translations, the embedded resources for that culture
 * and then en-US, and finally the key itself. Parsed files are cached in static fields and
 * reloaded when the culture changes or a newer download timestamp appears in preferences.
 * GetMyCulture narrows the UI culture to four supported languages, and the TimeSpan helpers
 * combine translated unit labels with numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.Json;
using System.Text.Json.Serialization;
using MelriFen.Core.Enum;
using MelriFen.Core.Localization;
using MelriFen.Core.Services.Internal.TranslationsService;
using MelriFen.Core.Utils;

namespace MelriFen.Core.Extensions
{
    /// <summary>
    /// One translation entry, bound from JSON objects with lowercase "term" and "definition" keys.
    /// </summary>
    public class TranslationTermDto
    {
        [JsonPropertyName("term")]
        public string Term { get; set; }

        [JsonPropertyName("definition")]
        public string Definition { get; set; }
    }

    public static class LanguageExtensions
    {
        private static readonly ResourceManager DefaultResourceManager =
            new ResourceManager($"MelriFen.Core.Localization.Translations", typeof(Translations).Assembly);

        /// <summary>
        /// Holds the last loaded culture and its term map; a null Culture means nothing is loaded
        /// or no file exists. Only one culture is held, so switching cultures rereads the file.
        /// </summary>
        private static (System.Globalization.CultureInfo Culture, Dictionary<string, string> Translations) currentResources = (null, null);
        /// <summary>
        /// The en-US term map, kept separately for the English fallback.
        /// </summary>
        private static (System.Globalization.CultureInfo Culture, Dictionary<string, string> Translations) enResources =  (null, null);

        /// <summary>
        /// Download timestamp the cache was built against; a newer value in preferences makes the
        /// next lookup reload the current culture.
        /// </summary>
        private static DateTime translationsDateTime = DateTime.MinValue;

        private const string ApiErrorKeyPrefix = "ApiErrorKey";
        private const string DefaultApiErrorKey = "ApiErrorKeyDefault"; 

        /// <summary>
        /// A new list is built on every read. GetMyCulture tests membership with CultureInfo
        /// equality, so en-GB or a neutral lt culture does not match.
        /// </summary>
        public static List<System.Globalization.CultureInfo> AvailableLanguages
        {
            get
            {
                var availableLanguages = new List<System.Globalization.CultureInfo>
                {
                    new System.Globalization.CultureInfo("lt-LT"),
                    new System.Globalization.CultureInfo("en-US"),
                    new System.Globalization.CultureInfo("lv-LV"),
                    new System.Globalization.CultureInfo("et-EE"),
                };

                return availableLanguages;
            }
        }

        public static string GetTranslatedApiErrorKey(this string tranlationKey)
        {
            if (string.IsNullOrEmpty(tranlationKey))
            {
                Logger.Error("Api error key is null or empty, returning default");
                return GetTranslated(DefaultApiErrorKey);
            }
            
            var translationKeyWithPrefix = ApiErrorKeyPrefix + tranlationKey;
            var myCulture = GetMyCulture();
            var translatedValue = GetTranslated(translationKeyWithPrefix, myCulture);
            
            // GetTranslated returns the key itself when no source has it, so getting the prefixed
            // key back signals a missing entry. For example, "UserIsBlocked" looks up
            // "ApiErrorKeyUserIsBlocked" and, if that is absent, logs and returns the default
            // error text.
            if (translatedValue != translationKeyWithPrefix)
            {
                return translatedValue;
            }
            
            Logger.Error("Api error key translation not found: " + translationKeyWithPrefix);
            return GetTranslated(DefaultApiErrorKey);
        }
        
        public static string GetTranslated(this string name)
        {
            return name.GetTranslated(GetMyCulture());
        }

        public static string GetTranslated(this string name, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                // This is MinValue when no download timestamp has been stored yet.
                var dateOfCachedTranslations =  Microsoft.Maui.Storage.Preferences.Get("TranslationsDownloadedDateTime", DateTime.MinValue);
                var value = string.Empty;

                // The != on CultureInfo compares references, so a different instance for the same
                // culture also triggers a reload, as do an empty cache and a newer download.
                if (currentResources.Culture == null || currentResources.Culture != cultureInfo || translationsDateTime < dateOfCachedTranslations)
                {
                    currentResources = LoadTranslationsFile(cultureInfo);
                    translationsDateTime = dateOfCachedTranslations;
                }

                if (currentResources.Culture != null)
                {
                    currentResources.Translations.TryGetValue(name, out value);
                }

                // The downloaded en-US map is tried only for other cultures, because en-US
                // requests have already searched it.
                if (string.IsNullOrEmpty(value) && cultureInfo.Name != "en-US")
                {
                    if (enResources.Culture == null || translationsDateTime < dateOfCachedTranslations)
                    {
                        enResources = LoadTranslationsFile(new System.Globalization.CultureInfo("en-US"));
                    }

                    if (enResources.Culture != null)
                    {
                        enResources.Translations.TryGetValue(name, out value);
                    }
                }

                // Empty or missing values fall through to embedded resources in the requested
                // culture, then en-US, then the key itself, so an unknown "Foo" returns "Foo".
                if (string.IsNullOrEmpty(value))
                {
                    var localValue = DefaultResourceManager.GetString(name, cultureInfo);
                    localValue = string.IsNullOrEmpty(localValue) ? DefaultResourceManager.GetString(name, new System.Globalization.CultureInfo("en-US")) : localValue;
                    value = string.IsNullOrEmpty(localValue) ? name : localValue;
                }

                return value;
            }
            catch (Exception e)
            {
                Logger.Trace(e.Message);
                return DefaultResourceManager.GetString(name, cultureInfo) ?? name;
            }
        }

        /// <summary>
        /// Gives (null, null) when the translations service returns no path for the culture;
        /// otherwise it parses the JSON array into a term-to-definition dictionary.
        /// </summary>
        private static (System.Globalization.CultureInfo, Dictionary<string, string>) LoadTranslationsFile(System.Globalization.CultureInfo cultureInfo)
        {
            var translationsFilePath = TranslationsService.GetTranslationsFile(cultureInfo);

            if (translationsFilePath != null)
            {
                var translationsFileContent = File.ReadAllText(translationsFilePath);
                var translationsFile = JsonSerializer.Deserialize<List<TranslationTermDto>>(translationsFileContent);
                var resources = translationsFile.ToDictionary(a => a.Term, x => x.Definition);
                return (cultureInfo, resources);
            }

            return (null, null);
        }

        /// <summary>
        /// Maps the two-letter language code to a flag asset name: en gives flag_gb, et gives
        /// flag_ee and lv gives flag_lv. On iOS the name is prefixed with flags/.
        /// </summary>
        public static string GetFlagIconForISOLanguageName(this System.Globalization.CultureInfo culture)
        {
            string flagIcon;
            if (culture.TwoLetterISOLanguageName == "en")
            {
                flagIcon = "flag_gb";
            }
            else if (culture.TwoLetterISOLanguageName == "et")
            {
                flagIcon = "flag_ee";
            }
            else
            {
                flagIcon = "flag_" + culture.TwoLetterISOLanguageName;
            }

            return (App.RuntimePlatform == RuntimePlatform.iOS ? "flags/" : string.Empty) + flagIcon;
        }

        /// <summary>
        /// An unsupported UI culture falls back to a newly created en-US instance.
        /// </summary>
        public static System.Globalization.CultureInfo GetMyCulture()
        {
            if (!AvailableLanguages.Contains(System.Globalization.CultureInfo.CurrentUICulture))
            {
                return new System.Globalization.CultureInfo("en-US");
            }

            return System.Globalization.CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// Spans of a day or more print unpadded parts, so 1 day 2 h 5 min 9 s gives "1
        /// &lt;days&gt; 2:5:9". Shorter spans use padded hh:mm:ss, or mm:ss below an hour.
        /// </summary>
        public static string GetTranslatedAndFormattedDigits(this TimeSpan timeSpan)
        {
            if (timeSpan.Days > 0)
            {
                string days = GetTranslated("TranslatedAndFormattedTimeSpanDays");
                return $"{timeSpan.Days} {days} {timeSpan.Hours}:{timeSpan.Minutes}:{timeSpan.Seconds}";
            }
            else if (timeSpan.Hours > 0)
            {
                return timeSpan.ToString(@"hh\:mm\:ss");
            }
            else
            {
                return timeSpan.ToString(@"mm\:ss");
            }
        }
        /// <summary>
        /// Always shows padded hh:mm plus the hours label, prefixed with the day count when there
        /// is one, e.g. "1 &lt;days&gt; 03:05 &lt;hours&gt;".
        /// </summary>
        public static string GetTranslatedAndFormatted(this TimeSpan timeSpan)
        {
            string days = GetTranslated("TranslatedAndFormattedTimeSpanDays");
            string hours = GetTranslated("TranslatedAndFormattedTimeSpanHours");

            string translatedTime = string.Empty;
            if (timeSpan.Days > 0)
            {
                translatedTime += $"{timeSpan.Days} {days} ";
            }
            translatedTime += $"{timeSpan.ToString(@"hh\:mm")} {hours}";

            return translatedTime.Trim();
        }
        /// <summary>
        /// Examples: 2 h 5 min gives "2:05 &lt;hours&gt;", 2 h gives "2 &lt;hours&gt;", 5 min gives
        /// "5 &lt;minutes&gt;", and 1 day alone gives "1 &lt;days&gt;".
        /// </summary>
        public static string GetTranslatedAndFormattedWithoutLeadingZeros(this TimeSpan timeSpan)
        {
            var output = new System.Text.StringBuilder();

            string days = GetTranslated("TranslatedAndFormattedTimeSpanDays");
            string hours = GetTranslated("TranslatedAndFormattedTimeSpanHours");
            string minutes = GetTranslated("TranslatedAndFormattedTimeSpanMinutes");

            if (timeSpan.Days > 0)
            {
                output.Append($"{timeSpan.Days} {days}").Append(" ");
            }

            bool isHourEmpty = timeSpan.Hours <= 0;
            bool isMinutesEmpty = timeSpan.Minutes <= 0;

            if (!isHourEmpty)
            {
                output.Append($"{timeSpan:%h}").Append(isMinutesEmpty ? " ": ":");
            }

            if (!isMinutesEmpty)
            {
                var minutesString = isHourEmpty ? timeSpan.ToString("%m") : timeSpan.ToString(@"mm");
                output.Append($"{minutesString}").Append(" ");
            }

            // This is true whenever hours are present, and the hours label then also covers any
            // minutes shown.
            if ((!isHourEmpty && !isMinutesEmpty) || (!isHourEmpty))
            {
                output.Append($"{hours}");
            }
            else if (!isMinutesEmpty)
            {
                output.Append($"{minutes}");
            }

            // Reached only when no day, hour or minute is positive, e.g. for 45 seconds.
            if (output.Length == 0)
            {
                output.Append("0 ").Append($"{minutes}");
            }

            return output.ToString().Trim();
        }

        /// <summary>
        /// Only the largest unit is shown. Days become months at 31 or more, because months =
        /// floor(days / 30.42): 30 days gives "30 &lt;days&gt;" and 45 gives "1 &lt;months&gt;".
        /// Day, month and hour results end with a space.
        /// </summary>
        public static string GetTranslatedAndFormattedShort(this TimeSpan timeSpan)
        {
            string days = GetTranslated("TranslatedAndFormattedTimeSpanDays");
            string months = GetTranslated("TranslatedAndFormattedTimeSpanMonths");
            string hours = GetTranslated("TranslatedAndFormattedTimeSpanHours");
            string minutes = GetTranslated("TranslatedAndFormattedTimeSpanMinutes");

            if (timeSpan.Days > 0)
            {
                int months30DaysNumber = (int)Math.Floor(timeSpan.Days / 30.42f);
                if (months30DaysNumber == 0)
                {
                    return $"{timeSpan.Days} {days} ";
                }

                return $"{months30DaysNumber} {months} ";
            }
            else if (timeSpan.Hours > 0)
            {
                return $"{timeSpan.Hours} {hours} ";
            }
            else
            {
                return $"{timeSpan.Minutes} {minutes}";
            }
        }

        public static string GetFormattedTotalTimeMaxHours(this TimeSpan timeSpan)
        {
            // Only an exactly zero span returns empty; 30 seconds has TotalMinutes 0.5 and gives
            // "0 <minutes>".
            if (timeSpan.TotalMinutes == 0)
            {
                return string.Empty;
            }

            string days = GetTranslated("TranslatedAndFormattedTimeSpanDays");
            string hours = GetTranslated("TranslatedAndFormattedTimeSpanHours");
            string minutes = GetTranslated("TranslatedAndFormattedTimeSpanMinutes");

            // For example, 1 day 2 h 5 min gives "1 <days> 2:05 <hours>"; seconds are dropped.
            if (timeSpan.Days >= 1)
            {
                return $"{timeSpan.Days} {days} {timeSpan:h\\:mm} {hours}";
            }

            // For example, 1 h 30 min gives "1:30 <hours>", while exactly 2 h gives "2 <hours>".
            if (timeSpan.Hours >= 1 && timeSpan.Minutes > 0)
            {
                return $"{timeSpan.ToString(@"h\:mm")} {hours}";
            }

            if (timeSpan.Hours >= 1)
            {
                return $"{timeSpan.Hours} {hours}";
            }

            return $"{timeSpan.Minutes} {minutes}";
        }
    }
}
