/*
 * Formats log messages with the calling member, source file name and line number, then forwards
 * them to the MelriFenLogger sink with the user-name and country resolver values and the current
 * UTC time. Each public method builds an action. Called on the main thread, it hands that action
 * to Task.Run, so formatting, resolver calls and the sink run off the UI thread. From any other
 * thread it runs the action synchronously. Errors are always forwarded, while Trace and Info check
 * LoggerLevel inside the action, so the level is read when the action runs, not when the call is
 * made.
 */
using MelriFen.Api;
using MelriFenLogger;

namespace MelriFen.Core.Utils;

public static class Logger
{
    /// <summary>
    /// Trace passes only at Trace; Info passes at Trace or Info; Error ignores this value.
    /// </summary>
    public static LoggerLevel LoggerLevel { get; set; }
    public static Func<string> UserNameResolver { get; set; }
    public static Func<string> CountryResolver { get; set; }

    public static void Error(Exception exception,
        [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
        [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
    {
        // A null exception is dropped without logging anything.
        if (exception is null)
        {
            return;
        }

        Error(exception.ToString(), callerName, sourceFilePath, sourceLineNumber);
    }

    public static void Error(string errorMessage,
        [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
        [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
    {
        Action action = () =>
        {
            // Only '/' is split, so for a path like a/b/Foo.cs the entry reads "ERROR: msg -
            // Caller - Foo.cs line:12"; a path with no '/' is kept whole.
            var stackTrace = $"ERROR: {errorMessage} - {callerName} -" +
                             $" {sourceFilePath.Split('/').Last()}" +
                             $" line:{sourceLineNumber}";
            // Resolvers left unset give null for user name and country rather than throwing.
            MelriFenLogger.Logger.Error(stackTrace,
                UserNameResolver?.Invoke(),
                CountryResolver?.Invoke(),
                SystemDateTime.UtcNow);
        };

        if (MainThread.IsMainThread)
        {
            Task.Run(action);
        }
        else
        {
            action();
        }
    }

    public static void Trace(string traceMessage,
        [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
        [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
    {
        Action action = () =>
        {
            var stackTrace = $"TRACE: {traceMessage} - {callerName} -" +
                             $" {sourceFilePath.Split('/').Last()}" +
                             $" line:{sourceLineNumber}";
            if (LoggerLevel == LoggerLevel.Trace)
            {
                MelriFenLogger.Logger.Trace(stackTrace,
                    UserNameResolver?.Invoke(),
                    CountryResolver?.Invoke(),
                    SystemDateTime.UtcNow);
            }
        };

        if (MainThread.IsMainThread)
        {
            Task.Run(action);
        }
        else
        {
            action();
        }
    }

    public static void Info(string infoMessage,
        [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
        [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
    {
        Action action = () =>
        {
            var stackTrace = $"INFO: {infoMessage} - {callerName} -" +
                             $" {sourceFilePath.Split('/').Last()}" +
                             $" line:{sourceLineNumber}";
            if (LoggerLevel == LoggerLevel.Trace || LoggerLevel == LoggerLevel.Info)
            {
                MelriFenLogger.Logger.Info(stackTrace,
                    UserNameResolver?.Invoke(),
                    CountryResolver?.Invoke(),
                    SystemDateTime.UtcNow);
            }
        };

        if (MainThread.IsMainThread)
        {
            Task.Run(action);
        }
        else
        {
            action();
        }
    }
}
