/*
 * Walks the user through four carpool onboarding pages and closes itself after the last one.
 * Initialize builds the pages from translated text and resets Index to 0. Index holds the page
 * currently shown, and ForwardCommand never changes it. Instead, ForwardCommand publishes
 * TargetIndex as the next page for the pager to move to, or closes the screen when Index is
 * already on the last page.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Carpool.Onboarding
{
    public class OnboardingViewModel : BaseViewModel
    {
        #region Ctor

        public OnboardingViewModel()
        {
            ForwardCommand = new AsyncCommand(ForwardCommandBehaviour);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        #endregion

        #region Properties

        private List<OnboardingItemViewModel> _onBoardingItems;

        public List<OnboardingItemViewModel> OnBoardingItems
        {
            get => _onBoardingItems;
            set => SetProperty(ref _onBoardingItems, value);
        }

        private int _index;

        public int Index
        {
            get => _index;
            set => SetProperty(ref _index, value);
        }

        /// <summary>
        ///     Makes Pager vm to aware about what page to navigate to
        /// </summary>
        public int TargetIndex { get; private set; }

        #endregion

        #region Commands

        public AsyncCommand ForwardCommand { get; private set; }

        #endregion

        #region Tasks

        public override Task Initialize()
        {
            Index = 0;

            OnBoardingItems = new List<OnboardingItemViewModel>
            {
                new("OnboardingViewModel.Onboarding1Title".GetTranslated(), "OnboardingViewModel.Onboarding1".GetTranslated(), "onboarding_carpool_1"),
                new("OnboardingViewModel.Onboarding2Title".GetTranslated(), "OnboardingViewModel.Onboarding2".GetTranslated(), "onboarding_carpool_2"),
                new("OnboardingViewModel.Onboarding3Title".GetTranslated(), "OnboardingViewModel.Onboarding3".GetTranslated(), "onboarding_carpool_3"),
                new("OnboardingViewModel.Onboarding4Title".GetTranslated(), "OnboardingViewModel.Onboarding4".GetTranslated(), "onboarding_carpool_4"),
            };
            return base.Initialize();
        }

        #endregion

        #region Main Section

        protected override Task BackCommandBehaviour()
        {
            return Navigation.Close(this);
        }

        private async Task ForwardCommandBehaviour()
        {
            // With four pages the last index is 3, so Index 3 closes the screen while Index 1 sets
            // TargetIndex to 2. This relies on Initialize having filled OnBoardingItems.
            if (Index >= OnBoardingItems.Count - 1)
            {
                await Navigation.Close(this);
                return;
            }

            TargetIndex = Index + 1;
            // TargetIndex is a plain auto-property, so its change is raised by hand. It is raised
            // even when the value is unchanged, so repeated taps from the same page still signal
            // the pager.
            await RaisePropertyChanged(() => TargetIndex);
        }

        #endregion
    }
}
