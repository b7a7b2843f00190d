/*
 * Wraps radar create, delete and create-for-belongings calls over the BaseApi post helper, and
 * both create calls come back as ApiResponse<RadarModel>.
 */
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class RadarApi : BaseApi, IRadarApi
    {
        private const string AnonUrlCreateRadar = "api/Radar/CreateRadar";
        private const string AnonUrlDeleteRadar = "api/Radar/DeleteRadar/{0}";
        public RadarApi(
            IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
        }

        /// <summary>
        /// The type arguments are the response type, then the body type, so the same RadarModel
        /// shape is sent and read back.
        /// </summary>
        public Task<ApiResponse<RadarModel>> CreateRadarAsync(RadarModel radarModel) =>
            PostDataBaseApi<RadarModel, RadarModel>(AnonUrlCreateRadar, radarModel);

        /// <summary>
        /// The id goes into the path, so DeleteRadarAsync(5) posts to api/Radar/DeleteRadar/5.
        /// </summary>
        public Task<ApiResponse> DeleteRadarAsync(int id) =>
            PostDataBaseApi(string.Format(AnonUrlDeleteRadar, id));

        public Task<ApiResponse<RadarModel>> CreateRadarForBelongingsAsync(MelriFen.Api.Dto.RadarForgotBelongingsDto radarForgotBelongingsDto) =>
            PostDataBaseApi<RadarModel, MelriFen.Api.Dto.RadarForgotBelongingsDto>("api/Radar/CreateRadarForBelongings", radarForgotBelongingsDto);
    }
}
