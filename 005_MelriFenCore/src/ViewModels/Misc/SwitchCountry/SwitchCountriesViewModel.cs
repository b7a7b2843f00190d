/*
 * Backs a modal list of countries to switch to. The list starts as EE, LT and LV. Each time
 * UserCountries is read, a company user's own countries can replace that list, and the entries are
 * sorted by name with the current and last entries flagged. Picking the current country sets it
 * again and closes the list. Picking another country subscribes to a bool navigation result, then
 * opens a confirmation screen, and sets the country and closes only when that result is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels;
using MvvmCross.ViewModels;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Misc.SwitchCountry
{
    public class SwitchCountriesViewModel : BaseViewModel
    {
        private readonly ICountryManager _countryManager;
        private readonly IAuthorizeService _authorizeService;
        private List<SwitchCountriesItemViewModel> _userCountries;
        private readonly IMvxAsyncCommand<SwitchCountriesItemViewModel> _loginCountrySelectedCommand;

        public SwitchCountriesViewModel(ICountryManager countryManager, IAuthorizeService authorizeService)
        {
            _countryManager = countryManager;
            _authorizeService = authorizeService;
            // This default list is kept for users who are not companies and for companies whose
            // country list is empty.
            _userCountries = new List<SwitchCountriesItemViewModel>
            {
                new SwitchCountriesItemViewModel(Enum.CountryCode.EE),
                new SwitchCountriesItemViewModel(Enum.CountryCode.LT),
                new SwitchCountriesItemViewModel(Enum.CountryCode.LV)
            };
            _loginCountrySelectedCommand = new MvxAsyncCommand<SwitchCountriesItemViewModel>(LoginCountrySelected);
        }
        
        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        /// <summary>
        /// The countries to choose from.
        /// </summary>
        public List<SwitchCountriesItemViewModel> UserCountries 
        {
            get 
            {
                // This pattern matches only when CurrentUser is non-null and IsCompany is true.
                if (_authorizeService.CurrentUser is { IsCompany: true })
                {
                    // For companies the list is rebuilt on every read, which drops the earlier
                    // items and their flags.
                    SetSwitchingCountriesAsCompany();
                }
                // Sorting reassigns the field, so later reads start from the ordered list.
                _userCountries = _userCountries.OrderBy(x => x.CountryName).ToList();
                // Nothing is checked if the current country is missing from the list, e.g. a
                // company whose countries exclude it.
                SwitchCountriesItemViewModel current = _userCountries.FirstOrDefault(x => x.CountryCode == _countryManager.CurrentCountry);
                if (current != null)
                {
                    current.IsChecked = true;
                }
                if (_userCountries.Any())
                {
                    // The Any check prevents Last from throwing when no company country parsed.
                    _userCountries.Last().IsLast = true;
                }
                return _userCountries;
            }
        }

        /// <summary>
        /// Login country selected command.
        /// Closes popup and sets the country.
        /// </summary>
        public IMvxAsyncCommand<SwitchCountriesItemViewModel> LoginCountrySelectedCommand => _loginCountrySelectedCommand;

        /// <summary>
        /// Login country selected.
        /// </summary>
        /// <param name="country">Country chosen.</param>
        private async Task LoginCountrySelected(SwitchCountriesItemViewModel country)
        {
            /* Going back */
            if (country.CountryCode == _countryManager.CurrentCountry)
            {
                // Choosing the country that is already current still calls SetCountry before the
                // popup closes.
                await _countryManager.SetCountry(country.CountryCode);
                await Navigation.Close(this);
                return;
            }

            /* Switching country */
            SwitchCountryConfirmationViewModel.NavParameter navParameter 
                = new SwitchCountryConfirmationViewModel.NavParameter(
                    _countryManager.CurrentCountry, 
                    country.CountryCode, 
                    _authorizeService.CurrentUser?.Countries.Contains(country.CountryCode.ToString()) ?? false, 
                    ClassName);

            // The subscription is made before navigating, so a result published by the
            // confirmation screen cannot arrive before there is a handler. The handler runs on a
            // thread-pool thread, and its token is kept in NavigationResultMessageToken.
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async navigationResult =>
            {
                // Work continues only when OnNavigationResultMessage accepts the result's NameFor.
                if (OnNavigationResultMessage(navigationResult.NameFor))
                {
                    if (IsAndroid)
                    {
                        // _countryManager.SetCountry crashes without this on android only sometimes
                        await Task.Delay(310);
                    }

                    // A null message or a false result leaves the country unchanged and the popup
                    // open.
                    if (navigationResult?.Parameter ?? false)
                    {
                        await _countryManager.SetCountry(country.CountryCode);
                        await Navigation.Close(this);
                    }
                }
            });

            await Navigation.Navigate<SwitchCountryConfirmationViewModel, SwitchCountryConfirmationViewModel.NavParameter>(navParameter);
        }

        /// <summary>
        /// When the company has no countries, the current list is kept. Otherwise only codes that
        /// parse to CountryCode are kept, so ["LV","XX"] yields a single LV item.
        /// </summary>
        private void SetSwitchingCountriesAsCompany()
        {
            List<string> countries = _authorizeService.CurrentUser.Countries;
            if (!countries.Any())
            {
                return;
            }

            _userCountries = new List<SwitchCountriesItemViewModel>();
            foreach (string country in countries)
            {
                // System.Enum is written out in full because the Enum used in Enum.CountryCode is
                // a different, project-level name.
                if (System.Enum.TryParse(country, out Enum.CountryCode c))
                {
                    _userCountries.Add(new SwitchCountriesItemViewModel(c));
                }
            }
        }

    }

}
