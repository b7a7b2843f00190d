/*
 * Reads the app settings and the country list. Both calls go through BaseApi's GetDataBaseApi with
 * relative routes, and the class holds nothing beyond what the base constructor receives.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class AppSettingsApi : BaseApi, IAppSettingsApi
    {
        private const string GetAllRoute = "api/AppSettings/GetAll";

        public AppSettingsApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
        }

        public async Task<ApiResponse<AppSettingsDto>> GetAppSettings()
        {
            return await GetDataBaseApi<AppSettingsDto>(GetAllRoute, false);
        }

        /// <summary>
        /// Returns the base task without awaiting it. It leaves out the false argument that
        /// GetAppSettings passes, so GetDataBaseApi's default or overload applies.
        /// </summary>
        public Task<ApiResponse<List<AppCountry>>> GetCountries()
        {
            return GetDataBaseApi<List<AppCountry>>("api/AppSettings/GetCountries");
        }
    }
}
