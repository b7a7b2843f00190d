/*
 * Serves trip history through two APIs. The history API supplies paged history and invoice URLs.
 * The reservation API supplies details for one reservation and sends them by email. Only
 * GetHistoricalData changes the returned data.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.ReservationHistory;

public class ReservationHistoryService : IReservationHistoryService
{
    private readonly IReservationHistoryApi _reservationHistoryApi;
    private readonly IReservationApi _reservationApi;

    public ReservationHistoryService(IReservationHistoryApi reservationHistoryApi, IReservationApi reservationApi)
    {
        _reservationHistoryApi = reservationHistoryApi;
        _reservationApi = reservationApi;
    }

    /// <summary>
    /// skip and take page the list: skip 20 with take 10 asks for the third page of ten.
    /// </summary>
    public async Task<ApiResponse<TripHistoryDto>> GetHistoricalData(int skip, int take)
    {
        var apiResponse = await _reservationHistoryApi.GetHistoricalData(skip, take);

        if (apiResponse.Success)
        {
            // Runs only on success and sets FullName to make, a space, then model, so make "A" and
            // model "B" give "A B". A null part becomes empty, which leaves a stray space.
            apiResponse.Result.Reservations.ForEach(item => item.FullName = item.Make + " " + item.Model);
        }

        return apiResponse;
    }

    public async Task<ApiResponse<TripInvoiceDto>> GetInvoiceUrl(int reservationId)
    {
        var apiResponse = await _reservationHistoryApi.GetInvoiceUrl(reservationId);

        return apiResponse;
    }

    public async Task<ApiResponse<ReservationHistoryDto>> GetReservationHistoryItem(int id)
    {
        var apiResponse = await _reservationApi.GetReservationHistoryItem(id);

        return apiResponse;
    }

    public async Task<ApiResponse> SendReservationHistoryDetailsEmail(int id)
    {
        var apiResponse = await _reservationApi.SendReservationHistoryDetailsEmail(id);

        return apiResponse;
    }
}
