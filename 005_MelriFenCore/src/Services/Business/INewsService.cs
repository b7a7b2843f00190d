/*
 * Marks news read by id, fetches details with a flag about the unread count, and lists summaries
 * paged by skip and take.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    public interface INewsService
    {
        void Initialize();

        void OnAppSleep();

        Task<ApiResponse> MarkAsRead(int newsId);

        Task<ApiResponse<NewsItemDto>> FetchNewsDetails(int newsId, bool decreaseUnreadCount);

        Task<ApiResponse<NewsSummariesDto>> GetAllSummaries(int skip, int take);

		/// <summary>
		/// Read-only for callers.
		/// </summary>
		int UnreadNewsCount { get; }

    }
}
