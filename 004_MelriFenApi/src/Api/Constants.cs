namespace MelriFen.Api.Api
{
    /// <summary>
    /// Values shared by the Api classes: content type, the Date header clock sync and log remarks.
    /// </summary>
    internal static class Constants
    {
        public const string HeaderJson = "application/json";

        /// <summary>
        /// Response header whose value sets the clock offset in SystemDateTime.
        /// </summary>
        public const string DateHeader = "Date";

        /// <summary>
        /// The HTTP Date header format (RFC 1123), e.g. "Tue, 15 Nov 1994 08:12:31 GMT"; the value
        /// is always in UTC.
        /// </summary>
        public const string BackEndDateFormat = "ddd, dd MMM yyyy HH:mm:ss 'GMT'";

        public const string GetDataApiException = "GetDataBaseApi exception, uri: ";
        public const string PostDataApiException = "PostDataBaseApi exception, uri: ";

        public const int MinutesInHour = 60;
    }
}
