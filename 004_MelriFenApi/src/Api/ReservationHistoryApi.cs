/*
 * Wraps the reservation-history endpoints as typed calls: each method formats a relative route
 * from a constant template and returns the result of the inherited GetDataBaseApi as an
 * ApiResponse.
 */
using Newtonsoft.Json;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using System.Net.Http;
using System.Net.Http.Headers;
using MelriFen.Api.Models;
using System.Threading.Tasks;
using System;

namespace MelriFen.Api.Api
{
   public class ReservationHistoryApi : BaseApi, IReservationHistoryApi
   {
      #region api names
      /// <summary>
      /// Paging is by offset, so skip=20 and take=10 format to
      /// "...GetHistoricalData?skip=20&amp;take=10", the third page of ten.
      /// </summary>
      private const string ApiGetHistoricalDataDisplay = "api/AssetReservationHistory/GetHistoricalData?skip={0}&take={1}";
      private const string ApiGetReservationInvoicePdf = "api/AssetReservationHistory/GetReservationInvoicePdf?reservationId={0}";
      #endregion
      public ReservationHistoryApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
      { }

      public async Task<ApiResponse<TripHistoryDto>> GetHistoricalData(int skip, int take)
      {
         return await GetDataBaseApi<TripHistoryDto>
            (string.Format(ApiGetHistoricalDataDisplay, skip, take));

      }

      /// <summary>
      /// Despite its name, this asks the GetReservationInvoicePdf route and yields the
      /// TripInvoiceDto that the base call returns.
      /// </summary>
      public async Task<ApiResponse<TripInvoiceDto>> GetInvoiceUrl(int reservationId)
      {
         return await GetDataBaseApi<TripInvoiceDto>
            (string.Format(ApiGetReservationInvoicePdf, reservationId));
      }
   }
}
