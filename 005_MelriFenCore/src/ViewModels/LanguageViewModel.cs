/*
 * Lists the languages the app offers, sorted by display name, with the first row flagged for the
 * view. Each row holds its own async command. The command applies that language through the
 * language service and then closes this screen. When the user is neither logged in nor logged in
 * with a passcode, the command also asks the service to return to the initial screen.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels
{
    public class LanguageViewModel : BaseViewModel
    {
        private readonly ILanguageService _languageService;

        private List<LanguageItemViewModel> _languageItems;

        public LanguageViewModel(ILanguageService languageService)
        {
            _languageService = languageService;
        }

        public List<LanguageItemViewModel> LanguageItems
        {
            get => _languageItems;
            set
            {
                _languageItems = value;
                RaisePropertyChanged(() => LanguageItems);
            }
        }

        public override Task Initialize()
        {
            LanguageItems = SetLanguageItems();
            return base.Initialize();
        }

        private List<LanguageItemViewModel> SetLanguageItems()
        {
            var itemViewModels = new List<LanguageItemViewModel>();
            LanguageExtensions.AvailableLanguages.ForEach(culture =>
            {
                var itemViewModel = new LanguageItemViewModel(culture, new MvxAsyncCommand(async () =>
                {
                    // This is evaluated when the row is tapped, not when the list is built, so it
                    // reflects the authorization status at that moment.
                    var needToReturnInitialScreen = CommonService.AuthorizeService.Status != AuthStatus.LoggedIn
                                                    && CommonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode;
                    await _languageService.SetAppLanguage(culture, needToReturnInitialScreen);
                    // The language is applied fully before the screen is closed.
                    await Navigation.Close(this);
                }));
                itemViewModels.Add(itemViewModel);
            });
            // Sorting comes after every item is built, so FirstItem lands on the alphabetically
            // first name. Indexing [0] requires at least one available language.
            var itemViewModelsOrdered = itemViewModels.OrderBy(viewModel => viewModel.DisplayName).ToList();
            itemViewModelsOrdered[0].FirstItem = true;
            return itemViewModelsOrdered;
        }
    }
}
