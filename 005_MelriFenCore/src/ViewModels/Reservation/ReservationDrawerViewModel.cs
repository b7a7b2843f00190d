/*
 * Drives the drawer that shows the user's current car reservation: asset details, fuel and
 * transmission, a reservation or trip timer, pricing-package labels, the payment card,
 * parking-zone notices and help articles. State comes mostly from the first entry of the
 * reservation service's current reservations, applied through SetCurrentReservation, which
 * recomputes every derived label in one pass. Messenger subscriptions keep it live: reservation
 * updates reseed the local timers and refresh the package when its id changes, timer ticks count
 * the countdown down or the trip time up, and language or profile changes rebuild text. Commands
 * run the user actions (start, extend, cancel, finish, retry unlock, refuel, help, feedback),
 * mostly behind a network check and a confirming popover.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Business.Intercom;
using MelriFen.Core.Services.Business.Subscriptions;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.Services.Internal.WebSockets.Handlers;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.Feedback;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile.Payments;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Reservation
{
    /// <summary>
    /// View model behind the reservation drawer; every label it exposes is derived from
    /// CurrentReservation, CurrentPricingPackage and the local timer fields below.
    /// </summary>
    public class ReservationDrawerViewModel : BaseViewModel
    {
        /// <summary>
        /// Composite format for reserved-state prices: the amount with two decimals, then the
        /// currency symbol, e.g. 3.5 and "€" give "3.50 €".
        /// </summary>
        private const string ReservedPricingPriceFormat = "{0:F2} {1}";
        /// <summary>
        /// Icon names returned by GetCardHolderIconName, picked in the order company account, then
        /// business or personal card, then the add-card icon when no card is set.
        /// </summary>
        private const string IconNameAddCard = "ico_add_card_asset_drawer";
        private const string IconNameCardHolderBusiness = "business_card";
        private const string IconNameCardHolderPersonal = "personal_card";
        private const string IconNameCardHolderCompany = "ico_company_account";

        private readonly IUserService _userService;
        private readonly ICountryManager _countryManager;
        private readonly IPopoverService _popoverService;
        private readonly IUserInformationService _userInformationService;
        private readonly ILocationProvider _locationProvider;
        private readonly IReservationService _reservationService;
        private readonly IUserProfileService _userProfileService;
        private readonly IStoryService _storyService;
        private readonly IDriverLicenseService _driverLicenseService;
        private readonly SubscriptionsSignalRMessageHandler _subscriptionsSignalRMessageHandler;
        private readonly IPushNotificationService _pushNotificationService;
        private readonly ICustomerSupportProvider _customerSupportProvider;
        private readonly IGeoLocationServiceAvailability _geoLocationServiceAvailability;

        /// <summary>
        /// Local trip clock, seeded from the reservation's TripActiveTimer and counted up by one
        /// second per tick while the trip is in use or extended.
        /// </summary>
        private TimeSpan _reservationTripActiveTimer;
        /// <summary>
        /// Local countdown before paid time starts, seeded from TripStartCountDown and counted down
        /// by one second per tick until it drops below one second.
        /// </summary>
        private TimeSpan _reservationTripStartCountDown;
        /// <summary>
        /// The span the Timer property shows; OnTimerTick copies either the countdown or the trip
        /// clock into it.
        /// </summary>
        private TimeSpan _reservationTime = TimeSpan.Zero;
        /// <summary>
        /// Local copy of the reservation's FreeTimeLeft, counted down each tick during the trip and
        /// reformatted into CurrentPricingPackageFreeDurationLeft.
        /// </summary>
        private TimeSpan _currentPricingPackageFreeDurationLeftTimer = TimeSpan.Zero;

        private bool _isCompany;
        private bool _isFuelLow;
        private bool _isNewArrival;
        private bool _isFuelPinLoading;
        private bool _isVignetteVisible;
        private bool _currentPricingPackageIsFranchiseActive;
        private bool _currentPricingPackageIsMinimalTripPiceItemVisible;
        private bool _currentPricingPackageIsTripStartPriceItemVisible;

        private string _assetImage;
        private string _assetName;
        private string _assetNumberPlate;
        private string _assetLocationLabel;
        private string _fuelLeftLabel;
        private string _fuelLeftIconPath;
        /// <summary>
        /// Header labels start translated so the drawer has text before the first reservation or
        /// tick arrives; OnTimerTick and OnLanguageChange swap them.
        /// </summary>
        private string _headerReservedLabel = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderReservedLabel");
        private string _headerReservedExtendedLabel = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderReservedExtendedLabel");
        private string _helpActionLabel;
        private string _helpActionIconPath;
        private string _totalTripPrice;
        private string _tripDistance;
        private string _vignetteLabel;
        private string _transmisionLabel;
        private string _transmisionIconPath;
        private string _walkDurationLabel;
        private string _currentPricingPackageTitle;
        private string _currentPricingPackageMinimalPriceLabel;
        private string _currentPricingPackageFreeDistanceLeft;
        private string _currentPricingPackageFreeDistancePurchased;
        private string _currentPricingPackageFreeDurationLeft;
        private string _currentPricingPackageFreeDurationPurchased;
        private string _currentPricingPackageExtraMinPriceLabel;
        private string _currentPricingPackageExtraHourPriceLabel;
        private string _currentPricingPackageExtraDayPriceLabel;
        private string _currentPricingPackageExtraDistanceRateLabel;
        private string _currentPricingPackageTripStartPriceLabel;
        private string _currentPricingPackagePurchasePriceLabel;
        private string _currentPricingExtraMinuteTitle;
        private string _currentPricingExtraHourTitle;
        private string _currentPricingExtraDayTitle;
        private string _currentPricingExtraKmTitle;
        private bool _canRepeatUnlock;

        /// <summary>
        /// Set when a ReservationCreatedMessage arrives; the tab-changed handler in Initialize
        /// shows the face-check popover once on the next switch to the reservation tab, then clears
        /// it.
        /// </summary>
        private bool _checkForFaceCheck;
        private ReservationDto _currentReservation;
        private ReservationStatus _reservationStatus = ReservationStatus.Unknown;
        private CreditCardItemViewModel _creditCard;
        private CurrentPackageInfoDto _currentPackageInfo;

        /// <summary>
        /// Completed by the first article load with true when that load already fetched the in-trip
        /// article set, letting SetCurrentReservation skip a second in-trip load.
        /// </summary>
        private TaskCompletionSource<bool> _loadArticlesTcs;

        private bool _isParkingInfoVisible;
        private string _parkingInfoMessage;

        /// <summary>
        /// Fuel percentage at or below this value counts as low in GetIsFuelLow.
        /// </summary>
        private const int RefuelDiscountPercentage = 10;

        public ReservationDrawerViewModel(IReservationService reservationService, ICountryManager countryManager,
            IPopoverService popoverService, IGeoLocationServiceAvailability geoAvailability,
            IUserInformationService userInformationService, IUserService userService,
            ILocationProvider locationProvider, ICustomerSupportProvider customerSupportProvider,
            ICreditCardService creditCardService, IPushNotificationService pushNotificationService,
            IUserProfileService userProfileService, IStoryService storyService, IDriverLicenseService driverLicenseService,
            SubscriptionsSignalRMessageHandler subscriptionsSignalRMessageHandler)
        {
            _userService = userService;
            _storyService = storyService;
            _countryManager = countryManager;
            _popoverService = popoverService;
            _locationProvider = locationProvider;
            _reservationService = reservationService;
            _userProfileService = userProfileService;
            _driverLicenseService = driverLicenseService;
            _userInformationService = userInformationService;
            _geoLocationServiceAvailability = geoAvailability;
            _pushNotificationService = pushNotificationService;
            _customerSupportProvider = customerSupportProvider;
            _subscriptionsSignalRMessageHandler = subscriptionsSignalRMessageHandler;

            // The article list and a blank, non-default package exist before any reservation, so
            // bindings and the pricing helpers do not meet null.
            IntercomArticles = new List<UserInformationItemViewModel>();
            _currentPackageInfo = new CurrentPackageInfoDto() { Title = string.Empty, IsDefaultTariff = false };
            FAQCommand = new AsyncCommand(FAQCommandBehaviour);
            HelpActionCommand = new AsyncCommand(HelpActionCommandBehaviour);
            RetryUnlockCommand = new AsyncCommand(RetryUnlockCommandBehaviour);
            RefuelActionCommand = new AsyncCommand(RefuelActionCommandBehaviour);
            FeedbackActionCommand = new AsyncCommand(FeedbackActionCommandBehaviour);
            ShowVignetteInfoCommand = new AsyncCommand(ShowVignetteInfoCommandBehaviour);
            OpenPaymentCardsCommand = new AsyncCommand(OpenPaymentCardsCommandBehaviour);
            StartTripDialogCommand = new MvxAsyncCommand(StartTripDialogCommandBehaviour);
            OpenPackageSelectCommand = new AsyncCommand(OpenPackageSelectCommandBehaviour);
            CompleteReservationCommand = new AsyncCommand(CompleteReservationCommandBehaviour);
            ShowFranchisePopoverCommand = new AsyncCommand(ShowFranchisePopoverCommandBehavior);
            ShowFreeReservationPopoverCommand = new AsyncCommand(ShowFreeReservationPopoverCommandBehavior);
            CancelReservationDialogCommand = new AsyncCommand(CancelReservationDialogCommandBehaviour);
            ExtendReservationDialogCommand = new MvxAsyncCommand(ExtendReservationDialogCommandBehaviour);
            OpenNavigationProviderDialogCommand = new AsyncCommand(OpenNavigationProviderDialogCommandBehavior);
            OpenIntercomArticleCommand = new AsyncCommand<UserInformationItemViewModel>(OpenIntercomArticleCommandBehavior);
            // Both subscription events only replace SubscriptionModel, which the start and extend
            // dialog texts read when the reservation uses a subscription.
            _subscriptionsSignalRMessageHandler.SubscriptionInit += SubscriptionUpdated;
            _subscriptionsSignalRMessageHandler.SubscriptionBought += SubscriptionUpdated;

            // Both card messages rebuild the card item from the service's current default card; a
            // missing default card sets CreditCard to null, which switches the card labels and
            // icons to their no-card forms.
            CommonService.Messenger.Subscribe<DefaultCardChangedMessage>(_ =>
            {
                CreditCard = creditCardService.DefaultCreditCard == null
                    ? null
                    : new CreditCardItemViewModel(creditCardService.DefaultCreditCard);
            }, MvxReference.Strong);
            CommonService.Messenger.Subscribe<CardListUpdatedMessage>(_ =>
            {
                CreditCard = creditCardService.DefaultCreditCard == null
                    ? null
                    : new CreditCardItemViewModel(creditCardService.DefaultCreditCard);
            }, MvxReference.Strong);
        }

        #region Properties

        public string AssetName
        {
            get => _assetName;
            set => SetProperty(ref _assetName, value);
        }

        public string TotalTripPrice
        {
            get => _totalTripPrice;
            set => SetProperty(ref _totalTripPrice, value);
        }

        public string TripDistance
        {
            get => _tripDistance;
            set => SetProperty(ref _tripDistance, value);
        }

        public bool IsFuelLow
        {
            get => _isFuelLow;
            set => SetProperty(ref _isFuelLow, value);
        }

        public string FuelLeftLabel
        {
            get => _fuelLeftLabel;
            set => SetProperty(ref _fuelLeftLabel, value);
        }

        public string FuelLeftIconPath
        {
            get => _fuelLeftIconPath;
            set => SetProperty(ref _fuelLeftIconPath, value);
        }

        public bool IsFuelPinLoading
        {
            get => _isFuelPinLoading;
            set => SetProperty(ref _isFuelPinLoading, value);
        }

        public string TransmisionIconPath
        {
            get => _transmisionIconPath;
            set => SetProperty(ref _transmisionIconPath, value);
        }

        public string TransmisionLabel
        {
            get => _transmisionLabel;
            set => SetProperty(ref _transmisionLabel, value);
        }

        public string HelpActionLabel
        {
            get => _helpActionLabel;
            set => SetProperty(ref _helpActionLabel, value);
        }

        public string HelpActionIconPath
        {
            get => _helpActionIconPath;
            set => SetProperty(ref _helpActionIconPath, value);
        }

        public string AssetLocationLabel
        {
            get => _assetLocationLabel;
            set => SetProperty(ref _assetLocationLabel, value);
        }

        public string WalkDurationLabel
        {
            get => _walkDurationLabel;
            set => SetProperty(ref _walkDurationLabel, value);
        }

        public string VignetteLabel
        {
            get => _vignetteLabel;
            set => SetProperty(ref _vignetteLabel, value);
        }

        public bool IsNewArrival
        {
            get => _isNewArrival;
            set => SetProperty(ref _isNewArrival, value);
        }

        public bool IsVignetteVisible
        {
            get => _isVignetteVisible;
            set => SetProperty(ref _isVignetteVisible, value);
        }

        public bool IsCompany
        {
            get => _isCompany;
            set => SetProperty(ref _isCompany, value);
        }

        public bool CurrentPricingPackageIsMinimalTripPiceItemVisible
        {
            get => _currentPricingPackageIsMinimalTripPiceItemVisible;
            set => SetProperty(ref _currentPricingPackageIsMinimalTripPiceItemVisible, value);
        }

        public bool CurrentPricingPackageIsTripStartPriceItemVisible
        {
            get => _currentPricingPackageIsTripStartPriceItemVisible;
            set => SetProperty(ref _currentPricingPackageIsTripStartPriceItemVisible, value);
        }

        public bool CurrentPricingPackageIsFranchiseActive
        {
            get => _currentPricingPackageIsFranchiseActive;
            set => SetProperty(ref _currentPricingPackageIsFranchiseActive, value);
        }

        public string CurrentPricingPackageFreeDistanceLeft
        {
            get => _currentPricingPackageFreeDistanceLeft;
            set => SetProperty(ref _currentPricingPackageFreeDistanceLeft, value);
        }

        public string CurrentPricingPackageFreeDistancePurchased
        {
            get => _currentPricingPackageFreeDistancePurchased;
            set => SetProperty(ref _currentPricingPackageFreeDistancePurchased, value);
        }

        public string CurrentPricingPackageFreeDurationLeft
        {
            get => _currentPricingPackageFreeDurationLeft;
            set => SetProperty(ref _currentPricingPackageFreeDurationLeft, value);
        }

        public string CurrentPricingPackageFreeDurationPurchased
        {
            get => _currentPricingPackageFreeDurationPurchased;
            set => SetProperty(ref _currentPricingPackageFreeDurationPurchased, value);
        }

        public string CurrentPricingPackageExtraMinPriceLabel
        {
            get => _currentPricingPackageExtraMinPriceLabel;
            set => SetProperty(ref _currentPricingPackageExtraMinPriceLabel, value);
        }

        public string CurrentPricingPackageExtraHourPriceLabel
        {
            get => _currentPricingPackageExtraHourPriceLabel;
            set => SetProperty(ref _currentPricingPackageExtraHourPriceLabel, value);
        }

        public string CurrentPricingPackageExtraDayPriceLabel
        {
            get => _currentPricingPackageExtraDayPriceLabel;
            set => SetProperty(ref _currentPricingPackageExtraDayPriceLabel, value);
        }

        public string CurrentPricingPackageExtraDistanceRateLabel
        {
            get => _currentPricingPackageExtraDistanceRateLabel;
            set => SetProperty(ref _currentPricingPackageExtraDistanceRateLabel, value);
        }

        public string CurrentPricingPackageTripStartPriceLabel
        {
            get => _currentPricingPackageTripStartPriceLabel;
            set => SetProperty(ref _currentPricingPackageTripStartPriceLabel, value);
        }

        public string CurrentPricingPackageTitle
        {
            get => _currentPricingPackageTitle;
            set => SetProperty(ref _currentPricingPackageTitle, value);
        }

        public string CurrentPricingPackageMinimalPriceLabel
        {
            get => _currentPricingPackageMinimalPriceLabel;
            set => SetProperty(ref _currentPricingPackageMinimalPriceLabel, value);
        }

        public string CurrentPricingPackagePurchasePriceLabel
        {
            get => _currentPricingPackagePurchasePriceLabel;
            set => SetProperty(ref _currentPricingPackagePurchasePriceLabel, value);
        }

        public string CurrentPricingExtraMinuteTitle
        {
            get => _currentPricingExtraMinuteTitle;
            set => SetProperty(ref _currentPricingExtraMinuteTitle, value);
        }

        public string CurrentPricingExtraHourTitle
        {
            get => _currentPricingExtraHourTitle;
            set => SetProperty(ref _currentPricingExtraHourTitle, value);
        }

        public string CurrentPricingExtraDayTitle
        {
            get => _currentPricingExtraDayTitle;
            set => SetProperty(ref _currentPricingExtraDayTitle, value);
        }

        public string CurrentPricingExtraKmTitle
        {
            get => _currentPricingExtraKmTitle;
            set => SetProperty(ref _currentPricingExtraKmTitle, value);
        }

        public string AssetImage
        {
            get => _assetImage;
            set => SetProperty(ref _assetImage, value);
        }

        public string AssetNumberPlate
        {
            get => _assetNumberPlate;
            set => SetProperty(ref _assetNumberPlate, value);
        }

        public string HeaderReservedLabel
        {
            get => _headerReservedLabel;
            set => SetProperty(ref _headerReservedLabel, value);
        }

        public string HeaderReservedExtendedLabel
        {
            get => _headerReservedExtendedLabel;
            set => SetProperty(ref _headerReservedExtendedLabel, value);
        }

        /// <summary>
        /// SetProperty returns true only on a real change, and then the extra-rate labels are
        /// rebuilt, because their format differs between the NotStarted state and the others.
        /// </summary>
        public ReservationStatus ReservationStatus
        {
            get => _reservationStatus;
            set
            {
                var previousStatus = _reservationStatus;
                if (SetProperty(ref _reservationStatus, value))
                {
                    if (previousStatus != _reservationStatus)
                    {
                        UpdateExtraPricingRates();
                    }
                }
            }
        }

        public ReservationDto CurrentReservation
        {
            get => _currentReservation;
            // The private setter goes through SetCurrentReservation, which stores the field itself
            // and raises the change notice at its end.
            private set => SetCurrentReservation(value);
        }

        /// <summary>
        /// Assigning the backing field directly, as UpdateCurrentPricingPackage does, skips this
        /// notification until it is raised explicitly.
        /// </summary>
        public CurrentPackageInfoDto CurrentPricingPackage
        {
            get => _currentPackageInfo;
            set => SetProperty(ref _currentPackageInfo, value);
        }

        public bool CanRepeatUnlock
        {
            get => _canRepeatUnlock;
            set => SetProperty(ref _canRepeatUnlock, value);
        }

        /// <summary>
        /// Recomputed from _reservationTime whenever OnTimerTick raises a change for it; a null
        /// format result becomes an empty string.
        /// </summary>
        public string Timer => GetReservationTimeFormatted() ?? "";

        /// <summary>
        /// The card labels and icons are computed properties, so each is raised here by hand
        /// whenever the card changes.
        /// </summary>
        private CreditCardItemViewModel CreditCard
        {
            get => _creditCard;
            set
            {
                SetProperty(ref _creditCard, value);
                RaisePropertyChanged(nameof(CardIcon));
                RaisePropertyChanged(nameof(CardHolderIcon));
                RaisePropertyChanged(nameof(IsCardTypeIconVisible));
                RaisePropertyChanged(nameof(CardTitle));
                RaisePropertyChanged(nameof(CardDescription));
            }
        }

        public List<AgreementDto> Agreements { get; private set; }

        /// <summary>
        /// Hidden for company accounts even when the card has a type icon.
        /// </summary>
        public bool IsCardTypeIconVisible => !string.IsNullOrEmpty(CardIcon) && !IsCompany;

        public string CardIcon => GetCardTypeIconName();

        public string CardHolderIcon => GetCardHolderIconName();

        public string CardTitle => GetCreditCardTitle();

        public string CardDescription => GetCreditCardDescription();

        public SubscriptionModel SubscriptionModel { get; set; }

        public bool IsParkingInfoVisible
        {
            get => _isParkingInfoVisible;
            private set => SetProperty(ref _isParkingInfoVisible, value);
        }

        public string ParkingInfoMessage
        {
            get => _parkingInfoMessage;
            private set => SetProperty(ref _parkingInfoMessage, value);
        }

        public ParkingToastType ParkingInfoType { get; private set; }

        #endregion

        #region Commands

        public List<UserInformationItemViewModel> IntercomArticles { get; set; }
        public AsyncCommand FAQCommand { get; private set; }
        public MvxAsyncCommand StartTripDialogCommand { get; }
        public AsyncCommand CompleteReservationCommand { get; }
        public AsyncCommand RetryUnlockCommand { get; }
        public AsyncCommand CancelReservationDialogCommand { get; }
        public AsyncCommand HelpActionCommand { get; private set; }
        public AsyncCommand RefuelActionCommand { get; private set; }
        public MvxAsyncCommand ExtendReservationDialogCommand { get; }
        public AsyncCommand FeedbackActionCommand { get; private set; }
        public AsyncCommand OpenNavigationProviderDialogCommand { get; }
        public AsyncCommand ShowVignetteInfoCommand { get; private set; }
        public AsyncCommand OpenPackageSelectCommand { get; private set; }
        public AsyncCommand ShowFranchisePopoverCommand { get; private set; }
        public AsyncCommand ShowFreeReservationPopoverCommand { get; set; }
        public AsyncCommand<UserInformationItemViewModel> OpenIntercomArticleCommand { get; }
        public AsyncCommand OpenPaymentCardsCommand { get; }

        #endregion

        public override async Task Initialize()
        {
            await base.Initialize();

            // These subscriptions use the messenger's default reference mode, unlike the two card
            // subscriptions in the constructor, which hold the handlers with strong references.
            CommonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTick);
            CommonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChange);
            CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated);
            CommonService.Messenger.Subscribe<ReservationCreatedMessage>(_ => _checkForFaceCheck = true);
            CommonService.Messenger.Subscribe<ReservationPricingPackagePurchasedMessage>(
                OnReservationPricingPackagePurchased);
            CommonService.Messenger.Subscribe<CurrentReservationsUpdatedMessage>(
                async parameter => await OnCurrentReservationsUpdated(parameter)
            );
            CommonService.Messenger.Subscribe<ParkingZoneInfoMessage>(OnParkingZoneInfoMessageReceived);

            // Only the first current reservation is shown; the three timers are seeded from it, or
            // from zero when there is none.
            CurrentReservation = _reservationService.CurrentReservations.FirstOrDefault();
            _reservationTripActiveTimer = CurrentReservation?.TripActiveTimer ?? TimeSpan.Zero;
            _reservationTripStartCountDown = CurrentReservation?.TripStartCountDown ?? TimeSpan.Zero;
            _currentPricingPackageFreeDurationLeftTimer = CurrentReservation?.FreeTimeLeft ?? TimeSpan.Zero;
            _storyService.PreloadStoryPages(StoryType.Refuel);
            _storyService.PreloadStoryPages(StoryType.RefuelElectric);

            // Shows the face-check popover only when the reservation tab is selected after a
            // reservation was created, and resets the flag after the popover call returns so it
            // appears once per creation.
            MainViewModel.Instance.TabChanged += async (_, e) =>
            {
                if (e.SelectedTab == MainViewTab.Reservation && _checkForFaceCheck)
                {
                    await ShowFaceCheckPopover();
                    _checkForFaceCheck = false;
                }
            };

            // The package is loaded after CurrentReservation is set, because
            // UpdateCurrentPricingPackage returns early without one; agreements are fetched
            // without awaiting, so Agreements can stay null for a while.
            await UpdateCurrentPricingPackage();
            FetchAgreements();
        }

        private void SubscriptionUpdated(object sender, SubscriptionsEventArgs e)
        {
            SubscriptionModel = e.Model;
        }

        private async Task ShowFaceCheckPopover()
        {
            // Waits for any running profile refresh so FaceCheckRequired reflects the latest
            // profile data.
            await _userProfileService.WaitWhileProfileDataUpdateFinishes();

            if (!_userProfileService.ProfileData.FaceCheckRequired)
            {
                return;
            }

            // The alert's primary button starts the driver-license face-check flow.
            CommonService.NotificationService.AlertAsync(
                      LanguageExtensions.GetTranslated("FaceCheckRequired.Title"),
                      LanguageExtensions.GetTranslated("FaceCheckRequired.Description"),
                      new List<PopoverButtonConfig>
                      {
                          new PopoverButtonConfig(
                          LanguageExtensions.GetTranslated("FaceCheckRequired.ButtonTitle"),
                          PopoverButtonActionType.Primary,
                          new AsyncCommand(async () => await _driverLicenseService.StartFaceCheckProcess()))
                                   });
        }

        #region Properties setters and utility methods

        private void SetCurrentReservation(ReservationDto value)
        {
            // The previous status is kept to detect the transition into a started trip further
            // down.
            var lastStatus = ReservationStatus;
            // Setting the status first lets its setter rebuild the extra-rate labels before the
            // other labels are computed; a null value sets Unknown.
            ReservationStatus = value?.ReservationStatus ?? ReservationStatus.Unknown;
            // Runs only when a reservation appears where there was none: headers reset and help
            // articles load in the background, the set depending on whether the trip already
            // started.
            if (_currentReservation == null && value != null)
            {
                HeaderReservedLabel = LanguageExtensions.GetTranslated(
                    "ReservationDrawerViewModel.HeaderReservedLabel");
                HeaderReservedExtendedLabel = LanguageExtensions.GetTranslated(
                    "ReservationDrawerViewModel.HeaderReservedExtendedLabel");
                _loadArticlesTcs = new TaskCompletionSource<bool>();

                _ = Task.Run(async () =>
             {
                 // For a reservation that is already started the in-trip article set loads now;
                 // otherwise the walk duration to the car is also computed.
                 var reservationStarted = ReservationStatus is ReservationStatus.InUse or ReservationStatus.Starting;
              await LoadArticles(reservationStarted ? ArticlesLocation.AdditionalPopover : ArticlesLocation.Popover);
                 // Completing with true tells the transition branch below that the in-trip
                 // articles are already loaded.
                 _loadArticlesTcs.TrySetResult(reservationStarted);
                 if (!reservationStarted)
                 {
                     WalkDurationLabel = await GetWalkDurationLabel();
                 }
             });
            }

            // With no reservation before and none now, only the status was touched; the labels are
            // left as they are.
            if (_currentReservation == null && value == null)
            {
                return;
            }

            _currentReservation = value;
            CanRepeatUnlock = value?.CanRepeatUnlock ?? false;
            if (value != null)
            {
                // Free time and mileage labels come from the reservation; the mileage values are
                // divided by 1000 with integer division, e.g. 12,500 gives 12.
                CurrentPricingPackageFreeDurationLeft = LanguageExtensions.GetTranslatedAndFormattedWithoutLeadingZeros(_currentReservation.FreeTimeLeft);
                CurrentPricingPackageFreeDurationPurchased = string.Format(LanguageExtensions.GetTranslated(
                    "ReservationDrawerViewModel.TripPurchasedDuration"),
                    _currentReservation.FreeTimePurchased.GetTranslatedAndFormattedWithoutLeadingZeros());
                CurrentPricingPackageFreeDistanceLeft = string.Format(
                    LanguageExtensions.GetTranslated("ReservationDrawerViewModel.TripDistance"),
                    _currentReservation.FreeMileageLeft / 1000);
                CurrentPricingPackageFreeDistancePurchased = string.Format(
                    LanguageExtensions.GetTranslated("ReservationDrawerViewModel.TripPurchasedDistance"),
                    _currentReservation.FreeMileageLeftPurchased / 1000);
                CurrentPricingPackageTitle = GetFormattedPackageTitle(_currentReservation.FreeTimePurchased,
                    _currentReservation.FreeMileageLeftPurchased / 1000);
            }

            // On the switch from a pre-trip status to InUse or Starting, the in-trip articles are
            // loaded, unless the first load already fetched them; when the first reservation
            // arrives already started, both branches run and the wait on the completion source
            // makes this one return.
            if (lastStatus is not ReservationStatus.InUse and not ReservationStatus.Starting
                && ReservationStatus is ReservationStatus.InUse or ReservationStatus.Starting)
            {
                _ = Task.Run(async () =>
                {
                    if (await _loadArticlesTcs.Task)
                    {
                        return;
                    }

                    await LoadArticles(ArticlesLocation.AdditionalPopover);
                });
            }

            // Every getter reads CurrentReservation and ReservationStatus, so both must be set
            // before this block runs.
            AssetImage = GetAssetImage();
            AssetName = GetAssetName();
            AssetNumberPlate = GetAssetNumberPlate();
            TotalTripPrice = GetTotalTripPrice();
            TripDistance = GetTripDistance();
            HelpActionLabel = GetHelpActionLabel();
            HelpActionIconPath = GetHelpActionIconPath();
            AssetLocationLabel = GetAssetLocationLabel();
            IsNewArrival = GetIsNewArrival();
            VignetteLabel = GetVignetteLabel();
            IsVignetteVisible = GetIsVignetteVisible();
            // Fuel and transmission labels are refreshed only before the trip or while extended;
            // in other states they keep their last values.
            if (ReservationStatus is ReservationStatus.NotStarted or ReservationStatus.ForReservationExtension)
            {
                IsFuelLow = GetIsFuelLow();
                FuelLeftLabel = GetFuelLeftLabel();
                FuelLeftIconPath = GetFuelLeftIconPath();
                TransmisionLabel = GetTransmisionLabel();
                TransmisionIconPath = GetTransmisionIconPath();
            }

            // Push registration is requested in the background on every call, with no result
            // awaited.
            _ = Task.Run(async () =>
            {
               await _pushNotificationService.RegisterForPushNotifications();
            });

            // Raised by hand because the property setter stores the value through this method, not
            // through SetProperty.
            RaisePropertyChanged(nameof(CurrentReservation));
        }

        #endregion

        #region CommandBehaviour

        #region PrimaryCommands

        private async Task StartTripDialogCommandBehaviour()
        {
            // Starting requires network and location; each failure shows its own message and
            // stops.
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                return;
            }

            if (!_geoLocationServiceAvailability.IsLocationAvailable().Result)
            {
                await _geoLocationServiceAvailability.ShowNoGpsUserDialog();
                return;
            }

            var viewModel = ViewModelLoader.Load<MinimalTripPricePopoverViewModel>();
            // False selects the start-trip mode of the popover, and the text depends on
            // subscription, tariff and status as built in GetStartTripDialogText.
            viewModel.Initialize(false, GetStartTripDialogText());
            // The trip-start event is tracked only when the popover reports success.
            if (await _popoverService.ShowFloatingStatefulPopover(viewModel))
            {
                EventTracker.ReservationTripStarted(CurrentReservation);
            }
        }

        private Task CancelReservationDialogCommandBehaviour()
        {
            // Without network only the info message is shown; otherwise the cancel flow opens.
            return !NetworkService.IsNetworkAvailable
                ? CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"))
                : CancelReservation();
        }

        private async Task CancelReservation()
        {
            if (CurrentReservation == null)
            {
                return;
            }

            //Reservation is created outside of normal flow so we need to fill required data to open feedback page
            ReservationHistoryDto reservation = new ReservationHistoryDto
            {
                Id = CurrentReservation.Id,
                AssetId = CurrentReservation.AssetId,
                LatitudeTo = CurrentReservation.Latitude,
                LongitudeTo = CurrentReservation.Longitude,
                FullName = CurrentReservation.FullName
            };

            await Navigation.Navigate<FeedbackViewModel, FeedbackViewModel.NavParameter>(
                new FeedbackViewModel.NavParameter(reservation, true), null);
        }

        private async Task CompleteReservationCommandBehaviour()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                return;
            }

            // The user must confirm finishing before the locking popover runs; a declined
            // confirmation ends the command.
            if (!await _popoverService.ShowFinishTripPopover())
            {
                return;
            }

            var viewModel = ViewModelLoader.Load<LockingCarPopoverViewModel>();
            if (await _popoverService.ShowFloatingStatefulPopover(viewModel))
            {
                // After a successful lock, the completed screen gets the service's last completed
                // reservation.
                await Navigation.Navigate<ReservationCompletedViewModel, ReservationHistoryDto>(
                    _reservationService.LastCompletedReservation);
            }
        }

        private async Task RetryUnlockCommandBehaviour()
        {
            var reservationCompleteTask = _reservationService.UnlockAsync();

            // Waiting on both tasks keeps the progress view up for at least two seconds even when
            // the unlock answers at once.
            var progressDelay = Task.Delay(2000); //we want user to see progress, so we introduce artificial delay
            var unlockTask = Task.WhenAll(reservationCompleteTask, progressDelay);

            await CommonService.NotificationService.ProgressAsync(
                LanguageExtensions.GetTranslated("MinimalTripPricePopoverViewModel.ProgressTitleUnlock"),
                LanguageExtensions.GetTranslated("MinimalTripPricePopoverViewModel.ProgressMessageUnlock"), unlockTask);

            // Reading Result expects the unlock task to have finished by the time the progress
            // call returns.
            var apiResponse = reservationCompleteTask.Result;

            // The retry is tracked whether it succeeded or not; only a failure shows the error.
            EventTracker.RetryUnlockFromReservation();

            if (!apiResponse.Success)
            {
                await CommonService.NotificationService.ErrorAsync(apiResponse);
            }
        }

        private Task ShowFranchisePopoverCommandBehavior()
        {
            // The terms-and-conditions phrase in the message is linked to the action that opens
            // the car agreement.
            var message = new AttributedText
            {
                MainText = LanguageExtensions.GetTranslated("PricingPackageViewModel.FranchisePopoverMessage"),
                TextParams = new[]
                {
                    LanguageExtensions.GetTranslated("PricingPackageViewModel.FranchisePopoverTermsAndConditions")
                },
                ParamActions = new[]
                {
                    GetTermsAndConditionsAction()
                }
            };
            return _popoverService.ShowInfoPopover(
                LanguageExtensions.GetTranslated("PricingPackageViewModel.FranchisePopoverTitle"),
                message,
                LanguageExtensions.GetTranslated("PricingPackageViewModel.FranchisePopoverButton"));
        }

        private Task ShowFreeReservationPopoverCommandBehavior()
        {
            return _popoverService.ShowInfoPopover(
                LanguageExtensions.GetTranslated("ReservationDrawerViewModel.FreeReservationPopoverTitle"),
                LanguageExtensions.GetTranslated("ReservationDrawerViewModel.FreeReservationPopoverDescription"),
                LanguageExtensions.GetTranslated("ReservationDrawerViewModel.FreeReservationPopoverButtonTitle"));
        }

        private Action GetTermsAndConditionsAction()
        {
            return new Action(() =>
            {
                try
                {
                    // Uses the first agreement of the Car type; while Agreements is still null the
                    // URL is null, and any exception from the open call is only traced.
                    var documentUrl = Agreements?.FirstOrDefault(x => x.AgreementType == AgreementType.Car)?.Url;
                    Browser.OpenAsync(documentUrl, BrowserLaunchMode.External);
                }
                catch (Exception e)
                {
                    Logger.Trace(e.Message);
                }
            });
        }

        #endregion

        #region SecondaryCommands

        private async Task ExtendReservationDialogCommandBehaviour()
        {
            // Extension is ignored without a reservation, while it is starting, or when it is
            // already extended.
            if (CurrentReservation == null
                || CurrentReservation.ReservationStatus == ReservationStatus.Starting
                || CurrentReservation.ReservationStatus == ReservationStatus.ForReservationExtension)
            {
                return;
            }

            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                return;
            }

            var viewModel = ViewModelLoader.Load<MinimalTripPricePopoverViewModel>();
            viewModel.Initialize(true, GetExtendReservationMessage());

            // true from the popover selects the extend mode; on success the status is set on the
            // DTO and the view model at once, so the drawer switches state before any server
            // refresh.
            if (await _popoverService.ShowFloatingStatefulPopover(viewModel))
            {
                CurrentReservation.ReservationStatusRaw = ReservationStatus.ForReservationExtension;
                ReservationStatus = ReservationStatus.ForReservationExtension;
                // Package reservations are reloaded after extending; the default tariff relies on
                // the local status change alone.
                if (!CurrentPricingPackage.IsDefaultTariff)
                {
                    await _reservationService.GetCurrentReservations();
                }
                EventTracker.ReservationExtended(CurrentReservation);
            }
        }

        private async Task OpenNavigationProviderDialogCommandBehavior()
        {
            if (CurrentReservation == null)
            {
                return;
            }
            await AppOpener.OpenMapApp(CurrentReservation.Latitude,
                CurrentReservation.Longitude, CurrentReservation.StartAddress);
        }

        private async Task FAQCommandBehaviour()
        {
            // The no-network message is shown, but the FAQ is still attempted afterwards.
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
            }

            try
            {
                var customerSupportProvider = Mvx.IoCProvider.Resolve<ICustomerSupportProvider>();
                // Registered support users open the support home; others get the country's FAQ
                // page in the browser, the English address only when the UI culture is exactly
                // en-US.
                if (customerSupportProvider.IsUserRegistered)
                {
                    customerSupportProvider.OpenHome();
                }
                else
                {
                    await Browser.OpenAsync(CultureInfo.CurrentUICulture.Name == "en-US" ? _countryManager.CurrentCountryConfig.SupportFaqEnUrl : _countryManager.CurrentCountryConfig.SupportFaqAddress, BrowserLaunchMode.External);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
            finally
            {
                // The FAQ-opened event is tracked in finally, so it fires on errors too.
                EventTracker.HelpFaqOpened();
            }
        }

        private async Task HelpActionCommandBehaviour()
        {
            if (CurrentReservation == null)
            {
                return;
            }

            // Before the trip, help is the FAQ; once the trip is underway the get-help popover
            // opens, offering repeat unlock when the reservation allows it.
            if (CurrentReservation.ReservationStatus == ReservationStatus.NotStarted)
            {
                await FAQCommand?.ExecuteAsync();
                return;
            }

            var viewModel = ViewModelLoader.Load<GetHelpPopoverViewModel>();
            await viewModel.ShowGetHelpPopover(GetHelpPopoverCaller.Reservation,
                CurrentReservation?.CanRepeatUnlock ?? false);
        }

        private async Task FeedbackActionCommandBehaviour()
        {
            if (CurrentReservation == null)
            {
                return;
            }

            try
            {
                //Reservation is created outside of normal flow so we need to fill required data to open feedback page
                ReservationHistoryDto reservation = new ReservationHistoryDto
                {
                    Id = CurrentReservation.Id,
                    AssetId = CurrentReservation.AssetId,
                    LatitudeTo = CurrentReservation.Latitude,
                    LongitudeTo = CurrentReservation.Longitude,
                    FullName = CurrentReservation.FullName
                };

                await Navigation.Navigate<FeedbackViewModel, FeedbackViewModel.NavParameter>(
                    new FeedbackViewModel.NavParameter(reservation, false), null);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }

        private void OnParkingZoneInfoMessageReceived(ParkingZoneInfoMessage message)
        {
            // Only parking messages for a reservation are handled here.
            if (!message.IsReservation)
            {
                return;
            }

            // The drawer takes the text and type as the info is shown, so info already shown is hidden first.
            IsParkingInfoVisible = false;
            if (message.HasNoInfo)
            {
                return;
            }

            // No-parking wins over discount, and any other zone info is shown as a fee.
            if (message.IsNoParkingZone)
            {
                ParkingInfoType = ParkingToastType.NoParking;
            }
            else if (message.IsDiscount)
            {
                ParkingInfoType = ParkingToastType.Discount;
            }
            else
            {
                ParkingInfoType = ParkingToastType.Fee;
            }

            ParkingInfoMessage = message.TranslatedMessage;
            IsParkingInfoVisible = true;
        }

        private async Task RefuelActionCommandBehaviour()
        {
            // Electric cars always get the charging story, in every status.
            if (CurrentReservation.IsElectric)
            {
                await _storyService.Show(StoryCaller.ReservationDrawer, StoryType.RefuelElectric);
                return;
            }

            // Before the trip is in use, the refuel story is shown instead of fuel cards.
            if (ReservationStatus is ReservationStatus.NotStarted or ReservationStatus.Starting or ReservationStatus.ForReservationExtension)
            {
                await _storyService.Show(StoryCaller.ReservationDrawer, StoryType.Refuel);
                return;
            }

            // The loading flag makes repeated taps return early while a fuel-card request is
            // running.
            if (IsFuelPinLoading)
            {
                return;
            }

            IsFuelPinLoading = true;
            try
            {
                if (!NetworkService.IsNetworkAvailable)
                {
                    await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                    return;
                }

                var apiResponse = await _reservationService.GetFuelCardsForReservationAsync();
                if (apiResponse.Success)
                {
                    EventTracker.FuelPinOpened();
                    // The customer fuel card is picked from the result, and the refuel story is
                    // shown first if the user has not yet seen it.
                    var fuelCardDto = apiResponse.Result?.FirstOrDefault(t => t.CardType == FuelCardType.Customer);
                    await _storyService.ShowIfNotSeen(StoryCaller.ReservationDrawer, StoryType.Refuel);
                    await _popoverService.ShowFuelCardInfo(fuelCardDto);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(apiResponse);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, "ReservationDrawerViewModel.OpenFuelCardsDialogForReservationCommandBehaviour");
                await CommonService.NotificationService.UnknownErrorAsync();
            }
            finally
            {
                // The short delay before clearing the flag keeps a quick second tap from starting
                // another request.
                await Task.Delay(300);
                IsFuelPinLoading = false;
            }
        }

        private async Task ShowVignetteInfoCommandBehaviour()
        {
            // Title and description keys carry the current country as a suffix; the site opens
            // only when the popover returns true and a vignette URL is configured.
            var openVignetteSite = await _popoverService.ShowInfoPopover(LanguageExtensions.GetTranslated($"VignetteInfoPopover.VignetteTitle{_countryManager.CurrentCountry}"),
                LanguageExtensions.GetTranslated($"VignetteInfoPopover.VignetteDescription{_countryManager.CurrentCountry}"),
                LanguageExtensions.GetTranslated("VignetteInfoPopover.ButtonTitle"));

            if (openVignetteSite && !string.IsNullOrEmpty(AppSettingsViewModel.Instance.VignetteUrl))
            {
                await Browser.OpenAsync(AppSettingsViewModel.Instance.VignetteUrl);
            }
        }

        private async Task OpenIntercomArticleCommandBehavior(UserInformationItemViewModel userInformationItemViewModel)
        {
            // Items without a story id, null or 0, open as support articles; the others play their
            // story while the item shows loading.
            if (userInformationItemViewModel.AppStoryId is null or 0)
            {
                _customerSupportProvider.OpenArticle(userInformationItemViewModel.ArticleId);
            }
            else
            {
                userInformationItemViewModel.IsLoading = true;
                await _storyService.Show(StoryCaller.ReservationDrawerHelp, userInformationItemViewModel.AppStoryId);
                userInformationItemViewModel.IsLoading = false;
            }

            // The half-second wait holds the command busy a moment after the article or story
            // opens.
            await Task.Delay(500);
        }

        private async Task OpenPaymentCardsCommandBehaviour()
        {
            // Company accounts cannot change payment cards from here.
            if (IsCompany)
            {
                return;
            }

            await Navigation.Navigate<PaymentsViewModel, PaymentsViewModel.NavParameter>(new PaymentsViewModel.NavParameter(true));
        }

        #endregion

        #region Utility

        private string GetStartTripDialogText()
        {
            var startTripDialogText = string.Empty;
            try
            {
                // Extended and in-use reservations share one generic unlock text; a null
                // reservation counts as neither.
                var isCurrentReservationExtended = CurrentReservation?.ReservationStatus == ReservationStatus.ForReservationExtension;
                var isCurrentReservationInUse = CurrentReservation?.ReservationStatus == ReservationStatus.InUse;
                var currencySymbol = _countryManager.CurrentCountryConfig.CurrencySymbol;
                // A subscription reservation with a known subscription model wins; its text
                // includes the included minutes and distance.
                if ((CurrentReservation?.SubscriptionUsed ?? false) && SubscriptionModel is not null)
                {
                    startTripDialogText = string.Format((isCurrentReservationExtended || isCurrentReservationInUse)
                            ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ExtendedUnlockWithSubscription")
                            : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservationWithSubscription"),
                        SubscriptionModel.IncludedMinutes,
                        SubscriptionModel.IncludedKm);
                }
                else if (_currentPackageInfo.IsDefaultTariff)
                {
                    // On the default tariff a pre-trip start shows the minimal trip price with two
                    // decimals and the currency symbol; a package start shows the package title.
                    startTripDialogText = (isCurrentReservationExtended || isCurrentReservationInUse)
                        ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ExtendedUnlockCarDescription")
                        : string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.UnlockCarDescriptionPaygWithMinimalPrice"), $"{_currentPackageInfo.MinimalTripPrice:F2}", currencySymbol);
                }
                else
                {
                    startTripDialogText = (isCurrentReservationExtended || isCurrentReservationInUse)
                        ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ExtendedUnlockCarDescription")
                        : string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.UnlockCarDescriptionPackage"), _currentPackageInfo.Title);
                }
            }
            catch (Exception e)
            {
                // Any formatting failure yields "-" so the popover still gets text.
                startTripDialogText = "-";
                Logger.Error($"Could not form start trip dialog text {e.Message}");
            }

            return startTripDialogText;
        }

        private string GetExtendReservationMessage()
        {
            // The same three-way choice as the start text: subscription first, then a package with
            // its title, then the default tariff with its minimal trip price.
            if (CurrentReservation.SubscriptionUsed && SubscriptionModel is not null)
            {
                return string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ExtendWithSubscription"),
                    SubscriptionModel.IncludedMinutes, SubscriptionModel.IncludedKm);
            }

            if (!_currentPackageInfo.IsDefaultTariff)
            {
                return string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ExtendReservationDescriptionPackage"), _currentPackageInfo.Title);
            }

            return string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ExtendReservationDescriptionPaygWithMinimalPrice"), $"{_currentPackageInfo.MinimalTripPrice:F2}", _countryManager.CurrentCountryConfig.CurrencySymbol);
        }

        private void OnProfileDataUpdated(ProfileDataUpdatedMessage obj)
        {
            // A company-account change switches the card holder icon, title and type-icon
            // visibility, so those are raised again.
            if (obj.Parameter != null)
            {
                IsCompany = obj.Parameter.IsCompany;
                RaisePropertyChanged(nameof(CardHolderIcon));
                RaisePropertyChanged(nameof(CardTitle));
                RaisePropertyChanged(nameof(IsCardTypeIconVisible));
            }
        }

        private async Task FetchAgreements()
        {
            var response = await _userProfileService.GetAgreements();
            if (response.Success)
            {
                Agreements = response.Result;
            }
        }

        private void UpdateReservedPricingExtraTimeAndDistanceTitles()
        {
            // The default tariff labels its rates as plain per-unit prices, while packages label
            // them as extra time and distance beyond the package.
            if (CurrentPricingPackage.IsDefaultTariff)
            {
                CurrentPricingExtraMinuteTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingMinute");
                CurrentPricingExtraHourTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingHour");
                CurrentPricingExtraDayTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingDay");
                CurrentPricingExtraKmTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingKm");
            }
            else
            {
                CurrentPricingExtraMinuteTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingExtraMinute");
                CurrentPricingExtraHourTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingExtraHour");
                CurrentPricingExtraDayTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingExtraDay");
                CurrentPricingExtraKmTitle = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.ReservedPricingExtraKm");
            }
        }

        private async Task UpdateCurrentPricingPackage()
        {
            // Needs both a shown reservation and a non-empty service list; a failed or empty
            // answer leaves the previous package in place.
            if (CurrentReservation == null || !_reservationService.CurrentReservations.Any())
            {
                return;
            }

            var currentPricingPackageResponse = await _reservationService.GetCurrentPackageInfo();
            if (!currentPricingPackageResponse.Success || currentPricingPackageResponse.Result == null)
            {
                return;
            }

            // The backing field is replaced without notice; the change is raised once the derived
            // labels are rebuilt below.
            _currentPackageInfo = currentPricingPackageResponse.Result;

            var currencySymbol = _countryManager.CurrentCountryConfig.CurrencySymbol;

            // Reserved-state labels are only built before the trip starts; for example a
            // MinimalTripPrice of 0 hides the minimal-price row even on the default tariff.
            if (ReservationStatus == ReservationStatus.NotStarted)
            {
                UpdateReservedPricingExtraTimeAndDistanceTitles();

                CurrentPricingPackageIsMinimalTripPiceItemVisible = CurrentPricingPackage.IsDefaultTariff && CurrentPricingPackage.MinimalTripPrice > 0d;
                CurrentPricingPackageIsTripStartPriceItemVisible = CurrentPricingPackage.IsDefaultTariff && CurrentPricingPackage.BasePrice > 0d;
                CurrentPricingPackageMinimalPriceLabel = GetFormattedPriceLabel(ReservedPricingPriceFormat, CurrentPricingPackage.MinimalTripPrice, currencySymbol);
                CurrentPricingPackageTripStartPriceLabel = GetFormattedPriceLabel(ReservedPricingPriceFormat, CurrentPricingPackage.BasePrice, currencySymbol);
                CurrentPricingPackagePurchasePriceLabel = GetFormattedPriceLabel(ReservedPricingPriceFormat, CurrentPricingPackage.PurchasePrice, currencySymbol);
            }
            // Passes FreeMileageLeftPurchased unchanged, while SetCurrentReservation divides it by
            // 1000 for the same title.
            CurrentPricingPackageTitle = GetFormattedPackageTitle(CurrentReservation?.FreeTimePurchased ?? new TimeSpan(), CurrentReservation?.FreeMileageLeftPurchased ?? 0);
            CurrentPricingPackageIsFranchiseActive = CurrentPricingPackage.IsFranchiseActive.GetValueOrDefault();
            UpdateExtraPricingRates();

            await RaisePropertyChanged(nameof(CurrentPricingPackage));
            
            // For packages the reservations are reloaded; if that leads to a
            // CurrentReservationsUpdatedMessage, OnCurrentReservationsUpdated calls back here only
            // when the package id changed.
            if (!CurrentPricingPackage.IsDefaultTariff)
            {
                await _reservationService.GetCurrentReservations();
            }
        }

        private void UpdateExtraPricingRates()
        {
            string currencySymbol = _countryManager.CurrentCountryConfig.CurrencySymbol;
            // Before the trip each rate uses "{0:F2} {1}", e.g. 0.25 and "€" give "0.25 €"; in
            // other states the translated per-minute, per-hour, per-day and per-distance formats
            // are used.
            CurrentPricingPackageExtraMinPriceLabel = GetFormattedPriceLabel(
                ReservationStatus == ReservationStatus.NotStarted
                    ? ReservedPricingPriceFormat
                    : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.PricePerMinute"),
                CurrentPricingPackage.ExtraMinPrice, currencySymbol);
            CurrentPricingPackageExtraHourPriceLabel = GetFormattedPriceLabel(
                ReservationStatus == ReservationStatus.NotStarted
                    ? ReservedPricingPriceFormat
                    : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.PricePerHour"),
                CurrentPricingPackage.ExtraHourPrice, currencySymbol);
            CurrentPricingPackageExtraDayPriceLabel = GetFormattedPriceLabel(
                ReservationStatus == ReservationStatus.NotStarted
                    ? ReservedPricingPriceFormat
                    : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.PricePerDay"),
                CurrentPricingPackage.ExtraDayPrice, currencySymbol);
            CurrentPricingPackageExtraDistanceRateLabel = GetFormattedPriceLabel(
                ReservationStatus == ReservationStatus.NotStarted
                    ? ReservedPricingPriceFormat
                    : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.PricePerKm"),
                CurrentPricingPackage.ExtraDistanceRate, currencySymbol);
        }

        private string GetFormattedPackageTitle(TimeSpan includedTime, int includedKm)
        {
            // Builds "time and distance" with the joining word lowercased and the distance put
            // into its translated format.
            var and = LanguageExtensions.GetTranslated("PricingPackageViewModel.And").ToLower();
            string timeFormatted = includedTime.MakeReadableFormat();
            var distanceFormatted = string.Format(LanguageExtensions.GetTranslated("PricingPackageViewModel.DistanceFormattingKm"), includedKm);

            return $"{timeFormatted} {and} {distanceFormatted}";
        }

        private string GetFormattedPriceLabel(string format, double? price, string currencySymbol)
        {
            // A missing price is shown as "-" next to the currency symbol; the numeric format has
            // no effect on the dash string.
            return price == null ? string.Format(format, "-", currencySymbol) : string.Format(format, price, currencySymbol);
        }

        private string GetReservationTimeFormatted()
        {
            // Without a reservation the timer shows "-".
            if (CurrentReservation == null)
            {
                return "-";
            }

            // During the trip the elapsed time is shown without leading zeros; before it, the
            // countdown is shown as digits until it drops below one second, then the timer is
            // empty.
            return CurrentReservation.ReservationStatus == ReservationStatus.InUse
                   || CurrentReservation.ReservationStatus == ReservationStatus.Starting
                       ? _reservationTime.GetTranslatedAndFormattedWithoutLeadingZeros()
                       : IsReservationTripStartCountdownFinished()
                           ? string.Empty
                           : _reservationTime.GetTranslatedAndFormattedDigits();
        }

        private async Task OpenPackageSelectCommandBehaviour()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                return;
            }

            // Reservations are reloaded first so the status checks below see fresh data.
            await _reservationService.GetCurrentReservations();

            var caller = PricingPackageViewCaller.ReservationDrawerViewModel;
            // The caller variant is chosen only when the drawer state and the reservation's own
            // status agree on a started or extended trip; everything else uses the plain drawer
            // caller.
            if (ReservationStatus == ReservationStatus.InUse || ReservationStatus == ReservationStatus.Starting || ReservationStatus == ReservationStatus.ForReservationExtension)
            {
                if (CurrentReservation.ReservationStatus == ReservationStatus.InUse || CurrentReservation.ReservationStatus == ReservationStatus.Starting)
                {
                    caller = PricingPackageViewCaller.ReservationDrawerViewModelInUse;
                }
                else if (CurrentReservation.ReservationStatus == ReservationStatus.ForReservationExtension)
                {
                    caller = PricingPackageViewCaller.ReservationDrawerViewModelExtended;
                }
            }

            await Navigation.Navigate<PricingPackageViewModel, PricingPackageViewModel.NavParameter>(
                new PricingPackageViewModel.NavParameter(CurrentReservation.AssetId, CurrentReservation.ServiceId, null, caller));
        }

        private async Task OnCurrentReservationsUpdated(CurrentReservationsUpdatedMessage obj)
        {
            Logger.Trace("Reservation updated received");
            // The package id is read before CurrentReservation is replaced, so a switch to another
            // package, or to or from no reservation, can be detected.
            var currentPricingPackageId = CurrentReservation?.PricingPackageId;
            var newReservationPricingPackageId = _reservationService.CurrentReservations.FirstOrDefault()?.PricingPackageId;
            var isPricingPackageDifferent = currentPricingPackageId != newReservationPricingPackageId;
            CurrentReservation = _reservationService.CurrentReservations.FirstOrDefault();
            // The local timers are reseeded from the server values on every update, discarding the
            // seconds counted locally since the last one.
            _reservationTripActiveTimer = CurrentReservation?.TripActiveTimer ?? TimeSpan.Zero;
            _reservationTripStartCountDown = CurrentReservation?.TripStartCountDown ?? TimeSpan.Zero;
            _currentPricingPackageFreeDurationLeftTimer = CurrentReservation?.FreeTimeLeft ?? TimeSpan.Zero;
            if (isPricingPackageDifferent)
            {
                await UpdateCurrentPricingPackage();
            }
        }

        private void OnReservationPricingPackagePurchased(ReservationPricingPackagePurchasedMessage obj)
        {
            // Started without awaiting, so the labels update whenever the package info answer
            // arrives.
            UpdateCurrentPricingPackage();
        }

        /// <summary>
        /// async void because the messenger calls it as a plain action; ticks are ignored until app
        /// start has finished or while there is no reservation.
        /// </summary>
        private async void OnTimerTick(TimerTickMessage obj)
        {
            if (CurrentReservation == null || !obj.Parameter.IsAppStartFinished)
            {
                return;
            }

            if (_reservationTripStartCountDown > TimeSpan.Zero)
            {
                // Takes one second off the countdown, keeping the old value only if the
                // subtraction would not lower it.
                _reservationTripStartCountDown = _reservationTripStartCountDown.Subtract(TimeSpan.FromSeconds(1)) <
                                                 _reservationTripStartCountDown
                    ? _reservationTripStartCountDown.Subtract(TimeSpan.FromSeconds(1))
                    : _reservationTripStartCountDown;
                _reservationTime = _reservationTripStartCountDown;
                // Below one second the headers switch to their stopping and paid-time texts, and a
                // NotStarted reservation is moved to Starting in the drawer state only; the DTO's
                // own status is unchanged.
                if (IsReservationTripStartCountdownFinished())
                {
                    HeaderReservedLabel = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderStoppingReservation");
                    HeaderReservedExtendedLabel = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderStartingPaidTime");
                    if (CurrentReservation?.ReservationStatus == ReservationStatus.NotStarted)
                    {
                        ReservationStatus = ReservationStatus.Starting;
                    }
                }
                else
                {
                    HeaderReservedLabel = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderReservedLabel");
                    HeaderReservedExtendedLabel = LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderReservedExtendedLabel");
                }
            }
            else if (_reservationTripActiveTimer > TimeSpan.Zero)
            {
                if (CurrentReservation?.ReservationStatus == ReservationStatus.ForReservationExtension
                    || CurrentReservation?.ReservationStatus == ReservationStatus.InUse)
                {
                    _reservationTripActiveTimer = _reservationTripActiveTimer.Add(TimeSpan.FromSeconds(1));
                    _reservationTime = _reservationTripActiveTimer;
                    // Free time counts down only while at least one second is left, e.g. 00:02:00
                    // reaches zero after 120 ticks and then stays there.
                    if (_currentPricingPackageFreeDurationLeftTimer >= TimeSpan.FromSeconds(1))
                    {
                        _currentPricingPackageFreeDurationLeftTimer =
                            _currentPricingPackageFreeDurationLeftTimer.Subtract(TimeSpan.FromSeconds(1));
                        CurrentPricingPackageFreeDurationLeft = _currentPricingPackageFreeDurationLeftTimer
                            .GetTranslatedAndFormattedWithoutLeadingZeros();
                    }
                }
            }
            // Raised on every handled tick, even when neither timer moved.
            await RaisePropertyChanged(nameof(Timer));
        }

        private bool IsReservationTripStartCountdownFinished()
        {
            // True when every component is below one, meaning under one second; for example
            // 00:00:00.5 is finished, while 00:01:00 is not because Minutes is 1.
            return _reservationTime.Days < 1 &&
                   _reservationTime.Hours < 1 &&
                   _reservationTime.Minutes < 1 &&
                   _reservationTime.Seconds < 1;
        }

        private async Task LoadArticles(ArticlesLocation articlesLocation)
        {
            // The list is cleared before the fetch, so a null result leaves it empty; the last
            // item is flagged so the view can style it.
            IntercomArticles.Clear();
            var articles = await _userInformationService.GetHelpArticles(articlesLocation);
            if (articles != null)
            {
                for (var i = 0; i < articles.Count; i++)
                {
                    var isLast = i == articles.Count - 1;
                    IntercomArticles.Add(new UserInformationItemViewModel(articles[i], isLast));
                }
            }

            // The list does not notify by itself, so the property is raised after refilling.
            await RaisePropertyChanged(nameof(IntercomArticles));
        }

        #endregion

        #endregion

        #region Getter methods

        private string GetAssetImage()
        {
            return CurrentReservation?.Picture ?? string.Empty;
        }

        private string GetAssetName()
        {
            return CurrentReservation?.FullName ?? string.Empty;
        }

        private string GetAssetNumberPlate()
        {
            return CurrentReservation?.NumberPlate ?? string.Empty;
        }

        private string GetTotalTripPrice()
        {
            // Uses the N2 number format with the currency symbol, and 0 when there is no
            // reservation.
            return string.Format("{0:N2} {1}",
                CurrentReservation?.TotalPrice ?? decimal.Zero,
                _countryManager.CurrentCountryConfig.CurrencySymbol);
        }

        private string GetTripDistance()
        {
            // The stored distance is divided by 1000 and truncated, e.g. 12,750 gives 12.
            return string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.TripDistance"),
                (int)((CurrentReservation?.TripDistance ?? decimal.Zero) / 1000));
        }

        private string GetFuelLeftIconPath()
        {
            return CurrentReservation?.IsElectric == true ? "asset_electric" : "ico_fuel_small";
        }

        private bool GetIsNewArrival()
        {
            return CurrentReservation?.IsNew == true;
        }

        private bool GetIsVignetteVisible()
        {
            // Visible only with a configured vignette URL for a non-electric cargo car; a null
            // reservation fails both comparisons.
            return !string.IsNullOrEmpty(AppSettingsViewModel.Instance.VignetteUrl)
                   && CurrentReservation?.IsElectric == false && CurrentReservation?.IsCargo == true;
        }

        private string GetCreditCardDescription()
        {
            return CreditCard == null ?
                LanguageExtensions.GetTranslated("AssetDrawerViewModel.SelectCard") :
                CreditCard.CleanDescription;
        }

        private string GetCardHolderIconName()
        {
            // Company accounts take priority over any card; without a card the add-card icon is
            // returned.
            if (IsCompany)
            {
                return IconNameCardHolderCompany;
            }
            if (CreditCard != null)
            {
                return CreditCard.IsBusiness ? IconNameCardHolderBusiness : IconNameCardHolderPersonal;
            }
            return IconNameAddCard;
        }

        private string GetCardTypeIconName()
        {
            return CreditCard?.CardTypeIcon ?? string.Empty;
        }

        private string GetCreditCardTitle()
        {
            // Company accounts show the profile's company name; business cards show the card's
            // company name, while personal cards and a missing card use translated texts.
            if (IsCompany)
            {
                return _userProfileService.ProfileData?.CompanyName ?? string.Empty;
            }
            if (CreditCard == null)
            {
                return LanguageExtensions.GetTranslated("ReservationDrawerViewModel.NoCard");
            }

            return CreditCard.IsBusiness ?
                CreditCard.CompanyName :
                LanguageExtensions.GetTranslated("ReservationDrawerViewModel.CardTitle");
        }

        private string GetHelpActionIconPath()
        {
            if (CurrentReservation == null)
            {
                return string.Empty;
            }

            // Before the trip and while extended the help icon is used, otherwise the phone icon.
            return CurrentReservation.ReservationStatus is ReservationStatus.NotStarted or ReservationStatus.ForReservationExtension
                ? "ico_help"
                : "ico_phone";
        }

        private string GetHelpActionLabel()
        {
            if (CurrentReservation == null)
            {
                return string.Empty;
            }

            return CurrentReservation.ReservationStatus is ReservationStatus.NotStarted or ReservationStatus.ForReservationExtension
                ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HelpAction")
                : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HelpActionInUse");
        }

        private string GetAssetLocationLabel()
        {
            if (CurrentReservation == null)
            {
                return string.Empty;
            }

            // During the trip the location row becomes a directions action instead of the start
            // address.
            if (ReservationStatus is ReservationStatus.InUse or ReservationStatus.Starting)
            {
                return LanguageExtensions.GetTranslated("ReservationDrawerViewModel.GetDirections");
            }

            return CurrentReservation.StartAddress;
        }

        private bool GetIsFuelLow()
        {
            const int maxFuelCapacity = 100;

            // No fuel level or a zero capacity counts as not low, which also keeps the division
            // below from dividing by zero.
            if (CurrentReservation?.FuelLevel == null || (CurrentReservation?.FuelCapacity ?? 0) == 0)
            {
                return false;
            }

            // The level over the capacity is scaled to 100 and rounded to an integer, then clamped
            // to 0..100; a result at or under 10 marks fuel as low.
            var conversionFactor = CurrentReservation.FuelLevel / CurrentReservation.FuelCapacity;
            var fuelPercentage = conversionFactor * maxFuelCapacity;
            var validFuelPercentage = Math.Max(0, Math.Min(Convert.ToInt32(fuelPercentage), maxFuelCapacity));
            return validFuelPercentage <= RefuelDiscountPercentage;
        }

        private string GetFuelLeftLabel()
        {
            // Missing level, zero capacity or zero consumption show a range of 0 instead of
            // dividing by zero.
            if (CurrentReservation?.FuelLevel == null || (CurrentReservation?.FuelCapacity ?? 0) == 0 || (CurrentReservation?.FuelConsumption ?? decimal.Zero) == decimal.Zero)
            {
                return string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.RemainingFuelDistance"), 0);
            }

            // Range is the level times 100 over the consumption, with no decimals, e.g. a level of
            // 20 with a consumption of 5 gives 400.
            return string.Format(LanguageExtensions.GetTranslated("ReservationDrawerViewModel.RemainingFuelDistance"), $"{CurrentReservation.FuelLevel * (100.0m / CurrentReservation.FuelConsumption):N0}");
        }

        private string GetTransmisionLabel()
        {
            if (CurrentReservation == null)
            {
                return string.Empty;
            }

            // Only an explicit true counts as automatic; false or null shows the manual label and
            // icon.
            return CurrentReservation.IsAutomatic == true
                ? LanguageExtensions.GetTranslated("AssetFilterViewModel.Automatic")
                : LanguageExtensions.GetTranslated("AssetFilterViewModel.Manual");
        }

        private string GetTransmisionIconPath()
        {
            if (CurrentReservation == null)
            {
                return string.Empty;
            }

            return CurrentReservation.IsAutomatic == true
                ? "asset_automatic"
                : "asset_manual";
        }

        private string GetVignetteLabel()
        {
            if (CurrentReservation == null)
            {
                return string.Empty;
            }

            // During the trip the country-specific extended vignette text is used; otherwise the
            // short one.
            return ReservationStatus is not (ReservationStatus.InUse or ReservationStatus.Starting)
                ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.VignetteSmall")
                : LanguageExtensions.GetTranslated($"ReservationDrawerViewModel.VignetteExtended{_countryManager.CurrentCountry}");
        }

        private async Task<string> GetWalkDurationLabel()
        {
            // Without a device location, or when the route request fails, a zero duration is
            // shown.
            if (_locationProvider?.Location == null)
            {
                return 0.ToFormattedDurationString();
            }

            var request = new NavigateOnFootRequestDto
            {
                StartLatitude = _locationProvider.Location.Latitude,
                StartLongitude = _locationProvider.Location.Longitude,
                DestinationLatitude = CurrentReservation.Latitude,
                DestinationLongitude = CurrentReservation.Longitude
            };

            var response = await _userService.GetNavigationOnFootRoute(request);
            if (!response.Success || response.Result == null)
            {
                return 0.ToFormattedDurationString();
            }

            // Duration and distance from the route are truncated to integers before formatting.
            return ((int)response.Result.Duration).ToFormattedDurationString(false, (int)response.Result.Distance);
        }

        #endregion

        private void OnLanguageChange(LanguageChangedMessage message)
        {
            if (CurrentReservation == null)
            {
                return;
            }

            // The package labels are rebuilt without awaiting, and the current reservation is
            // applied again so every translated label is recomputed in the new language.
            UpdateCurrentPricingPackage();
            SetCurrentReservation(CurrentReservation);
            // The headers follow the countdown state, matching the texts OnTimerTick would set.
            HeaderReservedLabel = IsReservationTripStartCountdownFinished()
                ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderStoppingReservation")
                : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderReservedLabel");
            HeaderReservedExtendedLabel = IsReservationTripStartCountdownFinished()
                ? LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderStartingPaidTime")
                : LanguageExtensions.GetTranslated("ReservationDrawerViewModel.HeaderReservedExtendedLabel");
        }
    }
}
