using System.Threading.Tasks;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IRadarApi
    {
        /// <summary>
        /// Creates the radar request.
        /// </summary>
        /// <returns>The radar async.</returns>
        /// <param name="radarModel">Radar model.</param>
        Task<ApiResponse<RadarModel>> CreateRadarAsync(RadarModel radarModel);

        /// <summary>
        /// Deletes the radar async.
        /// </summary>
        /// <returns>The radar async.</returns>
        /// <param name="id">Identifier.</param>
        Task<ApiResponse> DeleteRadarAsync(int id);

        Task<ApiResponse<RadarModel>> CreateRadarForBelongingsAsync(MelriFen.Api.Dto.RadarForgotBelongingsDto radarForgotBelongingsDto);
    }
}
