/*
 * Pages trip history by skip and take, fetches an invoice DTO by reservation id, and loads or
 * emails one history item by id. The last two match the signatures in IReservationService.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.ReservationHistory
{
    public interface IReservationHistoryService
    {
        Task<ApiResponse<TripHistoryDto>> GetHistoricalData(int skip, int take);

        Task<ApiResponse<TripInvoiceDto>> GetInvoiceUrl(int reservationId);

        Task<ApiResponse<ReservationHistoryDto>> GetReservationHistoryItem(int id);

        Task<ApiResponse> SendReservationHistoryDetailsEmail(int id);
    }
}
