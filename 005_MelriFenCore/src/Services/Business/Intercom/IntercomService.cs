/*
 * Fetches help articles from IIntercomApi once and caches the whole response. Each call then picks
 * the list for the requested location from that cache. A LanguageChangedMessage clears the cache,
 * so the next call fetches the articles again.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Business.Intercom
{
    public class IntercomService : IIntercomService
    {
        private readonly IIntercomApi intercomApi;
        private IntercomHelpArticlesDto helpArticlesDto;

        public IntercomService(IIntercomApi intercomApi)
        {
            this.intercomApi = intercomApi;
            // A strong subscription keeps the handler alive inside the messenger even though the
            // returned token is discarded.
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<LanguageChangedMessage>(LanguageChanged, MvxReference.Strong);
        }

        private void LanguageChanged(LanguageChangedMessage obj)
        {
            helpArticlesDto = null;
        }

        public async Task<List<IntercomArticleDto>> GetHelpArticles(ArticlesLocation articlesFor)
        {
            // If the API result is null, the cache stays null and the next call tries the request
            // again.
            if (helpArticlesDto == null)
            {
                var response = await intercomApi.GetHelpArticles();
                helpArticlesDto = response.Result;
            }
            // Gives null when there is no result, no article map, or no entry for the location.
            return helpArticlesDto?.Articles?.GetValueOrDefault(articlesFor);
        }
    }
}
