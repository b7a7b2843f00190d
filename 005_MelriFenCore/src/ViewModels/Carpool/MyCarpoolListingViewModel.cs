/*
 * This is the carpool home screen: it lists the user's scheduled and recent listings and opens
 * onboarding, search, listing creation, details and chats. Both lists come from one
 * GetMainlistings call. That call runs after a short delay from Initialize, after the passcode
 * flow completes, and whenever a screen opened from here returns a navigation result. The two
 * lists are created once in the constructor and refilled in place on the main thread, so the
 * screen raises their change events itself. IsLoading starts true and is cleared at the end of
 * every fetch, whether it ends in success, an API error or an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Carpool.Chat;
using MelriFen.Core.ViewModels.Carpool.Onboarding;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Carpool
{
    public class MyCarpoolListingViewModel : BaseViewModel
    {
        #region Readonly Members

        private readonly ICountryManager _countryManager;
        private readonly ICarpoolService _carpoolService;
        /// <summary>
        /// Paired with the subscription in Initialize and released in ViewDestroy.
        /// </summary>
        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken _passcodeResumeToken;
        private bool _isLoading = true;

        #endregion

        #region Cstr

        public MyCarpoolListingViewModel(ICarpoolService carpoolService, ICountryManager countryManager)
        {
            _countryManager = countryManager;
            _carpoolService = carpoolService;
            ScheduledCarpoolListings = new List<CarpoolListingItemViewModel>();
            RecentCarpoolListings = new List<CarpoolListingItemViewModel>();
            OpenChatsCommand = new MvxAsyncCommand(OpenChatsCommandBehaviour);
            OpenListingDetailsCommand = new MvxAsyncCommand<CarpoolListingItemViewModel>(OpenListingDetailsCommandBehavior);
            FindCarpoolCommand = new MvxAsyncCommand(FindCarpoolListingCommandBehaviour);
            CreateListingCommand = new MvxAsyncCommand(CreateListingCommandBehaviour);
        }

        #endregion

        #region Properties

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        public IMvxCommand OpenChatsCommand { get; private set; }
        public IMvxCommand FindCarpoolCommand { get; private set; }
        public IMvxCommand CreateListingCommand { get; private set; }
        public IMvxCommand<CarpoolListingItemViewModel> OpenListingDetailsCommand { get; private set; }
        /// <summary>
        /// These are the same instances for the life of the screen, and PopulateList only refills
        /// them. Bindings therefore see new contents only through the explicit RaisePropertyChanged
        /// calls in GetMainListings.
        /// </summary>
        public List<CarpoolListingItemViewModel> ScheduledCarpoolListings { get; private set; }
        public List<CarpoolListingItemViewModel> RecentCarpoolListings { get; private set; }
        public bool HasNoScheduled => ScheduledCarpoolListings.Count == 0;
        public bool HasNoRecent => RecentCarpoolListings.Count == 0;

        #endregion

        #region Task Specific Methods

        public override Task Initialize()
        {
            _passcodeResumeToken = CommonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted);
            // The first fetch runs 310 ms later on a continuation that is not awaited, so
            // Initialize returns straight away with the spinner on.
            Task.Delay(310).ContinueWith(async e =>
            {
                await GetMainListings();
            });
            return base.Initialize();
        }

        public override async void ViewCreated()
        {
            base.ViewCreated();
            // Onboarding is shown only while this preference is false, and the flag is written
            // only after the Navigate call completes.
            bool hasSeenCarpoolOnboarding = Preferences.Get("CarpoolOnboardingIsRead", false);
            if (!hasSeenCarpoolOnboarding)
            {
                await Navigation.Navigate<OnboardingViewModel>();
                Preferences.Set("CarpoolOnboardingIsRead", true);
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            CommonService.Messenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeResumeToken);
            base.ViewDestroy(viewFinishing);
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            IsLoading = true;
            // This starts a reload without waiting for it; GetMainListings clears IsLoading when
            // it finishes.
            GetMainListings();
        }

        private async Task GetMainListings()
        {
            try
            {
                ApiResponse<CarpoolListingDto> response = await _carpoolService.GetMainlistings();
                // On failure or a null result, both lists keep their previous items and the
                // service reports the error.
                if (response.Success && response.Result != null)
                {
                    // The bound lists are changed on the main thread, and the change events below
                    // are raised only after both are refilled.
                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        PopulateList(ScheduledCarpoolListings, response.Result.ActiveListings);
                        PopulateList(RecentCarpoolListings, response.Result.PastListings);
                    });
                    // The list references never change, so without these calls nothing would tell
                    // the bindings that the contents did.
                    await RaisePropertyChanged(() => ScheduledCarpoolListings);
                    await RaisePropertyChanged(() => RecentCarpoolListings);
                    await RaisePropertyChanged(() => HasNoScheduled);
                    await RaisePropertyChanged(() => HasNoRecent);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }

                // Like the find screen, this is not reached when an exception is thrown; the
                // catch below clears loading instead.
                IsLoading = false;
            }
            catch (Exception exception)
            {
                // Exceptions are only logged; no error is shown and both lists keep their last
                // contents.
                Logger.Error(exception);
                IsLoading = false;
            }
        }

        /// <summary>
        /// Replaces an existing list's contents, keeping the server's order with no sorting. If
        /// either argument is null, the list is left as it was; for example, a null PastListings
        /// keeps RecentCarpoolListings unchanged while ActiveListings still refreshes the scheduled
        /// list.
        /// </summary>
        private void PopulateList(List<CarpoolListingItemViewModel> listToPopulate, List<CarpoolListingItemDto> carpoolListingDto)
        {
            if (listToPopulate is not null && carpoolListingDto is not null)
            {
                listToPopulate.Clear();
                carpoolListingDto.ForEach(x => listToPopulate.Add(new CarpoolListingItemViewModel(x, _countryManager.CurrentCountryConfig.CurrencySymbol)));
            }
        }

        private async Task CreateListingCommandBehaviour()
        {
            // The spinner is switched on after 310 ms without being awaited; the reload after the
            // child screen returns clears it.
            Task.Delay(310).ContinueWith(t => IsLoading = true);
            // This subscribes to bool navigation results first and keeps the token in
            // NavigationResultMessageToken. It then opens the create screen with ClassName as the
            // name its result comes back under.
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg => await OnNavigationResultMessage(msg));
            await Navigation.Navigate<CarpoolCreateListingItemViewModel, CarpoolCreateListingItemViewModel.NavParameter>(new CarpoolCreateListingItemViewModel.NavParameter(null, 0, ClassName, false));
        }
        private async Task FindCarpoolListingCommandBehaviour()
        {
            Task.Delay(310).ContinueWith(t => IsLoading = true);
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg => await OnNavigationResultMessage(msg));
            // The search screen closes with false on back, and that result still arrives here
            // through the subscription made just above.
            await Navigation.Navigate<CarpoolFindListingViewModel, CarpoolFindListingViewModel.NavParameter>(new CarpoolFindListingViewModel.NavParameter(ClassName));
        }

        private async Task OpenListingDetailsCommandBehavior(CarpoolListingItemViewModel arg)
        {
            Task.Delay(310).ContinueWith(t => IsLoading = true);
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg => await OnNavigationResultMessage(msg));
            await Navigation.Navigate<CarpoolDetailsViewModel, CarpoolDetailsViewModel.NavParameter>(new CarpoolDetailsViewModel.NavParameter(arg.ListingId, ClassName));
        }

        private async Task OpenChatsCommandBehaviour()
        {
            Task.Delay(310).ContinueWith(t => IsLoading = true);
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg => await OnNavigationResultMessage(msg));
            await Navigation.Navigate<CarpoolChatListViewModel, CarpoolChatListViewModel.NavParameter>(new CarpoolChatListViewModel.NavParameter(ClassName));
        }

        private async Task OnNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            // Only NameFor goes to the base check, and the bool result is ignored, so a child that
            // closes with false still reloads both lists when the check passes.
            if (!base.OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            await RefreshDataAfterNavigation();
        }

        private async Task RefreshDataAfterNavigation()
        {
            if (!IsLoading)
            {
                IsLoading = true;
            }

            // On Android the reload is delayed 310 ms and not awaited. Elsewhere it is awaited, so
            // this method finishes after the lists are back.
            if (IsAndroid)
            {
                Task.Delay(310).ContinueWith(async t =>
                {
                    await GetMainListings();
                });
            }
            else
            {
                await GetMainListings();
            }
        }

        #endregion
    }
}
