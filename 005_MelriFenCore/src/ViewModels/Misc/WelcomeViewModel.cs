/*
 * Holds the state of the welcome screen. It loads the agreement list from the user profile service
 * when initialized, and again whenever a LanguageChangedMessage arrives; on failure it shows the
 * response message as an error notification. It also exposes the capitalized native name of the
 * current UI culture's parent and commands that open phone-number entry or language selection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Registration;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Misc
{
    public class WelcomeViewModel : BaseViewModel
    {
        private readonly IUserProfileService _service;

        private List<Api.Dto.AgreementDto> _agreements;

        private string _currentLanguageName;

        public WelcomeViewModel(IUserProfileService userProfileService)
        {
            GoToEnterPhoneNumberCommand = new MvxAsyncCommand(GoToEnterPhoneNumber);
            GoToLanguageChange = new MvxAsyncCommand(GoToLanguageChangeAsync);

            // The strong reference keeps this handler alive. The reload task is not awaited, so
            // the handler returns before the agreements arrive.
            CommonService.Messenger.Subscribe<LanguageChangedMessage>((m) =>
            {
                // Parent maps a specific culture such as "de-DE" to its neutral "de", so the label
                // shows the language rather than the region.
                CurrentLanguageName = m.Parameter.Parent.NativeName;
                ReloadAgreements();
            }, MvxReference.Strong);

            _service = userProfileService;
            _agreements = new List<Api.Dto.AgreementDto>();
            CurrentLanguageName = CultureInfo.CurrentUICulture.Parent.NativeName;
        }


        public override IOSPresenterType IOSPresenterType
        {
            get => IOSPresenterType.ModalWrappedInNavController;
        }

        public IMvxCommand GoToEnterPhoneNumberCommand { get; }

        public IMvxCommand GoToLanguageChange { get; }

        /// <summary>
        /// The setter raises no change notification. ReloadAgreements raises it after either
        /// outcome, so on failure bindings re-read the previous list, which starts empty.
        /// </summary>
        public List<Api.Dto.AgreementDto> Agreements
        {
            get => _agreements;
            set
            {
                _agreements = value;
            }
        }

        public string CurrentLanguageName
        {
            get => _currentLanguageName;
            set
            {
                // Every assignment is capitalized, including the initial value set in the
                // constructor.
                _currentLanguageName = value.FirstLetterToUpper();
                RaisePropertyChanged(() => CurrentLanguageName);
            }
        }

        /// <summary>
        /// Four translated paragraphs are joined with blank lines. The text is rebuilt on each
        /// read, so it follows the current language.
        /// </summary>
        public string RulesAndAgreementText => "Registration_ReadingTermsAndConditions1".GetTranslated() + "\n\n" +
                                                              "Registration_ReadingTermsAndConditions2".GetTranslated() + "\n\n" +
                                                              "Registration_ReadingTermsAndConditions3".GetTranslated() + "\n\n" +
                                                              "Registration_ReadingTermsAndConditions4".GetTranslated();

        public override async Task Initialize()
        {
            // Agreements are fetched before the base initialization runs.
            await ReloadAgreements();

            await base.Initialize();
        }

        private async Task ReloadAgreements()
        {
            var response = await _service.GetAgreements();
            if (response.Success)
            {
                Agreements = response.Result;
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(response.Message);
            }

            await RaisePropertyChanged(() => Agreements);
        }

        private async Task GoToEnterPhoneNumber()
        {
            await Navigation.Navigate<EnterPhoneNumberViewModel>();
        }

        private async Task GoToLanguageChangeAsync()
        {
            await Navigation.Navigate<LanguageViewModel>();
        }
    }
}
