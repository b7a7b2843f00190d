/*
 * Loads help articles for a location as a bare list, and story pages either by numeric id or by
 * story type. The two GetStoryPages overloads differ only in their argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Business.Intercom
{
    public interface IUserInformationService
    {
        Task<List<IntercomArticleDto>> GetHelpArticles(ArticlesLocation articlesFor);

        Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(int id);

        Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(StoryType type);
    }
}
