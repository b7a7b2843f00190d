/*
 * Trip lifecycle calls: reserving or starting a trip for an asset, unlocking and locking the car,
 * reading the current trip and its price, choosing a pricing package, paying, stopping and reading
 * history. Results come wrapped in ApiResponse, typed where data is returned.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IReservationApi
    {
        /// <summary>
        /// packageId and includeFranchise are nullable, so a caller can leave the package choice
        /// unset. Reserve takes the same arguments plus startExtended.
        /// </summary>
        Task<ApiResponse<ReservationDto>> Start(int assetId, int? packageId, bool? includeFranchise, CustomPackageParametersDto customPackageParametersDto);
        Task<ApiResponse<ReservationDto>> StartByLockNumber(string assetLockNumber);
        /// <summary>
        /// Takes the reservation id with a StopReservationDto and returns a ReservationHistoryDto
        /// for the finished trip.
        /// </summary>
        Task<ApiResponse<ReservationHistoryDto>> Stop(int reservationId, StopReservationDto stopReservationDto);
        Task<ApiResponse> Extend(int reservationId);
        /// <summary>
        /// Sends the phone latitude and longitude as doubles; Lock and Unlock take no arguments at
        /// all.
        /// </summary>
        Task<ApiResponse<ReservationDto>> UnlockCar(double phoneLatitude, double phoneLongitude);
        Task<ApiResponse> Lock();
        Task<ApiResponse> Unlock();
        Task<ApiResponse<ReservationDto>> GetCurrent();
        Task<ApiResponse> PayAll();
        Task<ApiResponse> RepeatReservePayment();
        Task<ApiResponse<CurrentPricingDto>> GetCurrentTripPrice();
        Task<ApiResponse> AttachImage(int reservationId, System.IO.FileStream fileStream, string fileName);
        Task<ApiResponse<List<FuelCardsDto>>> GetFuelCardsForReservationAsync();
        /// <summary>
        /// One overload takes a plain package id and franchise flag; the other takes a single
        /// SelectPricingPackageDto.
        /// </summary>
        Task<ApiResponse> SelectPricingPackage(int packageId, bool franchiseIncluded);
        Task<ApiResponse> SelectPricingPackage(SelectPricingPackageDto selectPricingPackageDto);
        Task<ApiResponse<ReservationHistoryDto>> GetReservationHistoryItem(int id);
        Task<ApiResponse> SendReservationHistoryDetailsEmail(int id);
        Task<ApiResponse<CurrentPackageInfoDto>> GetCurrentPackageInfo();

        Task<ApiResponse<ReservationDto>> Reserve(int assetId, int? packageId, bool? includeFranchise, CustomPackageParametersDto customPackageParametersDto, bool startExtended);

        Task<ApiResponse<ReservationHistoriesDto>> GetReservationsHistory(int skip, int take);
    }
}
