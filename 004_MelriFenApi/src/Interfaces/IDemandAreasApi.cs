/*
 * Fetches demand areas and supply areas, both as lists of DemandAreaDto.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IDemandAreasApi
    {
        Task<ApiResponse<IList<DemandAreaDto>>> GetDemandAreas();

        Task<ApiResponse<IList<DemandAreaDto>>> GetSupplyAreas();
    }
}
