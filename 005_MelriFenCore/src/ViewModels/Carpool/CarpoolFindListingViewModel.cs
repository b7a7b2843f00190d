/*
 * Shows the currently active carpool listings as a searchable list and closes with a bool result.
 * Listings are fetched after a short delay from Initialize, again when the passcode flow
 * completes, and again when a screen opened from here (listing details or chats) sends back a
 * navigation result. Every fetched item is kept in one backing list, and From and To only filter
 * that list in memory, so typing never calls the server. IsLoading drives the spinner: it starts
 * true, is cleared at the end of every fetch, and is set again before reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Carpool.Chat;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Carpool
{
    public class CarpoolFindListingViewModel : BaseViewModel<CarpoolFindListingViewModel.NavParameter, bool>
    {
        #region Readonly Fields

        private readonly ICarpoolService _carpoolService;
        private readonly ICountryManager _countryManager;

        #endregion

        #region Global Private Variables

        /// <summary>
        /// Unfiltered, departure-ordered listings from the last successful fetch. It is replaced as
        /// a whole on success and left untouched when a fetch fails.
        /// </summary>
        private List<CarpoolListingItemViewModel> _allCarpoolListings;
        private bool _isLoading = true;
        private string _from;
        private string _to;
        /// <summary>
        /// Set by Initialize and released in ViewDestroy, so passcode completions stop triggering
        /// reloads once the view is gone.
        /// </summary>
        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken _passcodeResumeToken;

        #endregion

        #region Main Section

        public CarpoolFindListingViewModel(ICountryManager countryManager, ICarpoolService carpoolService)
        {
            _carpoolService = carpoolService;
            _countryManager = countryManager;
            _allCarpoolListings = new List<CarpoolListingItemViewModel>();
            OpenChatsCommand = new MvxAsyncCommand(OpenChatsCommandBehaviour);
            OpenListingDetailsCommand = new MvxAsyncCommand<CarpoolListingItemViewModel>(OpenListingDetailsCommandBehavior);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.Child;

        #endregion

        #region Prepare/Init/Destroy

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            CommonService.Messenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeResumeToken);
            base.ViewDestroy(viewFinishing);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Leaving by back gives the opener false; this is the only close call in this class.
        /// </summary>
        protected override async Task BackCommandBehaviour()
        {
            await CloseWithResult(false);
        }

        #endregion

        #region Exposed Commands

        public IMvxCommand OpenChatsCommand { get; private set; }
        public IMvxCommand<CarpoolListingItemViewModel> OpenListingDetailsCommand { get; private set; }

        #endregion

        #region Properties

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public string From
        {
            get => _from;
            // FilteredCarpoolListings and HasNoListings have no backing fields, so each change to
            // From raises both by hand; without this, bound views would not refilter.
            set => SetProperty(ref _from, value, () =>
            {
                RaisePropertyChanged(() => FilteredCarpoolListings);
                RaisePropertyChanged(() => HasNoListings);
            });
        }

        public string To
        {
            get => _to;
            set => SetProperty(ref _to, value, () =>
            {
                RaisePropertyChanged(() => FilteredCarpoolListings);
                RaisePropertyChanged(() => HasNoListings);
            });
        }

        /// <summary>
        /// This is a case-insensitive substring match on each side, and a filter that is null,
        /// empty or at most two characters is ignored. For example, From "ri" keeps every listing,
        /// while From "Riv" keeps only listings whose CarpoolFrom contains "riv". When both filters
        /// are set, both must match. A new list is built on every read.
        /// </summary>
        public List<CarpoolListingItemViewModel> FilteredCarpoolListings =>
            _allCarpoolListings
                .Where(t => (string.IsNullOrEmpty(_from) || _from.Length <= 2 || t.CarpoolFrom.ToLowerInvariant().Contains(_from.ToLowerInvariant())) &&
                            (string.IsNullOrEmpty(_to) || _to.Length <= 2 || t.CarpoolTo.ToLowerInvariant().Contains(_to.ToLowerInvariant())))
                .ToList();

        public bool HasNoListings => FilteredCarpoolListings.Count == 0;

        #endregion

        #region Task Specific Methods

        public override Task Initialize()
        {
            _passcodeResumeToken = CommonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted);
            // The first fetch runs on a continuation 310 ms later and is not awaited, so
            // Initialize returns at once while IsLoading keeps the spinner on.
            Task.Delay(310).ContinueWith(async e =>
            {
                await GetAllListings();
            });
            return base.Initialize();
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            IsLoading = true;
            GetAllListings();
        }

        private async Task GetAllListings()
        {
            try
            {
                ApiResponse<List<CarpoolListingItemDto>> response = await _carpoolService.GetCurrentActiveListings();
                // On failure or a null result, the previous listings stay and the service reports
                // the error instead.
                if (response.Success && response.Result != null)
                {
                    _allCarpoolListings.Clear();
                    // Items are sorted by departure, earliest first. Each item gets the current
                    // country's currency symbol at fetch time, so a later country change only
                    // appears after the next fetch.
                    _allCarpoolListings = response.Result
                        .OrderBy(t => t.DepartureAtDateTime)
                        .Select(a =>
                            new CarpoolListingItemViewModel(a, _countryManager.CurrentCountryConfig.CurrencySymbol))
                        .ToList();
                    await RaisePropertyChanged(() => FilteredCarpoolListings);
                    await RaisePropertyChanged(() => HasNoListings);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }

                // This is reached on both success and API error, but not when an exception is
                // thrown; the catch below hides the spinner in that case.
                IsLoading = false;
            }
            catch (Exception exception)
            {
                // Exceptions are only logged; no error is shown and the list keeps its old
                // contents.
                Logger.Error(exception);
                IsLoading = false;
            }
        }

        private async Task OpenListingDetailsCommandBehavior(CarpoolListingItemViewModel arg)
        {
            // The spinner is switched on 310 ms after the tap without being awaited; the reload
            // after the child returns clears it.
            Task.Delay(310).ContinueWith(t => IsLoading = true);
            // This subscribes to bool navigation results before navigating and stores the token in
            // NavigationResultMessageToken. ClassName is passed on as the name the child's result
            // comes back under.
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
            // Only NameFor goes to the base check, and the bool result is ignored, so a child
            // closing with false still reloads the list when the check passes.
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

            // On Android the reload starts after 310 ms and is not awaited. Elsewhere it is
            // awaited, so this method ends only after the listings are back.
            if (IsAndroid)
            {
                Task.Delay(310).ContinueWith(async t =>
                {
                    await GetAllListings();
                });
            }
            else
            {
                await GetAllListings();
            }
        }

        #endregion

        #region Navigation Parameter Class

        public class NavParameter : BaseNavParameter
        {
            public NavParameter(string nameForNavResult) : base(nameForNavResult)
            {
            }
        }

        #endregion

    }
}
