/*
 * Reads parking zones, the ids of zones that apply to one vehicle, and data on parked assets.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IZoneApi
    {
        Task<ApiResponse<IEnumerable<ParkingZoneDto>>> GetParkingZones();
        Task<ApiResponse<List<int>>> GetParkingZoneIdsForVehicle(int vehicleId);
        Task<ApiResponse<List<ParkedAssetsDataDto>>> GetParkedAssetsData();
    }
}
