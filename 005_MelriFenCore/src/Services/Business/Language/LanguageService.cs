using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Business.Language
{
    /// <summary>
    /// Keeps the app language in preferences, applies it as the UI culture, tells the rest of the
    /// app through LanguageChangedMessage and, for a signed-in user, tells the server.
    /// </summary>
    public class LanguageService : ILanguageService
    {
        private const string AppLanguageKey = "AppLanguage";

        private readonly IMvxMessenger _messenger;
        private readonly IUserProfileApi _userProfileApi;

        public LanguageService(IMvxMessenger messenger, IUserProfileApi userProfileApi)
        {
            _messenger = messenger;
            _userProfileApi = userProfileApi;
        }

        public string CurrentAppLanguage => LanguageExtensions.GetMyCulture().Name;

        /// <summary>
        /// Applies the saved language; without one the device language is kept when the app has
        /// it, else en-US.
        /// </summary>
        public void InitializeService()
        {
            var saved = Preferences.Get(AppLanguageKey, string.Empty);
            var culture = string.IsNullOrEmpty(saved) ? LanguageExtensions.GetMyCulture() : new CultureInfo(saved);
            ApplyCulture(culture);
        }

        public async Task SetAppLanguage(CultureInfo cultureInfo, bool isGuest)
        {
            Preferences.Set(AppLanguageKey, cultureInfo.Name);
            ApplyCulture(cultureInfo);
            _messenger.Publish(new LanguageChangedMessage(this, cultureInfo));

            if (isGuest)
            {
                return;
            }

            var response = await _userProfileApi.UpdateCommunicationLanguage(new UserCommunicationLanguageDto { Language = cultureInfo.TwoLetterISOLanguageName });
            if (!response.Success)
            {
                Logger.Error("Communication language not updated: " + response.Message);
            }
        }

        /// <summary>
        /// The countries whose dialling codes and addresses the app accepts.
        /// </summary>
        public List<CountryModel> GetAllCountries()
        {
            var iconPrefix = App.RuntimePlatform == RuntimePlatform.iOS ? "flags/flag_" : "flag_";
            return new List<CountryModel>
            {
                new CountryModel("LT", "Lithuania", "Lietuva", "+370", iconPrefix + "lt"),
                new CountryModel("LV", "Latvia", "Latvija", "+371", iconPrefix + "lv"),
                new CountryModel("EE", "Estonia", "Eesti", "+372", iconPrefix + "ee"),
                new CountryModel("PL", "Poland", "Polska", "+48", iconPrefix + "pl"),
            };
        }

        private static void ApplyCulture(CultureInfo culture)
        {
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = culture;
        }
    }
}
