/*
 * Contract for initializing and loading app settings and fetching available countries, with each
 * result wrapped in an API response; IsInitialized exposes the initialized state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    public interface IAppSettingsService
    {
        bool IsInitialized { get; }
        
        Task<ApiResponse<AppSettingsDto>> InitializeAsync();
        Task<ApiResponse<AppSettingsDto>> LoadAppSettings();
        Task<ApiResponse<List<AppCountry>>> GetCountries();
    }
}
