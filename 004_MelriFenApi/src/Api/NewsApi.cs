/*
 * Builds news endpoint paths from format templates and hands them to the BaseApi helpers for a
 * paged summary list, one item's details and a mark-as-read post.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class NewsApi : BaseApi, INewsApi
    {
        private const string GetDetailsByIdUrl = "api/News/GetDetails/{0}";
        /// <summary>
        /// The placeholders are filled in argument order, so GetAllSummariesAsync(20, 10) requests
        /// api/News/GetAll?skip=20&amp;take=10.
        /// </summary>
        private const string GetAllSummariesUrl = "api/News/GetAll?skip={0}&take={1}";
        private const string MarkAsReadUrl = "api/News/MarkAsRead?newsId={0}";

        public NewsApi(IApiHeaders apiHeaders,
            IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
        }

        public Task<ApiResponse<NewsSummariesDto>> GetAllSummariesAsync(int skip, int take) =>
             GetDataBaseApi<NewsSummariesDto>(string.Format(GetAllSummariesUrl, skip, take));

        public Task<ApiResponse<NewsItemDto>> GetDetailsAsync(int id) =>
            GetDataBaseApi<NewsItemDto>(string.Format(GetDetailsByIdUrl, id));

        /// <summary>
        /// The id travels in the query string, so MarkAsRead(7) posts to
        /// api/News/MarkAsRead?newsId=7 with no body argument.
        /// </summary>
        public Task<ApiResponse> MarkAsRead(int id) =>
            PostDataBaseApi(string.Format(MarkAsReadUrl, id));
    }
}
