/*
 * Logs API errors with the device's connection profiles and network access state appended,
 * forwards trace messages to Logger, and reports Android or, for any other runtime, iOS as the API
 * platform number.
 */
using MelriFen.Api.Interfaces;
using Microsoft.Maui.Networking;
using System;
using System.Linq;

namespace MelriFen.Core.Utils;

public class ApiErrorHandler : IApiErrorHandler
{
    public void LogError(Exception ex, string remark)
    {
        string networkInfo;

        try
        {
            var profiles = Connectivity.Current.ConnectionProfiles;
            var access = Connectivity.Current.NetworkAccess;

            // Example: WiFi and Cellular profiles with Internet access give
            // "(WiFi|Cellular)_Internet"; any exception while reading them substitutes a fixed
            // marker instead.
            networkInfo = $"({string.Join("|", profiles)})_{access}";
        }
        catch
        {
            networkInfo = "connectionProfilesParsingError";
        }

        Logger.Error($"{remark} - {networkInfo} - {ex.Message}");
    }

    public void Trace(string message)
    {
        Logger.Trace(message);
    }

    public int Platform => App.RuntimePlatform == Enum.RuntimePlatform.Android ? (int)Api.Platform.Android : (int)Api.Platform.iOS;
}
