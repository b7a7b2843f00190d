/*
 * Reads help articles and story pages. GetStoryPages is overloaded to look pages up either by int
 * id or by string type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IIntercomApi
    {
        Task<ApiResponse<IntercomHelpArticlesDto>> GetHelpArticles();
        Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(int id);
        Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(string type);
    }
}
