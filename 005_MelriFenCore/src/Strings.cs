/*
 * Constant translation keys. NoInternetConnection is declared once here and reused by L.Message,
 * Texts and TranslateKeys, so all of them look up the same entry.
 */
namespace MelriFen.Core
{
    /// <summary>
    /// Translation keys shared by several screens.
    /// </summary>
    public static class Strings
    {
        public const string ConnectionProblemError = "ConnectionProblemError";
        public const string IncorrectDataTitle = "IncorrectDataTitle";
        public const string IncorrectDataText = "IncorrectDataText";
        public const string RegistrationDurationError = "RegistrationDurationError";
        /// <summary>
        /// The key's text differs from the constant's name, and lookups use the text, not the name.
        /// </summary>
        public const string NoInternetConnection = "noNetworkMessage";
    }

    /// <summary>
    /// Translation keys of messages, grouped as L.Message.
    /// </summary>
    public static class L
    {
        public static class Message
        {
            public const string NoInternetConnection = Strings.NoInternetConnection;
            public const string CameraAccessDeniedPleaseAllowAccessInSettings = "CameraAccessDeniedPleaseAllowAccessInSettings";
            public const string UnknownErrorTitle = "UnknownErrorTitle";
            public const string UnknownErrorSubTitle = "UnknownErrorSubTitle";
        }

        public static class Reservation
        {
            public const string Open = "Open";
        }

        public static class Button
        {
            /// <summary>
            /// The Cancel button label points to the NotificationsCancel key rather than to one
            /// named Cancel.
            /// </summary>
            public const string Cancel = "NotificationsCancel";
        }
    }
}
