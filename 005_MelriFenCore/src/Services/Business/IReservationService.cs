/*
 * Exposes current reservations, the last completed one and the reserved asset's parking zones as
 * read-only state, and wraps the trip lifecycle of reserve, start, extend, unlock and stop, along
 * with history, fuel cards, payments and pricing packages. IsInitialReservationDataLoaded is
 * exposed apart from Initialize, which is synchronous and returns nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    public interface IReservationService
    {
        bool IsInitialReservationDataLoaded { get; }

        void Initialize();

        List<ReservationDto> CurrentReservations { get; }

        ReservationHistoryDto LastCompletedReservation { get; }

        Task GetCurrentReservations();

        /// <summary>
        /// packageId and includeFranchise are nullable, so null is distinct from 0 or false;
        /// startExtended is false when omitted.
        /// </summary>
        Task<ApiResponse<ReservationDto>> ReserveAsync(int assetId, int? packageId, bool? includeFranchise, CustomPackageParametersDto customPackageParametersDto, bool startExtended = false);

        /// <summary>
        /// Finished reservations, newest first, paged by skip and take.
        /// </summary>
        Task<ApiResponse<ReservationHistoriesDto>> GetReservationsHistoryAsync(int skip, int take);

        Task<ApiResponse<ReservationHistoryDto>> GetReservationHistoryItem(int id);

        Task<ApiResponse> SendReservationHistoryDetailsEmail(int id);

        Task<ApiResponse<ReservationDto>> StartTripAsync(int assetId);

        /// <summary>
        /// stopReservation is optional and defaults to null; the response carries a
        /// ReservationHistoryDto.
        /// </summary>
        Task<ApiResponse<ReservationHistoryDto>> StopReservationAsync(int reservationId, StopReservationDto stopReservation = null);

        Task<ApiResponse> ExtendReservationAsync(int reservationId);

        Task<ApiResponse> UnlockAsync();

        List<ParkingZoneDto> CurrentAssetParkingZones { get; }

        Task<ApiResponse<List<FuelCardsDto>>> GetFuelCardsForReservationAsync();

        Task<ApiResponse> PayAll();

        Task<ApiResponse> RepeatReservePayment();

        Task<ApiResponse> SelectPricingPackage(SelectPricingPackageDto dto);

        Task<ApiResponse<CurrentPackageInfoDto>> GetCurrentPackageInfo();

        /// <summary>
        /// Synchronous, unlike the other calls that change reservation state.
        /// </summary>
        void RemoveLastCompletedReservation();
    }
}
