/*
 * Fetches help articles and story pages through the BaseApi GET helper. Story pages can be
 * requested either by numeric id or by type, and each method only builds the request path before
 * delegating.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    public class IntercomApi : BaseApi, IIntercomApi
    {
        private const string apiStringHelpArticles = "api/Intercom/GetHelpArticles";
        private const string apiStringStoryPages = "api/Intercom/GetStoryPages";
        private const string apiStringStoryPagesByType = "api/Intercom/GetStoryPages?type=";

        public IntercomApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
        }

        public async Task<ApiResponse<IntercomHelpArticlesDto>> GetHelpArticles()
        {
            var result = await GetDataBaseApi<IntercomHelpArticlesDto>(apiStringHelpArticles, false);
            return result;
        }
        
        public async Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(int id)
        {
            // The id is added as a path segment, so id 5 requests "api/Intercom/GetStoryPages/5".
            var result = await GetDataBaseApi<List<StoryPageDto>>($"{apiStringStoryPages}/{id}", false);
            return result;
        }

        public async Task<ApiResponse<List<StoryPageDto>>> GetStoryPages(string type)
        {
            // The type is added to the query as given, so "intro" becomes
            // "...GetStoryPages?type=intro".
            var result = await GetDataBaseApi<List<StoryPageDto>>(apiStringStoryPagesByType + type, false);
            return result;
        }
    }
}
