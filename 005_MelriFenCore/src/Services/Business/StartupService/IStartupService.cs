/*
 * Contract for loading the app's startup data wrapped in an ApiResponse.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Business.StartupService
{
    public interface IStartupService
    {
        Task<ApiResponse<StartupDto>> GetStartupData();
    }
}
