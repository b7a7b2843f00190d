/*
 * Holds one country entry for a country switch list. It builds the entry's translated name and its
 * flag icon name from the wrapped CountryCode member. IsChecked and IsLast are plain stored flags
 * that raise no change notification.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.ViewModels.Misc.SwitchCountry
{
    public class SwitchCountriesItemViewModel
    {
        private readonly CountryCode _countryCode;
        private bool _isChecked;
        private bool _isLast;

        public SwitchCountriesItemViewModel(CountryCode countryCode)
        {
            _countryCode = countryCode;
        }

        public CountryCode CountryCode => _countryCode;

        public string FlagIconName => GetIconName();

        /// <summary>
        /// Builds the translation key from the enum member's name, title-cased by ToTitleCase.
        /// </summary>
        public string CountryName =>
            $"melrifen_country_name_{CountryCode.ToString().ToTitleCase()}".GetTranslated();

        public bool IsChecked
        {
            get => _isChecked;
            set => _isChecked = value;
        }

        public bool IsLast
        {
            get => _isLast;
            set => _isLast = value;
        }

        private string GetIconName()
        {
            string country =  _countryCode.ToString().ToLower();
            // The name is lowercased and prefixed with "country_", with "Resources/" added in
            // front on iOS. For example, a member named Ab gives "country_ab" off iOS and
            // "Resources/country_ab" on iOS.
            return (App.RuntimePlatform == RuntimePlatform.iOS ? "Resources/" : string.Empty) + "country_" + country;
        }
    }
}
