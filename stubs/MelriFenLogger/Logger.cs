// Stands in for the MelriFenLogger package: the remote log client the app configures at start.
// Here every line goes to the standard error stream, tagged with its level, time, user and country.
using System;

namespace MelriFenLogger
{
    public enum Platform
    {
        Android,
        Ios
    }

    public static class Logger
    {
        private static readonly object Sync = new object();

        public static string AppVersion { get; private set; }
        public static string ServerUrl { get; private set; }
        public static Platform DevicePlatform { get; private set; }
        public static string OsVersion { get; private set; }

        /// <summary>
        /// Keeps where and for which app the lines are meant; the key is not kept.
        /// </summary>
        public static void Configure(string appVersion, string serverUrl, string apiKey, Platform platform, string osVersion)
        {
            AppVersion = appVersion;
            ServerUrl = serverUrl;
            DevicePlatform = platform;
            OsVersion = osVersion;
        }

        public static void Error(string message, string userName, string country, DateTime time) => Write("ERROR", message, userName, country, time);

        public static void Trace(string message, string userName, string country, DateTime time) => Write("TRACE", message, userName, country, time);

        public static void Info(string message, string userName, string country, DateTime time) => Write("INFO", message, userName, country, time);

        private static void Write(string level, string message, string userName, string country, DateTime time)
        {
            lock (Sync)
            {
                Console.Error.WriteLine($"{time:O} [{level}] {country ?? "-"} {userName ?? "-"} {message}");
            }
        }
    }
}
