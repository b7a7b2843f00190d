/*
 * Loads the public agreements and the welcome help articles together when the screen initializes.
 * Only articles that carry a story id become story cards. Continue opens phone number entry.
 * Tapping a card asks the story service to show that story, and the card's own IsLoading flag
 * blocks repeat taps while it runs. A failed agreements load leaves the previous list in place.
 * Any error from showing a story is logged and not shown to the user.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Intercom;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Registration;

namespace MelriFen.Core.ViewModels.Misc.Welcome
{
    /// <summary>
    /// First screen of a signed-out user: the story cards about the service, the rules with links
    /// to the terms and the privacy policy, and the button that starts sign-in by phone.
    /// </summary>
    public class WelcomeViewModel : BaseViewModel
    {
        private readonly IUserProfileService _userProfileService;
        private readonly IUserInformationService _userInformationService;
        private readonly IStoryService _storyService;
        private List<AgreementDto> _agreements;

        public WelcomeViewModel(IUserProfileService userProfileService, IUserInformationService userInformationService, IStoryService storyService)
        {
            _userProfileService = userProfileService;
            _userInformationService = userInformationService;
            _storyService = storyService;
            Stories = new MvxObservableCollection<WelcomeStoryItemViewModel>();
            ContinueCommand = new MvxAsyncCommand(() => Navigation.Navigate<EnterPhoneNumberViewModel>());
            OpenStoryCommand = new MvxAsyncCommand<WelcomeStoryItemViewModel>(OpenStoryCommandBehaviour);
        }

        public override bool IsRoot => true;

        public List<AgreementDto> Agreements
        {
            get => _agreements;
            // Only this class replaces the list, and each replacement notifies the view.
            private set => SetProperty(ref _agreements, value);
        }

        public MvxObservableCollection<WelcomeStoryItemViewModel> Stories { get; }

        public IMvxCommand ContinueCommand { get; }

        public IMvxCommand<WelcomeStoryItemViewModel> OpenStoryCommand { get; }

        /// <summary>
        /// The rules, terms, "and" and privacy texts joined by single spaces; the view makes the
        /// terms and the privacy parts links by these lengths.
        /// </summary>
        public string RulesAndAgreementText => string.Join(" ",
            "WelcomeViewModel.RulesAndAgreements".GetTranslated(),
            "WelcomeViewModel.TermsAndConditions".GetTranslated(),
            "WelcomeViewModel.And".GetTranslated(),
            "WelcomeViewModel.PrivacyPolicy".GetTranslated());

        public override async Task Initialize()
        {
            await base.Initialize();
            // Both loads run concurrently. WhenAll waits for both to finish, so an exception from
            // either one surfaces here only after the other has completed.
            await Task.WhenAll(LoadAgreements(), LoadStories());
        }

        private async Task LoadAgreements()
        {
            var response = await _userProfileService.GetPublicAgreements();
            if (response.Success)
            {
                Agreements = response.Result;
            }
        }

        private async Task LoadStories()
        {
            var articles = await _userInformationService.GetHelpArticles(ArticlesLocation.Welcome);
            // The list is cleared first so a repeated load does not add duplicate cards. A null
            // article list leaves it empty.
            Stories.Clear();
            foreach (var article in articles ?? new List<IntercomArticleDto>())
            {
                // Articles without an AppStoryId are skipped, because opening a card passes that
                // id to the story service.
                if (article.AppStoryId.HasValue)
                {
                    Stories.Add(new WelcomeStoryItemViewModel(article));
                }
            }
        }

        private async Task OpenStoryCommandBehaviour(WelcomeStoryItemViewModel item)
        {
            // A null item, or a card whose story is already opening, is ignored, so a double tap
            // shows the story once.
            if (item == null || item.IsLoading)
            {
                return;
            }

            item.IsLoading = true;
            try
            {
                await _storyService.Show(StoryCaller.Welcome, item.AppStoryId);
            }
            catch (Exception e)
            {
                // Errors are only logged. The finally block still clears the card's flag so it can
                // be tapped again.
                Logger.Error(e);
            }
            finally
            {
                item.IsLoading = false;
            }
        }
    }
}
