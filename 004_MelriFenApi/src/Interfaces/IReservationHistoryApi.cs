using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IReservationHistoryApi
    {
        /// <summary>
        /// skip and take page through the trip history.
        /// </summary>
        Task<ApiResponse<TripHistoryDto>> GetHistoricalData(int skip, int take);

        /// <summary>
        /// Gets the invoice, provides reservation id
        /// </summary>
        /// <returns>The invoice.</returns>
        /// <param name="reservationId">Reservation identifier.</param>
        Task<ApiResponse<TripInvoiceDto>> GetInvoiceUrl(int reservationId);
    }
}
