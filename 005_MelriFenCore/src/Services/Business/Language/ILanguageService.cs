/*
 * Reports the current language as a string, sets it from a CultureInfo with a guest flag, and
 * lists country models.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MelriFen.Core.Models;

namespace MelriFen.Core.Services.Business.Language
{
    public interface ILanguageService
    {
        string CurrentAppLanguage { get; }

        void InitializeService();

        Task SetAppLanguage(CultureInfo cultureInfo, bool isGuest);

        List<CountryModel> GetAllCountries();
    }
}
