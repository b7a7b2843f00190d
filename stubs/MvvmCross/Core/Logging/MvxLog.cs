// Stand-in for MvvmCross (package MvvmCross): where the framework's own messages go.
using System;
using Microsoft.Extensions.Logging;

namespace MvvmCross.Logging
{
    /// <summary>
    /// Writes through the ILoggerFactory the setup registered; with none, to the trace output.
    /// </summary>
    internal static class MvxLog
    {
        private static ILogger Logger
        {
            get
            {
                var ioc = Mvx.IoCProvider;
                return ioc.CanResolve<ILoggerFactory>() ? ioc.Resolve<ILoggerFactory>().CreateLogger("MvvmCross") : null;
            }
        }

        public static void Warn(string message)
        {
            var logger = Logger;
            if (logger != null)
                logger.LogWarning(message);
            else
                System.Diagnostics.Trace.WriteLine("MvvmCross warning: " + message);
        }

        public static void Error(Exception exception, string message)
        {
            var logger = Logger;
            if (logger != null)
                logger.LogError(exception, message);
            else
                System.Diagnostics.Trace.WriteLine("MvvmCross error: " + message + ": " + exception);
        }
    }
}
