/*
 * Pages news summaries with skip and take, reads one item by id, and marks an item as read.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface INewsApi
    {
        Task<ApiResponse<NewsSummariesDto>> GetAllSummariesAsync(int skip, int take);
        Task<ApiResponse<NewsItemDto>> GetDetailsAsync(int id);
        Task<ApiResponse> MarkAsRead(int id);
    }
}
