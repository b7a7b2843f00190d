using System;

namespace MelriFen.Api.Interfaces
{
    public interface IApiErrorHandler
    {
        /// <summary>
        /// Save error detail to users log
        /// </summary>
        void LogError(Exception ex, string remark);

        /// <summary>
        /// Save trace detail to users log
        /// </summary>
        void Trace(string message);

        /// <summary>
        /// 1 - android, 2 - iOS
        /// </summary>
        int Platform { get; }
    }
}
