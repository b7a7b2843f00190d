/*
 * Starts a process from a token string and signals its end through the Completed event.
 */
using System;

namespace MelriFen.Core.Services.Business.DriverLicense
{
    public interface IValdalorProviderService
    {
        event EventHandler Completed;

        void StartProcess(string token);
    }
}
