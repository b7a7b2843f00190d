/*
 * Shows a searchable list of countries with their phone codes, with the caller's current country
 * marked and listed first, and passes the tapped country back through a command the caller
 * supplies. Prepare must run before Initialize: Prepare stores the navigation parameter, and
 * Initialize builds one item per country from the language service, selecting the one whose Code
 * matches the parameter's country. The view binds to FilteredPhoneCodeItems, which is recomputed
 * from PhoneCodeItems and PhoneCodeFilter whenever either setter raises its change notification.
 * Tapping an item runs the caller's command, moves the selection to that item and then runs the
 * back behaviour.
 */
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels
{
    public class CountryCodeSelectViewModel : BaseViewModel<CountryCodeSelectViewModel.NavParameter>
    {
        private readonly ILanguageService _languageService;
        private List<PhoneCodeItemViewModel> _phoneCodeItems;
        private string _phoneCodeFilter;
        private NavParameter _parameter;

        public CountryCodeSelectViewModel(ILanguageService languageService)
        {
            _languageService = languageService;
        }

        public NavParameter Parameter
        {
            get => _parameter;
            set
            {
                _parameter = value;
                RaisePropertyChanged(() => Parameter);
            }
        }

        public List<PhoneCodeItemViewModel> PhoneCodeItems
        {
            get => _phoneCodeItems;
            set
            {
                _phoneCodeItems = value;
                RaisePropertyChanged(() => PhoneCodeItems);
                RaisePropertyChanged(() => FilteredPhoneCodeItems);
            }
        }

        /// <summary>
        /// Computed on each read and never stored. OrderByDescending on the bool puts the selected
        /// item (true) ahead of the rest, and the stable sort keeps the others in service order.
        /// PhoneCodeItems must be set before this is read.
        /// </summary>
        public List<PhoneCodeItemViewModel> FilteredPhoneCodeItems
        {
            get
            {
                var result = string.IsNullOrEmpty(_phoneCodeFilter)
                    ? PhoneCodeItems.OrderByDescending(ph => ph.IsSelected).ToList()
                    : PhoneCodeItems.Where(FilterPhoneCodes)
                                    .OrderByDescending(ph => ph.IsSelected).ToList();
                // FirstItem is cleared on every item first, because items keep the flag from
                // earlier reads and filtering can change which item comes first.
                result?.ForEach(p => p.FirstItem = false);
                if (result != null && result.Any())
                {
                    result[0].FirstItem = true;
                }

                return result;
            }
        }

        public string PhoneCodeFilter
        {
            get => _phoneCodeFilter;
            set
            {
                _phoneCodeFilter = value;
                RaisePropertyChanged(() => PhoneCodeFilter);
                RaisePropertyChanged(() => FilteredPhoneCodeItems);
            }
        }

        public override Task Initialize()
        {
            PhoneCodeItems = SetPhoneCodeItem();
            // Assigned after PhoneCodeItems so that the filter notification makes the view read a
            // list that already holds items; the empty filter shows every country.
            PhoneCodeFilter = string.Empty;
            return base.Initialize();
        }

        private List<PhoneCodeItemViewModel> SetPhoneCodeItem()
        {
            var items = new List<PhoneCodeItemViewModel>();
            // One command is shared by all items; its parameter is the tapped item.
            var command = new MvxCommand<PhoneCodeItemViewModel>(parameter =>
            {
                Parameter.Command.Execute(parameter);
                // Selection is matched by country Code, so exactly the items with the tapped Code
                // end up selected, and the next read of FilteredPhoneCodeItems moves them to the
                // top.
                PhoneCodeItems.ForEach(item => item.IsSelected = item.Country.Code == parameter.Country.Code);
                BackCommandBehaviour();
            });

            _languageService.GetAllCountries().ForEach(country =>
            {
                var item = new PhoneCodeItemViewModel(country, command)
                {
                    IsSelected = country.Code == Parameter.CurrentCountry.Code
                };
                items.Add(item);
            });
            return items;
        }

        public override void Prepare(NavParameter parameter)
        {
            Parameter = parameter;
            base.Prepare();
        }

        public class NavParameter
        {
            private readonly Models.CountryModel _currentCountry;
            private readonly IMvxCommand _command;

            public NavParameter(Models.CountryModel countryModel, IMvxCommand command)
            {
                // Only the country is checked here; the command is stored as given.
                if (countryModel == null)
                {
                    throw new ArgumentNullException(nameof(countryModel));
                }

                _currentCountry = countryModel;
                _command = command;
            }

            public Models.CountryModel CurrentCountry => _currentCountry;

            public IMvxCommand Command => _command;
        }

        /// <summary>
        /// This is a case-insensitive substring match on Name, Native, Phone or Code. For example,
        /// the filter "De" is lowered to "de" and matches a Code of "DE", as well as any name
        /// containing "de".
        /// </summary>
        private bool FilterPhoneCodes(PhoneCodeItemViewModel phoneCodeItemViewModel)
        {
            return phoneCodeItemViewModel.Country.Name.ToLower().IndexOf(PhoneCodeFilter.ToLower(), StringComparison.InvariantCulture) != -1
                   || phoneCodeItemViewModel.Country.Native.ToLower().IndexOf(PhoneCodeFilter.ToLower(), StringComparison.InvariantCulture) != -1
                   || phoneCodeItemViewModel.Country.Phone.ToLower().IndexOf(PhoneCodeFilter.ToLower(), StringComparison.InvariantCulture) != -1
                   || phoneCodeItemViewModel.Country.Code.ToLower().IndexOf(PhoneCodeFilter.ToLower(), StringComparison.InvariantCulture) != -1;
        }
    }
}
