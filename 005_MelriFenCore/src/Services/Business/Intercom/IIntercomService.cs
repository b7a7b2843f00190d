/*
 * Contract for fetching the help articles that belong to a given ArticlesLocation.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Business.Intercom
{
    public interface IIntercomService
    {
        Task<List<IntercomArticleDto>> GetHelpArticles(ArticlesLocation articlesFor);
    }
}
