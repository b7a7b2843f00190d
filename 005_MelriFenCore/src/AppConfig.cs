/*
 * Holds the app's fixed settings as constants, mostly in parallel sets with LT, LV and EE
 * suffixes: service endpoints, support contacts, help and referral links, currency symbols, native
 * language codes, keys and build-mode flags. Nothing here chooses among the country variants; that
 * is left to the code reading them. Because the members are const, each value is copied into every
 * calling assembly at compile time, so changing one means rebuilding everything that uses it.
 */
using System.Collections.Generic;

namespace MelriFen.Core
{
    public static class AppConfig
    {
        /// <summary>
        /// GUS_URL has no country suffix, so all three countries share this one value.
        /// </summary>
        public const string GUS_URL = "https://gus.carsharing.example/";
        /// <summary>
        /// The backend roots end with a slash, so a relative path can be appended directly.
        /// </summary>
        public const string BACKEND_URL_LT = "https://backend-lt.carsharing.example/";
        public const string BACKEND_URL_LV = "https://backend-lv.carsharing.example/";
        public const string BACKEND_URL_EE = "https://backend-ee.carsharing.example/";
        public const string WEBSOCKET_URL_LT = "https://websocket-hub-lt.carsharing.example/api/MainHub";
        public const string WEBSOCKET_URL_LV = "https://websocket-hub-lv.carsharing.example/api/MainHub";
        public const string WEBSOCKET_URL_EE = "https://websocket-hub-ee.carsharing.example/api/MainHub";

        /// <summary>
        /// Unlike the backend roots, the self-service roots have no trailing slash, so anything
        /// appended must bring its own separator.
        /// </summary>
        public const string SELF_SERVICE_LT = "https://selfservice-lt.carsharing.example";
        public const string SELF_SERVICE_LV = "https://selfservice-lv.carsharing.example";
        public const string SELF_SERVICE_EE = "https://selfservice-ee.carsharing.example";

        public const string LOG_SERVER_URL = "https://logs.carsharing.example/app.prod";
        public const string LOG_SERVER_AUTH_KEY = "<LOG_SERVER_AUTH_KEY>";

        /// <summary>
        /// These flags are const, so any branch on them is fixed when the app is built, not when it
        /// runs.
        /// </summary>
        public const bool VALDALOR_LIVE_LT = true;
        public const bool VALDALOR_LIVE_LV = true;
        public const bool VALDALOR_LIVE_EE = true;

        public const string INTERCOM_API_KEY_ANDROID = "<INTERCOM_API_KEY_ANDROID>";
        public const string INTERCOM_API_KEY_IOS = "<INTERCOM_API_KEY_IOS>";
        public const string INTERCOM_APP_ID = "<INTERCOM_APP_ID>";
        public const string INTERCOM_ACCESS_TOKEN = "<INTERCOM_ACCESS_TOKEN>";

        public const string MESSENGER_ID_LT = "<MESSENGER_ID_LT>";
        public const string MESSENGER_ID_LV = "<MESSENGER_ID_LV>";
        public const string MESSENGER_ID_EE = "<MESSENGER_ID_EE>";

        public const string FAQ_URL_LT = "https://help.carsharing.example/lt/";
        /// <summary>
        /// Each English help URL is the same for all three countries; only the native-language
        /// paths differ.
        /// </summary>
        public const string FAQ_URL_EN_LT = "https://help.carsharing.example/en/";

        public const string FAQ_URL_LV = "https://help.carsharing.example/lv/";
        public const string FAQ_URL_EN_LV = "https://help.carsharing.example/en/";

        public const string FAQ_URL_EE = "https://help.carsharing.example/et/";
        public const string FAQ_URL_EN_EE = "https://help.carsharing.example/en/";

        public const string CALL_CENTER_NUMBER_LT = "+37060000000";
        public const string CALL_CENTER_NUMBER_LV = "+37120000000";
        public const string CALL_CENTER_NUMBER_EE = "+3725000000";

        public const string SUPPORT_EMAIL_LT = "info@lt.carsharing.example";
        public const string SUPPORT_EMAIL_LV = "info@lv.carsharing.example";
        public const string SUPPORT_EMAIL_EE = "info@ee.carsharing.example";

        /// <summary>
        /// The {0} slot is filled by string.Format, so formatting with a code places that code as
        /// the final path segment.
        /// </summary>
        public const string REFERAL_URL_LT = "https://invite-lt.carsharing.example/{0}";
        public const string REFERAL_URL_LV = "https://invite-lv.carsharing.example/{0}";
        public const string REFERAL_URL_EE = "https://invite-ee.carsharing.example/{0}";

        public const string CURRENCY_LT = "€";
        public const string CURRENCY_LV = "€";
        public const string CURRENCY_EE = "€";

        public const string NATIVE_LANGUAGE_LT = "LT";
        public const string NATIVE_LANGUAGE_LV = "LV";
        /// <summary>
        /// The EE entry is "ET", not the country suffix, so a language code cannot be derived from
        /// the suffix.
        /// </summary>
        public const string NATIVE_LANGUAGE_EE = "ET";

        public const string GOOGLE_PLACES_API_KEY = "<GOOGLE_PLACES_API_KEY>";

        public const string EVVADOR_ACCOUNT_ID_LT = "<EVVADOR_ACCOUNT_ID_LT>";
        public const string EVVADOR_ACCOUNT_ID_LV = "<EVVADOR_ACCOUNT_ID_LV>";
        public const string EVVADOR_ACCOUNT_ID_EE = "<EVVADOR_ACCOUNT_ID_EE>";

        public const string EVVADOR_TOKEN_LT = "<EVVADOR_TOKEN_LT>";
        public const string EVVADOR_TOKEN_LV = "<EVVADOR_TOKEN_LV>";
        public const string EVVADOR_TOKEN_EE = "<EVVADOR_TOKEN_EE>";

        public const bool EVVADOR_ENABLE_IOS_EXTENSION_DEBUG = false;

        /// <summary>
        /// Build-mode switches; as consts they cannot be toggled at runtime.
        /// </summary>
        public const bool IS_FIREBASE_PROD = true;
        public const bool IS_FACEBOOK_PROD = true;
        public const bool IS_DEV_ENVIRONMENT = false;

        /// <summary>
        /// static readonly fixes only the reference. The list is still mutable and shared by the
        /// whole process. Its single entry is a wildcard host pattern, and matching the asterisk is
        /// up to the code that reads the list.
        /// </summary>
        public static readonly List<string> VALID_SUBJECTS = new List<string>()
        {
            "*.carsharing.example",
        };
    }
}
