/*
 * Fetches the user's agreements from the backend of a chosen country, outside the regular API
 * client. GetAgreements builds the full URL from that country's base address and a relative path,
 * sends a GET through a client from the injected factory, and deserializes the JSON body on
 * success; any failure yields an empty list instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Business.CountrySwitch
{
    public class SwitchCountryService : ISwitchCountryService
    {
        private const string GetAgreementsUri = "api/UserProfile/GetUserAgreements";

        private readonly ISwitchCountryHttpClientFactory _switchCountryHttpClientFactory;

        public SwitchCountryService(
            ISwitchCountryHttpClientFactory switchCountryHttpClientFactory)
        {
            _switchCountryHttpClientFactory = switchCountryHttpClientFactory;
        }

        public async Task<List<AgreementDto>> GetAgreements(CountryCode countryCodeFor)
        {
            ApiResponse<List<AgreementDto>> response = await GetHttpClient<List<AgreementDto>>(GetAgreementsUri, countryCodeFor);

            // Null covers a non-success status, including the 503 the factory's handler returns on
            // errors, and a JSON body of null.
            if (response.Result != null)
            {
                return response.Result;
            }

            return new List<AgreementDto>();
        }

        private async Task<ApiResponse<Dto>> GetHttpClient<Dto>(string uri, CountryCode countryCodeFor)
        {
            var result = new ApiResponse<Dto>();

            // The base address ends with a slash and the path has none, so plain concatenation
            // forms the URL; an override address needs its own trailing slash.
            var httpResponse = await _switchCountryHttpClientFactory.GetHttpClient().GetAsync(GetBackendUrl(countryCodeFor) + uri);
            result.Headers = httpResponse.Headers;
            if (httpResponse.IsSuccessStatusCode)
            {
                var dataJson = await httpResponse.Content.ReadAsStringAsync();
                // Default serializer options are used, so JSON property names must match the DTO's
                // names exactly, case included.
                result.Result = JsonSerializer.Deserialize<Dto>(dataJson);
            }

            return result;
        }

        private string GetBackendUrl(CountryCode countryCodeFor)
        {
            // A non-empty environment variable replaces the per-country address for every country.
            if (Environment.GetEnvironmentVariable("MELRIFEN_BACKEND_URL") is { Length: > 0 } backendUrl)
                return backendUrl;

            switch (countryCodeFor)
            {
                case CountryCode.LT:
                    return "https://backend-lt.carshare.example/";
                case CountryCode.LV:
                    return "https://backend-lv.carshare.example/";
                case CountryCode.EE:
                    return "https://backend-ee.carshare.example/";
                // Countries other than the three listed use the same address as LT.
                default:
                    return "https://backend-lt.carshare.example/";
            }
        }
    }
}
