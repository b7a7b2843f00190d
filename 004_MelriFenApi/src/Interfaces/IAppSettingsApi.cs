/*
 * Reads app settings and the list of countries, each wrapped in an ApiResponse.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IAppSettingsApi
    {
        Task<ApiResponse<AppSettingsDto>> GetAppSettings();

        Task<ApiResponse<List<AppCountry>>> GetCountries();
    }
}
