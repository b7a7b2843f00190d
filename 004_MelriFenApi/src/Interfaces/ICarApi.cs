/*
 * Fetches live data and static data for cars as two separate lists, each in an ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface ICarApi
    {
        Task<ApiResponse<List<AssetLiveDataDto>>> GetCarsLiveData();

        Task<ApiResponse<List<AssetStaticDataDto>>> GetCarsStaticData();
    }
}
