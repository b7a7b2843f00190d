/*
 * Serves help articles and story pages from the Intercom API. Help articles are fetched once and
 * cached. The constructor subscribes to language changes, which clear that cache so the next
 * request reloads them. Story pages are never cached and can be requested by numeric id or by
 * story type.
 */
namespace MelriFen.Core.Services.Business.Intercom;

using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

public class UserInformationService : IUserInformationService
{
    private readonly IIntercomApi _intercomApi;

    private IntercomHelpArticlesDto _articlesDto;

    /// <summary>
    /// Held in a field so the messenger subscription stays alive for this instance.
    /// </summary>
    private readonly MvxSubscriptionToken _languageChangedToken;

    public UserInformationService(IIntercomApi intercomApi)
    {
        _intercomApi = intercomApi;

        var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
        _languageChangedToken = messenger.Subscribe<LanguageChangedMessage>(OnLanguageChangedMessage);
    }

    private void OnLanguageChangedMessage(LanguageChangedMessage obj)
    {
        _articlesDto = null;
    }

    public async Task<List<IntercomArticleDto>> GetHelpArticles(ArticlesLocation articlesFor)
    {
        // Fetches only while the cache is null. If the response has no Result, the cache stays
        // null and the next request fetches again. The method returns null when the articles have
        // no entry for the given location.
        _articlesDto ??= (await _intercomApi.GetHelpArticles()).Result;

        return _articlesDto?.Articles?.GetValueOrDefault(articlesFor);
    }
    
    public async Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(int id)
    {
        return await _intercomApi.GetStoryPages(id);
    }

    /// <summary>
    /// Sends the enum member's name, as given by ToString, as the story type.
    /// </summary>
    public async Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(StoryType type)
    {
        return await _intercomApi.GetStoryPages(type.ToString());
    }
}
