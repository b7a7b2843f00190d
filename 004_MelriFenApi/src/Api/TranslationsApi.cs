/*
 * Fetches app translation data: one call returns the TranslationUrlDto list and the other the last
 * update time. Both use the inherited GetDataBaseApi with fixed routes and no parameters.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Factories;
using MelriFen.Api.Interfaces;
using System.Collections.Generic;
using MelriFen.Api.Models;

namespace MelriFen.Api.Api
{
   public class TranslationsApi : BaseApi, ITranslationsApi
   {
      #region api actions
      private const string ApiGetTranslations = "api/AppTranslations/GetTranslations";
      private const string ApiGetLastUpdateTime = "api/AppTranslations/GetLastUpdateTime";
      #endregion

      public TranslationsApi(IApiHeaders apiHeaders, IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
      {
      }
      public Task<ApiResponse<List<TranslationUrlDto>>> GetTranslations()
      {
         return GetDataBaseApi<List<TranslationUrlDto>>(ApiGetTranslations);
      }

      /// <summary>
      /// Both methods return the base task directly without awaiting it, so no extra async state
      /// machine is created.
      /// </summary>
      public Task<ApiResponse<DateTime>> GetLastUpdateTime()
      {
         return GetDataBaseApi<DateTime>(ApiGetLastUpdateTime);
      }

   }
}
