/*
 * Fetches a list of translation URLs and a DateTime of the last translation update.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface ITranslationsApi
    {
        Task<ApiResponse<List<TranslationUrlDto>>> GetTranslations();

        Task<ApiResponse<System.DateTime>> GetLastUpdateTime();
    }
}
