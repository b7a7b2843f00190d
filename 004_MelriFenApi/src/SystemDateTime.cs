using System;

namespace MelriFen.Api
{
    /// <summary>
    /// Helper for getting date time that represents backend date and time.
    /// Mobile can set it's server date time request and the timestamp provided by server will represent approximated server date and time
    /// </summary>
    public static class SystemDateTime
    {
        /// <summary>
        /// Gets current date and either with server date (if provided) or with local date time
        /// </summary>
        public static DateTime Now
        {
            get
            {
                // Local time is shifted by the same delta measured in UTC, so the offset carries
                // over regardless of time zone.
                return DateTime.Now - _deltaDateTime;
            }
        }

        /// <summary>
        /// Gets current UTC date and either with server date (if provided) or with local system date time
        /// </summary>
        public static DateTime UtcNow
        {
            get
            {
                return DateTime.UtcNow - _deltaDateTime;
            }
        }
        
        /// <summary>
        /// The lock guards only the write in SetDeltaFromDateTimeUtc; the getters and ResetDateTime
        /// read and write the delta without it.
        /// </summary>
        private static object _deltaDateTimeLock = new object();
        private static TimeSpan _deltaDateTime = TimeSpan.Zero;

        /// <summary>
        /// Sets difference between system date and the one provided by the server
        /// </summary>
        /// <param name="serverDateTimeUtc">Current server date and time in UTC format</param>
        public static void SetDeltaFromDateTimeUtc(DateTime serverDateTimeUtc)
        {
            lock (_deltaDateTimeLock)
            {
                // Delta is device minus server, so subtracting it from local time yields server
                // time. Example: device 12:05 UTC, server 12:00 UTC gives a delta of five minutes,
                // and UtcNow then reports 12:00.
                _deltaDateTime = DateTime.UtcNow - serverDateTimeUtc;
            }
        }
        
        /// <summary>
        /// Resets server spoof for date and time
        /// </summary>
        public static void ResetDateTime()
        {
            _deltaDateTime = TimeSpan.Zero;
        }
    }    
}
