/*
 * Contract for fetching the startup bundle wrapped in an ApiResponse.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IStartupApi
    {
        Task<ApiResponse<StartupDto>> GetStartupData();
    }
}
