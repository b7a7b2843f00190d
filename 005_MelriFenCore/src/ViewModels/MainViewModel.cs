/*
 * Drives the main tabbed screen. When InitTabsCommand runs, it initializes languages, opens the
 * map, reservation and profile tabs together, waits for the auth status, and shows the welcome
 * flow when logged out. Asset-selection messages switch between a search-address button with a
 * short-lived tooltip and a live-traffic snackbar, depending on whether MapViewModel.Instance
 * already has a trip destination. Bound properties tied to translations, news count and toasts are
 * refreshed through message subscriptions and the toast service event.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Services.Business.Toast;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.MainTabs;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        /// <summary>
        /// Used as TimeSpan.FromSeconds(3) in OnAssetSelectedMessage, so the tooltip hides three
        /// seconds after it appears.
        /// </summary>
        private const int AutoHideSearchAddressTooltipSec = 3;

        private readonly INewsService _newsService;
        private readonly ILanguageService _languageService;
        private readonly IToastService _toastService;
        private readonly ILocationProvider _locationProvider;
        
        private bool _isSearchAddressTooltipVisible;
        private bool _isSearchAddressButtonVisible;
        private bool _isLiveTrafficInfoVisible;
        /// <summary>
        /// Starts true. The snackbar's close command clears it, and a deselection (a message with
        /// null Parameter) sets it again, so dismissing the snackbar suppresses it only until the
        /// selection is cleared.
        /// </summary>
        private bool _showLiveTrafficInfoOnAssetSelect = true;
        

        public MainViewModel(
            ILanguageService languageService,
            INewsService newsService,
            IToastService toastService,
            ILocationProvider locationProvider)
        {
            // Instance always points to the most recently constructed MainViewModel.
            Instance = this;
            _newsService = newsService;
            _languageService = languageService;
            _toastService = toastService;
            _locationProvider = locationProvider;
            InitTabsCommand = new MvxAsyncCommand(InitTabsCommandBehaviour);
            ShowTabInteraction = new MvxInteraction<MainViewTab>();
            CloseLiveTrafficSnackbarCommand = new MvxCommand(CloseLiveTrafficSnackbarCommandBehavior);
            OpenSearchAddressCommand = new MvxCommand(OpenSearchAddressCommandBehavior);
        }

        public bool IsLiveTrafficInfoVisible
        {
            get => _isLiveTrafficInfoVisible;
            set => SetProperty(ref _isLiveTrafficInfoVisible, value);
        }


        public static MainViewModel Instance { get; private set; }

        public event EventHandler<TabChangedEventArgs> TabChanged;

        public MvxInteraction<MainViewTab> ShowTabInteraction { get; }

        public MvxAsyncCommand InitTabsCommand { get; }
        public MvxCommand CloseLiveTrafficSnackbarCommand { get; }
        public MvxCommand OpenSearchAddressCommand { get; }

        /// <summary>
        /// Computed with no backing field, so the UI learns of changes only through the
        /// PropertyChanged raised in OnNewsCountUpdatedMessage.
        /// </summary>
        public bool IsUnreadBadgeVisible => _newsService.UnreadNewsCount > 0;

        public bool IsSearchAddressTooltipVisible
        {
            get => _isSearchAddressTooltipVisible;
            set => SetProperty(ref _isSearchAddressTooltipVisible, value);
        }

        public bool IsSearchAddressButtonVisible
        {
            get => _isSearchAddressButtonVisible;
            set => SetProperty(ref _isSearchAddressButtonVisible, value);
        }

        //price estimation tooltip
        public static string AddressSearchTooltipMessage => "MainViewModel.PriceEstimationToolTipMessage".GetTranslated();

        /// <summary>
        /// Translated on every read, so raising PropertyChanged after a language change shows the
        /// new text.
        /// </summary>
        public static string LiveTrafficSnackbarMessage => "MainViewModel.LiveTrafficSnackbarMessage".GetTranslated();

        /// <summary>
        /// ToList gives a new snapshot on each read, so a binding refreshed by ToastsChanged
        /// receives a fresh list instance.
        /// </summary>
        public List<Core.ViewModels.Misc.Toasts.Interface.IToast> AssetToasts => _toastService.AssetToasts.ToList();

        public override async Task Initialize()
        {
            await base.Initialize();
            CommonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChangedMessage);
            // The async lambda becomes an async void action, so Publish returns without waiting
            // for the three-second tooltip delay.
            CommonService.Messenger.Subscribe<AssetSelectedMessage>(async msg => await OnAssetSelectedMessage(msg));
            _toastService.ToastsChanged += (_, _) => RaisePropertyChanged(() => AssetToasts);
        }
        private void OnLanguageChangedMessage(LanguageChangedMessage languageChangedMessage)
        {
            RaisePropertyChanged(() => AddressSearchTooltipMessage);
            RaisePropertyChanged(() => LiveTrafficSnackbarMessage);
        }
        private async Task OnAssetSelectedMessage(AssetSelectedMessage assetSelectedMessage)
        {
            // Example: selecting an asset with no destination shows the button and tooltip, then
            // hides only the tooltip after three seconds. With a destination and the flag still
            // set, the snackbar is shown and the search UI is hidden. A null Parameter resets
            // everything.
            if (assetSelectedMessage.Parameter is not null)
            {
                if (MapViewModel.Instance.TripDestination == null)
                {
                    IsSearchAddressButtonVisible = true;
                    IsSearchAddressTooltipVisible = true;
                    await Task.Delay(TimeSpan.FromSeconds(AutoHideSearchAddressTooltipSec));
                    IsSearchAddressTooltipVisible = false;
                }
                else if (_showLiveTrafficInfoOnAssetSelect)
                {
                    IsLiveTrafficInfoVisible = true;
                    IsSearchAddressTooltipVisible = false;
                    IsSearchAddressButtonVisible = false;
                }
            }
            else
            {
                _showLiveTrafficInfoOnAssetSelect = true;
                IsLiveTrafficInfoVisible = false;
                IsSearchAddressTooltipVisible = false;
                IsSearchAddressButtonVisible = false;
            }
        }

        private void CloseLiveTrafficSnackbarCommandBehavior()
        {
            _showLiveTrafficInfoOnAssetSelect = false;
            IsLiveTrafficInfoVisible = false;
        }
        private void OpenSearchAddressCommandBehavior()
        {
            // With no saved location, both coordinates are passed as null.
            EventTracker.PriceEstimationIconViewed(_locationProvider.SavedLocation?.Latitude, _locationProvider.SavedLocation?.Longitude);
            // Relies on MapViewModel.Instance already existing, which the map tab navigation in
            // InitTabsCommandBehaviour ensures.
            MapViewModel.Instance.SearchAddressCommand.Execute();
        }
        

        public void InvokeTabChangedEvent(MainViewTab selectedTab)
        {
            // Raised synchronously; with no subscribers it does nothing.
            TabChanged?.Invoke(this, new TabChangedEventArgs(selectedTab));
        }

        private async Task InitTabsCommandBehaviour()
        {
            _languageService.InitializeService();

            // Subscribed here rather than in Initialize, so badge updates begin only once the tabs
            // are being set up.
            CommonService.Messenger.Subscribe<UnreadNewsCountUpdatedMessage>(OnNewsCountUpdatedMessage);

            // The three tab view models are opened concurrently, and the method continues only
            // when all three navigations finish.
            await Task.WhenAll(
                Navigation.Navigate<MapViewModel>(),
                Navigation.Navigate<Reservation.ReservationMapViewModel>(),
                Navigation.Navigate<ProfileViewModel>());

            // Wait to get AuthStatus needed for WelcomeViewModel
            while (CommonService.AuthorizeService.Status == AuthStatus.NotInitialized)
            {
                // Polls every 50 ms with no timeout, so this method stays here for as long as the
                // status remains NotInitialized.
                await Task.Delay(50);
            }

            if (CommonService.AuthorizeService.Status == AuthStatus.LoggedOut)
            {
                if (IsAndroid)
                {
                    // Need to wait until Android fragments are Attached to call InteractionRequest in WelcomeViewModel
                    while (!MapViewModel.IsAndroidFragmentAttached ||
                        !Reservation.ReservationMapViewModel.IsAndroidFragmentAttached ||
                        !ProfileViewModel.IsAndroidFragmentAttached)
                    {
                        await Task.Delay(50);
                    }
                }

                await Navigation.Navigate<Misc.Welcome.WelcomeViewModel>();
            }

            // Subscribed only after the startup check, so the startup logout is handled above and
            // later status changes are handled by OnAuthStatusChanged.
            CommonService.Messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged);
        }

        private void OnAuthStatusChanged(AuthStatusChangedMessage obj)
        {
            // Checks the service's current status rather than the message, and navigates only when
            // the message asks for the welcome view.
            if (CommonService.AuthorizeService.Status == AuthStatus.LoggedOut)
            {
                if (obj.NavigateToWelcomeView)
                {
                    InvokeOnMainThread(() =>
                    {
                        // Runs on the main thread; the returned navigation task is not awaited.
                        Navigation.Navigate<Misc.Welcome.WelcomeViewModel>();
                    });
                }
            }
        }
        private void OnNewsCountUpdatedMessage(UnreadNewsCountUpdatedMessage obj)
        {
            RaisePropertyChanged(() => IsUnreadBadgeVisible);
        }
    }
}
