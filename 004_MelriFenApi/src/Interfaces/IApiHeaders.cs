using System.Collections.Generic;
using System.Net.Http.Headers;
using MelriFen.Api.Enum;

namespace MelriFen.Api.Interfaces
{
    public interface IApiHeaders
    {
        DeviceType GetDeviceType();

        List<KeyValuePair<string, string>> GetHeaders();

        AuthenticationHeaderValue GetAuthenticationHeader();

        /// <summary>
        /// Both overloads take the same ticks and token, so a caller can add the headers to an
        /// HttpClient request or to a plain dictionary.
        /// </summary>
        void AddRemainingHeaders(HttpRequestHeaders headers, long ticks, string token);

        void AddRemainingHeaders(IDictionary<string, string> headers, long ticks, string token);

        string GetPasscodeTokenHeader();

        /// <summary>
        /// Returns a list of keys rather than a single key, so more than one key can be accepted at
        /// the same time.
        /// </summary>
        List<string> GetCertificatePublicKeys();

        /// <summary>
        /// Certificate subjects the country switch client accepts.
        /// </summary>
        List<string> GetValidSslSubjects();

        string GetId();

        /// <summary>
        /// For new car API version - version=420
        /// </summary>
        string GetFormat();

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <returns>The string.</returns>
        string GetString();

        string GetUser();
    }
}
