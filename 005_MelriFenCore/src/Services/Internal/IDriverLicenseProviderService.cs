/*
 * Starts a driver license provider process from a token and a country configuration, and exposes a
 * Completed event.
 */
using System;
using MelriFen.Core.Services.Internal.Country;

namespace MelriFen.Core.Services.Internal
{
    public interface IDriverLicenseProviderService
    {
        void StartProcess(string token, CountryConfig countryConfig);

        event EventHandler Completed;
    }
}
