/*
 * Looks up companies by a code: the search text goes into the route's query string, and the result
 * comes back as a list of CompanySearchDto inside an ApiResponse.
 */
using Newtonsoft.Json;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using System.Net.Http;
using System.Net.Http.Headers;
using MelriFen.Api.Models;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;

namespace MelriFen.Api.Api
{
   public class SearchApi : BaseApi, ISearchApi
   {
      #region api names
      private const string ApiSearchCompanyGetDisplay = "api/Search/SearchCompany?code={0}";
      #endregion
      public SearchApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
      { }

      /// <summary>
      /// string.Format inserts the code as given, so "AB1" requests
      /// "api/Search/SearchCompany?code=AB1".
      /// </summary>
      public async Task<ApiResponse<List<CompanySearchDto>>> GetCompanies(string codeToSearch)
      {
         return await GetDataBaseApi<List<CompanySearchDto>>
            (string.Format(ApiSearchCompanyGetDisplay, codeToSearch));
      }
   }
}
