/*
 * Fetches the list of additional fees, wrapped in an ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IAdditionalFeesApi
    {
        Task<ApiResponse<List<AdditionalFeesDto>>> GetAdditionalFees();
    }
}
