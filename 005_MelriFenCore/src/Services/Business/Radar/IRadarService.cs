/*
 * Holds radar state as two read-only flags and a model, and sets, deletes or creates a belongings
 * radar through async API calls. Initialize is synchronous.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Radar
{
    public interface IRadarService
    {
        bool IsRadarInitialized { get; }

        bool IsRadarActive { get; }

		RadarModel RadarModel { get; }

        Task<ApiResponse> SetRadarAsync(RadarModel radarModel);

        Task<ApiResponse> CreateRadarForBelongingsAsync(RadarForgotBelongingsDto radarForgotBelongingsDto);

        Task<ApiResponse> DeleteRadarAsync();

		void Initialize();
	}
}
