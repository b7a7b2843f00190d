/*
 * Builds HttpClient instances for calls to a country backend other than the current one. Each
 * GetHttpClient call creates a new client over a new handler. That handler adds the configured API
 * headers and a JSON Accept header to every request, accepts only server certificates that have no
 * policy errors and whose subject contains one of the configured subject strings, and turns any
 * failure into a 503 response.
 */
using MelriFen.Api.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Business.CountrySwitch
{
    public class SwitchCountryHttpClientFactory : ISwitchCountryHttpClientFactory
    {
        private readonly IApiHeaders _apiHeaders;

        public SwitchCountryHttpClientFactory(IApiHeaders apiHeaders)
        {
            _apiHeaders = apiHeaders;
        }

        public HttpClient GetHttpClient()
        {
            return new HttpClient(
                new SwitchCountryHttpMessageHandler(_apiHeaders)
            );
        }

        private class SwitchCountryHttpMessageHandler : HttpClientHandler
        {
            private readonly IApiHeaders _apiHeaders;
            private readonly List<string> _validSslSubjects;

            public SwitchCountryHttpMessageHandler(IApiHeaders apiHeaders)
            {
                _apiHeaders = apiHeaders;
                // The subject list is fetched once, when the handler is built.
                _validSslSubjects = _apiHeaders.GetValidSslSubjects();
                ServerCertificateCustomValidationCallback = ServerCertificateCustomValidation;
            }

            bool ServerCertificateCustomValidation(HttpRequestMessage request, X509Certificate2 cert, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
            {
                // The match is a case-insensitive substring test, so a subject such as
                // CN=api.a.example passes when the list holds a.example; an empty list rejects
                // every certificate.
                return errors == System.Net.Security.SslPolicyErrors.None && _validSslSubjects.Any(x => cert.Subject.Contains(x, StringComparison.OrdinalIgnoreCase));
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                try
                {
                    // Headers are fetched again for each request; an invalid header name or value
                    // throws here and also ends as the 503 response.
                    foreach (KeyValuePair<string, string> header in _apiHeaders.GetHeaders())
                    {
                        request.Headers.Add(header.Key, header.Value);
                    }

                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // Any exception, including cancellation, is swallowed. The caller then gets an
                    // HttpResponseMessage with status 503 Service Unavailable and no content.
                    return await base.SendAsync(request, cancellationToken);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);

                    return new HttpResponseMessage(System.Net.HttpStatusCode.ServiceUnavailable) { RequestMessage = request };
                }
            }
        }
    }
}
