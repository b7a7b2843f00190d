/*
 * Backs the map's vehicle drawer: when an AssetSelectedMessage arrives it copies the chosen
 * asset's details into bindable properties, decides which pricing option is preselected and, when
 * a trip destination is set, requests a custom package quote for the car route. User actions then
 * flow through SelectPricingCommand and ActionCommand either into package screens or into
 * StartReservation, which shows the reservation popover and records estimation events. Much state
 * is read from the MapViewModel singleton: the selected asset, the trip destination and the
 * routes. Subscription, credit card, country and language changes, pushed through the messenger
 * and the SignalR handler, recompute the first pricing block's title and description.
 * PricingFooterViewModel is null until Initialize runs, so footer calls made before then do
 * nothing.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.Intercom;
using MelriFen.Core.Services.Business.Subscriptions;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Services.Internal.WebSockets.Handlers;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Map.AssetDrawer;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using MelriFen.Core.ViewModels.Popover;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Map
{
    /// <summary>
    /// Keeps no selected asset of its own. SelectedAssetItem is read live from
    /// MapViewModel.Instance, so every helper below sees whatever the map currently has selected,
    /// including null after CloseCommand.
    /// </summary>
    public class AssetDrawerViewModel : BaseViewModel
    {
        private readonly IStoryService _storyService;
        private readonly IAssetService _assetService;
        private readonly ICountryManager _countryManager;
        private readonly IPopoverService _popoverService;
        private readonly IUserInformationService _userInformationService;
        private readonly ICustomerSupportProvider _customerSupportProvider;
        /// <summary>
        /// Which pricing option the drawer shows as chosen; it drives both the footer's button mode
        /// and the branch ActionCommand takes.
        /// </summary>
        private PricingType _selectedPricingType;
        /// <summary>
        /// Click action from the latest UserErrorMessage; once set, it is handed to every
        /// reservation popover that StartReservation opens.
        /// </summary>
        private Action _blockedUserAction;

        /// <summary>
        /// Starts true, so the discount bar counts as shown until the first asset message sets the
        /// real value.
        /// </summary>
        private bool _discountsAvailable = true;
        private string _assetName = string.Empty;
        private string _assetImage = string.Empty;
        private string _assetAddress = string.Empty;
        private string _licencePlate = string.Empty;
        private Color _fuelDistanceLabelColor;
        /// <summary>
        /// Current subscription pushed by the SignalR handler; it stays null until SubscriptionInit
        /// or SubscriptionBought fires, and while null no subscription pricing applies.
        /// </summary>
        private SubscriptionModel _subscriptionModel;
        /// <summary>
        /// Relocation package matched to the selected asset's RelocationId; it is cleared whenever
        /// an asset is selected while a trip destination is set.
        /// </summary>
        private RelocationPackageDto _relocationPackage;
        private CreditCardItemViewModel _creditCard;
        private string _discountsText = string.Empty;
        /// <summary>
        /// Latest quote from GetPriceOfCustomPackage for the car route. It is cleared when the
        /// asset is deselected, and StartReservation reads it for event values even when it is
        /// null, in which case all of them are zero.
        /// </summary>
        private CustomPricingPackageDto _customPricingPackage;
        /// <summary>
        /// Display strings filled from the custom package quote in UpdatePriceEstimationPricing;
        /// they keep their previous values when a quote request fails.
        /// </summary>
        public string PriceEstimationDurationFormatted { get; private set; } = string.Empty;
        public string PriceEstimationDistanceFormatted { get; private set; } = string.Empty;
        public string PriceEstimationPayAsYouGoPriceFormatted { get; private set; } = string.Empty;
        public string PriceEstimationPackagePriceFormatted { get; private set; } = string.Empty;
        private string _fuelDistanceLabel = string.Empty;
        private string _fuelIcon = string.Empty;
        private string _gearboxIcon = string.Empty;
        private string _gearboxLabel = string.Empty;
        private bool _isNewArrival;
        private string _firstBlockTitle = string.Empty;
        private string _firstBlockDescription = string.Empty;
        private bool _isParkingInfoVisible;
        private string _walkDistanceText = string.Empty;
        private string _parkingInfoMessage = string.Empty;
        private bool _isLoadingArticles;
        private string _relocationPackageTitle = string.Empty;
        private string _relocationPackageSubtitle = string.Empty;
        private string _relocationPackageDiscountPrice = string.Empty;
        private string _relocationPackageRegularPrice = string.Empty;
        private bool _hasRelocationPackage;
        private bool _isVignetteInfoVisible;

        /// <summary>
        /// Wires every input the drawer reacts to. The messenger subscriptions use
        /// MvxReference.Strong, so the messenger holds these handlers itself rather than dropping
        /// them once other references to them go away.
        /// </summary>
        public AssetDrawerViewModel(IAssetService assetService,
            ICreditCardService creditCardService,
            ICountryManager countryManager,
            IPopoverService popoverService,
            IUserInformationService userInformationService,
            ICustomerSupportProvider customerSupportProvider,
            IStoryService storyService,
            SubscriptionsSignalRMessageHandler subscriptionsSignalRMessageHandler)
        {
            _assetService = assetService;
            _countryManager = countryManager;
            _popoverService = popoverService;
            _userInformationService = userInformationService;
            _customerSupportProvider = customerSupportProvider;
            _storyService = storyService;

            // Filled by LoadArticles on the first asset selection; a language change clears it so
            // that the next selection refetches the articles.
            IntercomArticles = new List<UserInformationItemViewModel>();

            ActionCommand = new AsyncCommand(ActionCommandBehavior);
            CloseCommand = new MvxCommand(CloseCommandBehavior);
            OpenHelpCommand = new AsyncCommand(OpenHelpCommandBehaviour);
            GoToAddressCommand = new AsyncCommand(GoToAddressCommandBehaviour);
            OpenDiscountsCommand = new AsyncCommand(OpenDiscountsCommandBehaviour);
            ShowVignetteInfoCommand = new AsyncCommand(ShowVignetteInfoCommandBehaviour);

            // The pricing option to switch to arrives from the view as the command parameter.
            SelectPricingCommand = new AsyncCommand<PricingType>(SelectPricingCommandBehavior);
            OpenIntercomArticleCommand = new AsyncCommand<UserInformationItemViewModel>(OpenIntercomArticleCommandBehavior);

            CommonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChanged, MvxReference.Strong);
            CommonService.Messenger.Subscribe<CountryChangedMessage>(OnCountryChanged, MvxReference.Strong);
            CommonService.Messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileUpdated, MvxReference.Strong);
            // The asset handler is wrapped in an async lambda because it awaits property
            // notifications and a price quote.
            CommonService.Messenger.Subscribe<AssetSelectedMessage>(async message => await OnAssetSelectedMessage(message), MvxReference.Strong);
            

            //to lock actions wile popup is opened
            CommonService.Messenger.Subscribe<UserErrorMessage>(message => _blockedUserAction = message.ClickAction, MvxReference.Strong);
            // Both card messages rebuild CreditCard from the service's current default card, or
            // set it to null when there is none. The CreditCard setter then recomputes the first
            // block, because a business card turns subscription pricing off.
            CommonService.Messenger.Subscribe<DefaultCardChangedMessage>(_ => CreditCard = creditCardService.DefaultCreditCard == null ? null : new CreditCardItemViewModel(creditCardService.DefaultCreditCard), MvxReference.Strong);
            CommonService.Messenger.Subscribe<CardListUpdatedMessage>(_ => CreditCard = creditCardService.DefaultCreditCard == null ? null : new CreditCardItemViewModel(creditCardService.DefaultCreditCard), MvxReference.Strong);

            CommonService.Messenger.Subscribe<ParkingZoneInfoMessage>(OnParkingZoneInfoMessageReceived, MvxReference.Strong);

            // Init and Bought both replace the whole subscription model, while Used only updates
            // the remaining trip count on the existing model.
            subscriptionsSignalRMessageHandler.SubscriptionInit += SubscriptionUpdated;
            subscriptionsSignalRMessageHandler.SubscriptionBought += SubscriptionUpdated;
            subscriptionsSignalRMessageHandler.SubscriptionUsed += SubscriptionUsed;

            // Listens for a new walking route on the map and turns it into the walk text; other
            // property changes and a null route are ignored.
            MapViewModel.Instance.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName != nameof(MapViewModel.OnFootNavigationRoute)) return;
                if (MapViewModel.Instance.OnFootNavigationRoute is not { } route) return;

                // Route duration and distance are cast to int before formatting, so their
                // fractional parts are dropped.
                var duration = (int)route.Duration;
                var distance = route.Distance;
                WalkDistanceText = duration.ToFormattedDurationString(false, (int)distance);
            };
        }

        public PricingType SelectedPricingType
        {
            get => _selectedPricingType;
            set
            {
                // Setting Package switches the footer to its wide button, and any other type
                // returns it to the regular one. Before Initialize the footer is null, so an early
                // set only stores the value.
                SetProperty(ref _selectedPricingType, value);
                PricingFooterViewModel?.SetWideButtonMode(value == PricingType.Package);
            }
        }

        public event EventHandler LanguageChanged;

        public bool HasRelocationPackage
        {
            get => _hasRelocationPackage;
            private set
            {
                SetProperty(ref _hasRelocationPackage, value);
            }
        }

        public bool IsParkingInfoVisible
        {
            get => _isParkingInfoVisible;
            private set
            {
                SetProperty(ref _isParkingInfoVisible, value);
            }
        }

        public string ParkingInfoMessage
        {
            get => _parkingInfoMessage;
            private set
            {
                SetProperty(ref _parkingInfoMessage, value);
            }
        }

        public string FirstBlockTitle
        {
            get => _firstBlockTitle;
            private set
            {
                SetProperty(ref _firstBlockTitle, value);
            }
        }

        public string FirstBlockDescription
        {
            get => _firstBlockDescription;
            private set
            {
                SetProperty(ref _firstBlockDescription, value);
            }
        }

        public string RelocationPackageTitle
        {
            get => _relocationPackageTitle;
            private set
            {
                SetProperty(ref _relocationPackageTitle, value);
            }
        }

        public string RelocationPackageSubtitle
        {
            get => _relocationPackageSubtitle;
            private set
            {
                SetProperty(ref _relocationPackageSubtitle, value);
            }
        }

        public string RelocationPackageDiscountPrice
        {
            get => _relocationPackageDiscountPrice;
            private set
            {
                SetProperty(ref _relocationPackageDiscountPrice, value);
            }
        }

        public string RelocationPackageRegularPrice
        {
            get => _relocationPackageRegularPrice;
            private set
            {
                SetProperty(ref _relocationPackageRegularPrice, value);
            }
        }

        public string WalkDistanceText
        {
            get => _walkDistanceText;
            private set
            {
                SetProperty(ref _walkDistanceText, value);
            }
        }

        public bool IsVignetteInfoVisible
        {
            get => _isVignetteInfoVisible;
            private set
            {
                SetProperty(ref _isVignetteInfoVisible, value);
            }
        }

        public string FuelIcon
        {
            get => _fuelIcon;
            private set
            {
                SetProperty(ref _fuelIcon, value);
            }
        }

        public string GearboxIcon
        {
            get => _gearboxIcon;
            private set
            {
                SetProperty(ref _gearboxIcon, value);
            }
        }

        public string GearboxLabel
        {
            get => _gearboxLabel;
            private set
            {
                SetProperty(ref _gearboxLabel, value);
            }
        }

        public string AssetName
        {
            get => _assetName;
            private set
            {
                SetProperty(ref _assetName, value);
            }
        }

        public string LicencePlate
        {
            get => _licencePlate;
            private set
            {
                SetProperty(ref _licencePlate, value);
            }
        }

        public string AssetAddress
        {
            get => _assetAddress;
            private set
            {
                SetProperty(ref _assetAddress, value);
            }
        }

        public string AssetImage
        {
            get => _assetImage;
            private set
            {
                SetProperty(ref _assetImage, value);
            }
        }

        public bool IsNewArrival
        {
            get => _isNewArrival;
            private set
            {
                SetProperty(ref _isNewArrival, value);
            }
        }

        public string DiscountsText
        {
            get => _discountsText;
            private set
            {
                SetProperty(ref _discountsText, value);
            }
        }

        public bool DiscountsAvailable
        {
            get => _discountsAvailable;
            private set
            {
                SetProperty(ref _discountsAvailable, value);
            }
        }

        public Color FuelDistanceLabelColor
        {
            // Falls back to a fixed colour when no asset colour has been set yet, so the binding
            // never receives null.
            get => _fuelDistanceLabelColor ?? Color.FromArgb("#888888");
            private set
            {
                SetProperty(ref _fuelDistanceLabelColor, value);
            }
        }

        public string FuelDistanceLabel
        {
            get => _fuelDistanceLabel;
            private set
            {
                SetProperty(ref _fuelDistanceLabel, value);
            }
        }

        /// <summary>
        /// True when the map had a trip destination at the moment an asset was selected; it chooses
        /// between the custom package screen and the regular package list.
        /// </summary>
        public bool IsPriceEstimationFlow { get; private set; }

        public bool IsPriceEstimationLoading { get; private set; }

        /// <summary>
        /// Whether the custom quote showed a saving over pay-as-you-go; when it is true, the footer
        /// goes wide and Package is preselected.
        /// </summary>
        public bool IsPriceEstimationPackageItemVisible { get; private set; }

        public PricingFooterViewModel PricingFooterViewModel { get; private set; }

        /// <summary>
        /// Static pass-through to the map singleton. This view model raises the change notification
        /// for it itself after each asset message.
        /// </summary>
        public static AssetItemViewModel SelectedAssetItem => MapViewModel.Instance.SelectedAssetItem;

        /// <summary>
        /// The setter raises no change notification for CreditCard itself. It only recomputes the
        /// first block, because GetIsSubscriptionAvailable excludes business cards;
        /// OnProfileUpdated raises the notification separately.
        /// </summary>
        public CreditCardItemViewModel CreditCard
        {
            get => _creditCard;
            set
            {
                _creditCard = value;
                FirstBlockTitle = GetFirstBlockTitle();
                FirstBlockDescription = GetFirstBlockDescription();
            }
        }
        public List<UserInformationItemViewModel> IntercomArticles { get; }
        public AsyncCommand<UserInformationItemViewModel> OpenIntercomArticleCommand { get; }

        public AsyncCommand ActionCommand { get; }
        public AsyncCommand GoToAddressCommand { get; }
        public AsyncCommand OpenHelpCommand { get; }
        public AsyncCommand ShowVignetteInfoCommand { get; }
        public AsyncCommand OpenDiscountsCommand { get; }
        public AsyncCommand<PricingType> SelectPricingCommand { get; }
        public IMvxCommand CloseCommand { get; }

        public bool IsLoadingArticles
        {
            get => _isLoadingArticles;
            private set
            {
                SetProperty(ref _isLoadingArticles, value);
            }
        }


        /// <summary>
        /// Creates the footer and points its ActionCommand at this drawer's ActionCommand, so the
        /// footer button runs ActionCommandBehavior. Setting SelectedPricingType after the footer
        /// exists lets the setter put the footer into regular mode.
        /// </summary>
        public override Task Initialize()
        {
            PricingFooterViewModel = ViewModelLoader.Load<PricingFooterViewModel>();
            PricingFooterViewModel.ActionCommand = ActionCommand;
            PricingFooterViewModel.SetButtonTitleRegular("AssetDrawerViewModel.AssetDrawerReserveButton".GetTranslated());
            PricingFooterViewModel.SetButtonTitleWide("AssetDrawerViewModel.ChoosePacakge".GetTranslated());
            SelectedPricingType = PricingType.Default;

            // Pre-load relevant stories
            _storyService.PreloadStoryPagesIfNotSeen(StoryType.CostAndFees);

            return base.Initialize();
        }

        /// <summary>
        /// Applies the chosen option and opens the screen that goes with it, then shows the cost
        /// story if the user has not seen it yet. An unknown enum value throws before the story
        /// step.
        /// </summary>
        private async Task SelectPricingCommandBehavior(PricingType pricingType)
        {
            SelectedPricingType = pricingType;

            switch (pricingType)
            {
                case PricingType.Package:
                    // When a quote is stored in the estimation flow, the custom package screen
                    // opens; otherwise (no destination, or a failed quote) the general package
                    // list is used.
                    if (IsPriceEstimationFlow && _customPricingPackage is not null)
                    {
                        await OpenCustomPricingPackage();
                    }
                    else
                    {
                        await OpenPricingPackages();
                    }
                    break;
                case PricingType.Relocation:
                    await OpenPackageDetails();
                    break;
                case PricingType.Default:
                    // Default means pay-as-you-go unless a subscription applies. Without a
                    // subscription the package details screen opens; with one the user goes to the
                    // active subscription screen.
                    if (!GetIsSubscriptionAvailable())
                    {
                        await OpenPackageDetails();
                        break;
                    }

                    // Guards the navigation parameters. When either is missing, it logs, shows a
                    // generic error and skips navigation, but the story step after the switch
                    // still runs.
                    if (SelectedAssetItem is null || _subscriptionModel is null)
                    {
                        Logger.Error("SelectedAssetItem.ServiceId or _subscriptionModel is null while trying to navigate to ActiveSubscriptionViewModel");
                        await CommonService.NotificationService.UnknownErrorAsync();
                        break;
                    }

                    await Navigation.Navigate<ActiveSubscriptionViewModel, ActiveSubscriptionViewModel.NavParameter>(new ActiveSubscriptionViewModel.NavParameter(SelectedAssetItem.ServiceId, _subscriptionModel));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(pricingType), pricingType, null);
            }

            await _storyService.ShowIfNotSeen(StoryCaller.AssetDrawer, StoryType.CostAndFees, true);
        }

        /// <summary>
        /// Opens the screen for the quoted custom package and needs both a selected asset and a
        /// network connection. The screen receives StartReservation as its callback, so a
        /// reservation made there goes through the same popover and event tracking.
        /// </summary>
        private async Task OpenCustomPricingPackage()
        {
            if (SelectedAssetItem is null)
            {
                return;
            }
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
                return;
            }

            // Passes the stored quote so the screen shows the same package the drawer priced.
            PricingPackagesCustomViewModel.NavParameter navParameter = new(SelectedAssetItem.Id,
                    SelectedAssetItem.ServiceId,
                    PricingPackageViewCaller.AssetDrawerViewModel,
                    startReservationParams => StartReservation(startReservationParams),
                    _customPricingPackage);
            await Navigation.Navigate<PricingPackagesCustomViewModel, PricingPackagesCustomViewModel.NavParameter>(navParameter);
        }

        private async Task OpenIntercomArticleCommandBehavior(UserInformationItemViewModel userInformationItemViewModel)
        {
            // Articles without an app story id (null or 0) open in the support provider by
            // ArticleId, and are skipped when that id is empty. The others play the in-app story
            // while the item shows its loading state.
            if (userInformationItemViewModel.AppStoryId is null or 0)
            {
                if (!string.IsNullOrEmpty(userInformationItemViewModel.ArticleId))
                {
                    _customerSupportProvider.OpenArticle(userInformationItemViewModel.ArticleId);
                }
            }
            else
            {
                userInformationItemViewModel.IsLoading = true;
                await _storyService.Show(StoryCaller.AssetDrawerHelp, userInformationItemViewModel.AppStoryId);
                userInformationItemViewModel.IsLoading = false;
            }

            // Keeps the command running half a second longer on every path, including the skipped
            // one.
            await Task.Delay(500);
        }

        /// <summary>
        /// Footer button handler. Package opens the package screens. Relocation and Default both
        /// reserve directly: each first checks for a package id and, when the asset has a franchise
        /// price above zero, asks whether to take the franchise. Nothing happens when no asset is
        /// selected.
        /// </summary>
        private async Task ActionCommandBehavior()
        {
            if (SelectedAssetItem is not null)
            {
                if (SelectedPricingType == PricingType.Package)
                {
                    if (IsPriceEstimationFlow && _customPricingPackage is not null)
                    {
                        await OpenCustomPricingPackage();
                    }
                    else
                    {
                        await OpenPricingPackages();
                    }
                }
                else if (SelectedPricingType == PricingType.Relocation)
                {
                    // A relocation reservation needs the matched relocation package's own package
                    // id; without it the user gets a generic error and no reservation is made.
                    if (_relocationPackage?.PricingPackage?.PackageId is null)
                    {
                        Logger.Error($"RelocationPackage.PricingPackage.PackageId is null for relocation id: {SelectedAssetItem.RelocationId} when relocation package was selected");
                        await CommonService.NotificationService.UnknownErrorAsync();
                    }
                    else
                    {
                        // The default-constructed result is used when no franchise popover is
                        // shown, and its IsFranchiseSelected is passed on as it is.
                        FranchisePopoverResult franchiseResult = new();

                        // A null FranchisePrice compares as false here, so assets without a price
                        // skip the popover.
                        if (SelectedAssetItem.FranchisePrice > 0)
                        {
                            franchiseResult = await _popoverService.ShowFranchisePopover(SelectedAssetItem.FranchisePrice.Value,
                                _countryManager.CurrentCountryConfig.CurrencySymbol);

                            // Cancelling the popover abandons the reservation without any message.
                            if (franchiseResult.IsCanceled)
                            {
                                return;
                            }
                        }

                        // Inside this branch SelectedPricingType is Relocation, so the relocation
                        // package's id is the one sent.
                        await StartReservation(new StartReservationParams
                        {
                            AssetId = SelectedAssetItem.Id,
                            PackageId = SelectedPricingType == PricingType.Relocation
                                ? _relocationPackage.PricingPackage.PackageId
                                : SelectedAssetItem.PackageId,
                            IsSubscription = GetIsSubscriptionAvailable(),
                            SubscriptionModel = _subscriptionModel,
                            StartingPrice = $"{SelectedAssetItem.MinimalTripPrice} {_countryManager.CurrentCountryConfig.CurrencySymbol}",
                            IsFranchiseSelected = franchiseResult.IsFranchiseSelected
                        });
                    }
                }
                else
                {
                    // Pay-as-you-go and subscription reservations use the asset's own package id;
                    // a null id is logged with the asset id and shown as a generic error.
                    if (SelectedAssetItem.PackageId is null)
                    {
                        Logger.Error($"PackageId is null for asset id: {SelectedAssetItem.Id}");
                        await CommonService.NotificationService.UnknownErrorAsync();
                    }
                    else
                    {
                        FranchisePopoverResult franchiseResult = new();

                        if (SelectedAssetItem.FranchisePrice > 0)
                        {
                            franchiseResult = await _popoverService.ShowFranchisePopover(SelectedAssetItem.FranchisePrice.Value,
                                _countryManager.CurrentCountryConfig.CurrencySymbol);

                            if (franchiseResult.IsCanceled)
                            {
                                return;
                            }
                        }

                        await StartReservation(new StartReservationParams
                        {
                            AssetId = SelectedAssetItem.Id,
                            PackageId = SelectedAssetItem.PackageId,
                            IsSubscription = GetIsSubscriptionAvailable(),
                            SubscriptionModel = _subscriptionModel,
                            StartingPrice = $"{SelectedAssetItem.MinimalTripPrice} {_countryManager.CurrentCountryConfig.CurrencySymbol}",
                            IsFranchiseSelected = franchiseResult.IsFranchiseSelected
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Shows the reservation popover for the given parameters and returns whether a reservation
        /// was started. It returns false when there is no network, and also on any exception, which
        /// is logged and reported as a generic error. The package screens call it through the
        /// callbacks handed to them.
        /// </summary>
        private async Task<bool> StartReservation(StartReservationParams startReservationParams)
        {
            try
            {
                // Estimation values are captured from the stored quote before the popover is
                // awaited; with no quote they are all zero.
                var isPriceEstimationFlow = MapViewModel.Instance.TripDestination is not null;
                var priceEstimationPackageKm = _customPricingPackage?.IncludedKm ?? 0;
                var priceEstimationPackageMin = _customPricingPackage?.IncludedMinutes ?? 0;
                var priceEstimationPackagePrice = _customPricingPackage?.PackagePrice ?? 0.0;
                var priceEstimationPackageSavings = _customPricingPackage?.SavingOverPayAsYouGo ?? 0.0;

                if (!NetworkService.IsNetworkAvailable)
                {
                    await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
                    return false;
                }

                var result = ViewModelLoader.Load<StartReservationPopoverViewModel>();
                result.SetReservationData(startReservationParams);
                // Passes the stored user-error click action to the popover when one has been
                // received.
                if (_blockedUserAction != null)
                {
                    result.SetBlockedUserInfoAction(_blockedUserAction);
                }

                var reservationStarted = await _popoverService.ShowFloatingStatefulPopover(result);

                // Events are tracked only for a started reservation made while a destination is
                // set. Parameters carrying custom package data count as a package reservation.
                // Otherwise pay-as-you-go is reported with price plus savings, so a 20.00 package
                // saving 5.00 reports 25.00.
                if (reservationStarted && isPriceEstimationFlow)
                {
                    if (startReservationParams.CustomPackageParametersDto is not null)
                    {
                        EventTracker.PriceEstimationPackageReserved(priceEstimationPackageKm, priceEstimationPackageMin, priceEstimationPackagePrice);
                    }
                    else
                    {
                        EventTracker.PriceEstimationPayAsYouGoReserved(priceEstimationPackageKm, priceEstimationPackageMin, priceEstimationPackagePrice + priceEstimationPackageSavings);
                    }
                }

                return reservationStarted;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
                return false;
            }
        }

        /// <summary>
        /// Opens an external map app at the asset's coordinates, labelled with its address; it does
        /// nothing when no asset is selected.
        /// </summary>
        private async Task GoToAddressCommandBehaviour()
        {
            if (SelectedAssetItem is null)
            {
                return;
            }

            await AppOpener.OpenMapApp(SelectedAssetItem.Latitude, SelectedAssetItem.Longitude, SelectedAssetItem.Address);
        }

        /// <summary>
        /// Users logged in with a passcode get the support provider's home; everyone else gets the
        /// country's FAQ page in the external browser. The help-opened event is tracked in finally,
        /// so it is recorded even when opening fails.
        /// </summary>
        private async Task OpenHelpCommandBehaviour()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
            }

            try
            {
                if (CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode)
                {
                    _customerSupportProvider.OpenHome();
                }
                else
                {
                    // Only the exact en-US UI culture picks the English FAQ link; every other
                    // culture, including other English ones such as en-GB, uses the default
                    // support address.
                    var url = CultureInfo.CurrentUICulture.Name == "en-US"
                        ? _countryManager.CurrentCountryConfig.SupportFaqEnUrl
                        : _countryManager.CurrentCountryConfig.SupportFaqAddress;

                    await Browser.OpenAsync(url, BrowserLaunchMode.External);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
            finally
            {
                EventTracker.HelpFaqOpened();
            }
        }

        /// <summary>
        /// The title and description keys end with the current country, so each country can have
        /// its own vignette text. Only a true popover result opens the vignette URL, and browser
        /// failures are logged without telling the user.
        /// </summary>
        private async Task ShowVignetteInfoCommandBehaviour()
        {
            if (await _popoverService.ShowInfoPopover(
                $"VignetteInfoPopover.VignetteTitle{_countryManager.CurrentCountry}".GetTranslated(),
                $"VignetteInfoPopover.VignetteDescription{_countryManager.CurrentCountry}".GetTranslated(),
                "VignetteInfoPopover.ButtonTitle".GetTranslated())
            )
            {
                var vignetteUrl = AppSettingsViewModel.Instance.VignetteUrl;
                if (!string.IsNullOrEmpty(vignetteUrl))
                {
                    try
                    {
                        await Browser.OpenAsync(vignetteUrl);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the general package list for the selected asset, passing its relocation id and
        /// StartReservation as the reservation callback.
        /// </summary>
        private async Task OpenPricingPackages()
        {
            if (SelectedAssetItem is null)
            {
                return;
            }
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
                return;
            }

            PricingPackageViewModel.NavParameter navParameter = new(SelectedAssetItem.Id,
                SelectedAssetItem.ServiceId,
                SelectedAssetItem.RelocationId,
                PricingPackageViewCaller.AssetDrawerViewModel,
                startReservationParams => StartReservation(startReservationParams));
            await Navigation.Navigate<PricingPackageViewModel, PricingPackageViewModel.NavParameter>(navParameter);
        }

        /// <summary>
        /// Opens details for one package. That is the relocation package when Relocation is
        /// selected and a package was matched; otherwise it is the asset's own package, or -1 when
        /// the asset has none. The caller value tells the details screen which of the two it came
        /// from, and errors are logged and shown as a generic error.
        /// </summary>
        private async Task OpenPackageDetails()
        {
            try
            {
                if (!NetworkService.IsNetworkAvailable)
                {
                    await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
                    return;
                }

                if (SelectedAssetItem is null)
                {
                    return;
                }

                await Navigation.Navigate<PricingPackageDetailsViewModel, PricingPackageDetailsViewModel.NavParameter>(
                    new PricingPackageDetailsViewModel.NavParameter(
                        SelectedAssetItem.Id,
                        SelectedAssetItem.ServiceId,
                        SelectedPricingType == PricingType.Relocation && HasRelocationPackage ? _relocationPackage.Id : SelectedAssetItem.PackageId ?? -1,
                        SelectedPricingType == PricingType.Relocation && HasRelocationPackage
                            ? PricingPackageViewCaller.RelocationPackageViewModel
                            : PricingPackageViewCaller.PricingPackageViewModel,
                        startReservationParams => StartReservation(startReservationParams)));
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }

        /// <summary>
        /// Collects each discount the asset offers with its amount, turning missing amounts into 0,
        /// and passes them to the discounts screen. For example, an asset with only a parking
        /// discount of 10 sends one Parking entry of 10.
        /// </summary>
        private async Task OpenDiscountsCommandBehaviour()
        {
            if (SelectedAssetItem is null)
            {
                return;
            }

            var discounts = new Dictionary<AssetDiscountType, decimal>();

            if (SelectedAssetItem.IsIdleCarDiscountAvailable)
            {
                discounts.Add(AssetDiscountType.IdleCar, SelectedAssetItem.IdleCarDiscount.GetValueOrDefault());
            }

            if (SelectedAssetItem.IsParkingZoneDiscountAvailable)
            {
                discounts.Add(AssetDiscountType.Parking, SelectedAssetItem.ParkingZoneDiscount.GetValueOrDefault());
            }

            if (SelectedAssetItem.IsLowFuelDiscountAvailable)
            {
                discounts.Add(AssetDiscountType.Refueling, SelectedAssetItem.LowFuelDiscount.GetValueOrDefault());
            }

            await Navigation.Navigate<AssetDiscountsViewModel, AssetDiscountsViewModel.NavParameter>(new AssetDiscountsViewModel.NavParameter
            {
                DiscountTypes = discounts
            });
        }

        /// <summary>
        /// Main entry point of the drawer. A null parameter means deselection: the stored quote is
        /// dropped and the view is told SelectedAssetItem changed, while other display properties
        /// keep their values. Otherwise the flow depends on whether the map has a trip destination:
        /// pricing state is reset for that flow, display properties are filled, and in the
        /// estimation flow a custom quote is requested.
        /// </summary>
        private async Task OnAssetSelectedMessage(AssetSelectedMessage assetSelectedMessage)
        {
            if (assetSelectedMessage.Parameter is null)
            {
                _customPricingPackage = null;
                await RaisePropertyChanged(nameof(SelectedAssetItem));
                return;
            }

            IsPriceEstimationFlow = MapViewModel.Instance.TripDestination is not null;
            if (IsPriceEstimationFlow)
            {
                // The estimation flow starts on Default with no relocation package, and keeps the
                // footer button disabled until UpdatePriceEstimationPricing finishes.
                SelectedPricingType = PricingType.Default;
                _relocationPackage = null;
                PricingFooterViewModel?.SetButtonTitleWide("AssetDrawerViewModel.AssetDrawerReserveButton".GetTranslated());
                PricingFooterViewModel?.SetActionButtonEnabled(false);
                PricingFooterViewModel?.SetWideButtonMode(true);
            }
            else
            {
                PricingFooterViewModel?.SetButtonTitleWide("AssetDrawerViewModel.ChoosePacakge".GetTranslated());
                // Matches the asset's relocation id against the loaded relocation packages; no id,
                // or no match, leaves no relocation package.
                _relocationPackage = assetSelectedMessage.Parameter.RelocationId is null
                    ? null
                    : _assetService.RelocationPackages.FirstOrDefault(x => x.Id == assetSelectedMessage.Parameter.RelocationId);

                HasRelocationPackage = _relocationPackage is not null;

                if (HasRelocationPackage)
                {
                    RelocationPackageTitle = string.Format("AssetDrawerViewModel.RelocationTitle".GetTranslated(), _relocationPackage.StartZone?.City, _relocationPackage.FinishZone?.City);
                    RelocationPackageSubtitle = GetFormattedRelocationPackageSubtitle();
                    // Prices are shown with two decimals and the country's currency symbol; a
                    // missing price shows as 0.00.
                    RelocationPackageDiscountPrice = $"{(_relocationPackage.PricingPackage?.PurchasePrice).GetValueOrDefault():F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
                    RelocationPackageRegularPrice = $"{_relocationPackage.DefaultPackagePrice.GetValueOrDefault():F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
                }

                // Relocation is preselected only when a package was matched and some relocation
                // package has a checked service filter item with the same id; otherwise the type
                // is Default.
                SelectedPricingType = _relocationPackage is not null && _assetService.RelocationPackages.Any(x => MapViewModel.Instance.ServiceFilterItems.Any(y => y.Id == x.Id && y.IsChecked))
                                    ? PricingType.Relocation
                                    : PricingType.Default;
            }

            // Set asset drawer properties
            AssetImage = assetSelectedMessage.Parameter.ImageUri;
            AssetName = assetSelectedMessage.Parameter.FullName;
            IsNewArrival = assetSelectedMessage.Parameter.IsNewArrival;
            LicencePlate = assetSelectedMessage.Parameter.LicensePlate;
            AssetAddress = assetSelectedMessage.Parameter.Address;
            FuelIcon = assetSelectedMessage.Parameter.FuelIcon;
            // GetFuelDistanceLabel reads the map's selected asset, not the message parameter.
            FuelDistanceLabel = GetFuelDistanceLabel();
            FuelDistanceLabelColor = assetSelectedMessage.Parameter.TripDistanceTextColor;
            GearboxIcon = assetSelectedMessage.Parameter.Automatic ? "asset_automatic" : "asset_manual";
            GearboxLabel = assetSelectedMessage.Parameter.Automatic ? "AssetFilterViewModel.Automatic".GetTranslated() : "AssetFilterViewModel.Manual".GetTranslated();
            // DiscountsText is refreshed only while the bar is shown, so a hidden bar keeps the
            // previous text.
            DiscountsAvailable = assetSelectedMessage.Parameter.ShowDiscountBarInDrawer;
            if (DiscountsAvailable)
            {
                DiscountsText = GetDiscountText();
            }
            FirstBlockTitle = GetFirstBlockTitle();
            FirstBlockDescription = GetFirstBlockDescription();
            IsVignetteInfoVisible = GetIsVignetteInfoVisible();

            await RaisePropertyChanged(nameof(SelectedAssetItem));

            // Articles are fetched only while the list is empty, so after the first asset they are
            // reused until a language change clears them. The call is not awaited, so the drawer
            // carries on while the articles load.
            if (IntercomArticles.Count == 0)
            {
                LoadArticles();
            }


            // PriceEstimated is tracked after the quote request finishes, whether or not the
            // request succeeded.
            if (IsPriceEstimationFlow)
            {
                await UpdatePriceEstimationPricing(assetSelectedMessage.Parameter.ServiceId);

                EventTracker.PriceEstimated();
            }
        }

        /// <summary>
        /// Requests a custom package quote matching the car route. It checks every 500 ms until the
        /// map has a car route, then rounds the duration up to whole minutes and truncates the
        /// distance to whole kilometres.
        /// </summary>
        private async Task UpdatePriceEstimationPricing(int serviceId)
        {
            IsPriceEstimationLoading = true;
            await RaisePropertyChanged(nameof(IsPriceEstimationLoading));

            while (MapViewModel.Instance.NavigationRouteByCar is null)
            {
                await Task.Delay(500);
            }

            // For example, a 754-second route is 12.57 minutes and is sent as 13.
            var duration = TimeSpan.FromSeconds((int)MapViewModel.Instance.NavigationRouteByCar.Duration);
            var durationMinutes = (int)Math.Ceiling(duration.TotalMinutes);

            // Truncated, so 4999 becomes 4 and anything under 1000 becomes 0; a 0 is sent as 1 km
            // and shown as "<1".
            var distanceKm = (int)(MapViewModel.Instance.NavigationRouteByCar.Distance / 1000.0);

            var response = await _assetService.GetPriceOfCustomPackage(serviceId, distanceKm == 0 ? 1 : distanceKm, durationMinutes);
            if (response.Success && response.Result is not null)
            {
                _customPricingPackage = response.Result;

                // The package line is offered only when the quote shows a non-zero saving over
                // pay-as-you-go.
                IsPriceEstimationPackageItemVisible = response.Result.SavingOverPayAsYouGo.GetValueOrDefault() != 0;
                PriceEstimationDurationFormatted = TimeSpan.FromMinutes(response.Result.IncludedMinutes.GetValueOrDefault()).MakeShortReadableFormat();
                PriceEstimationDistanceFormatted = string.Format("PricingPackageViewModel.DistanceFormattingKm".GetTranslated(), distanceKm == 0 ? "<1" : response.Result.IncludedKm.GetValueOrDefault());
                PriceEstimationPackagePriceFormatted = $"{response.Result.PackagePrice.GetValueOrDefault():F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
                // The pay-as-you-go estimate is rebuilt as package price plus saving, so 18.50 +
                // 3.20 is shown as ~ 21.70.
                PriceEstimationPayAsYouGoPriceFormatted = $"~ {response.Result.PackagePrice.GetValueOrDefault() + response.Result.SavingOverPayAsYouGo.GetValueOrDefault():F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";

                if (IsPriceEstimationPackageItemVisible)
                {
                    EventTracker.PriceEstimationDiscountThresholdReached(response.Result.IncludedKm.GetValueOrDefault(), response.Result.IncludedMinutes.GetValueOrDefault(), response.Result.PackagePrice.GetValueOrDefault());
                }
            }
            // These steps also run after a failed quote, so the footer button is re-enabled either
            // way; Package is preselected only when a saving was found.
            IsPriceEstimationLoading = false;

            PricingFooterViewModel?.SetActionButtonEnabled(true);
            await RaisePropertyChanged(nameof(IsPriceEstimationLoading));
            PricingFooterViewModel?.SetButtonTitleWide("AssetDrawerViewModel.ReviewPackage".GetTranslated());
            PricingFooterViewModel?.SetWideButtonMode(IsPriceEstimationPackageItemVisible);
            if (IsPriceEstimationPackageItemVisible)
            {
                SelectedPricingType = PricingType.Package;
            }
        }

        /// <summary>
        /// Clears and refetches the drawer's help articles, and a null result leaves the list
        /// empty. The second constructor argument marks the last item: with three articles, only
        /// the third gets true.
        /// </summary>
        private async Task LoadArticles()
        {
            IsLoadingArticles = true;

            IntercomArticles.Clear();
            var intercomArticles = await _userInformationService.GetHelpArticles(ArticlesLocation.AssetDrawer);

            if (intercomArticles is not null)
            {
                for (var i = 0; i < intercomArticles.Count; i++)
                {
                    IntercomArticles.Add(new UserInformationItemViewModel(intercomArticles[i], i == intercomArticles.Count - 1));
                }
            }

            await RaisePropertyChanged(nameof(IntercomArticles));

            IsLoadingArticles = false;
        }

        /// <summary>
        /// Builds the pay-as-you-go line from the per-minute and per-km prices, using "-" for a
        /// missing price and adding a base-fee term when the default base price is above zero. With
        /// no asset it returns placeholders followed by currency symbols.
        /// </summary>
        private string GetPAYGItemSubtitle()
        {
            var pricePerMinute = "-";
            var pricePerKm = "-";
            var currency = _countryManager.CurrentCountryConfig.CurrencySymbol;

            if (SelectedAssetItem is null)
            {
                return $"{pricePerMinute} {_countryManager.CurrentCountryConfig.CurrencySymbol} + {pricePerKm} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
            }

            if (SelectedAssetItem.PackageTimePrice is not null)
            {
                pricePerMinute = string.Format("AssetDrawerViewModel.PricePerMinute".GetTranslated(), SelectedAssetItem.PackageTimePrice, currency);
            }

            if (SelectedAssetItem.PackageKmPrice is not null)
            {
                pricePerKm = string.Format("AssetDrawerViewModel.PricePerKm".GetTranslated(), SelectedAssetItem.PackageKmPrice, currency);
            }

            var packageBase = $"{pricePerMinute} + {pricePerKm}";
            if (SelectedAssetItem.DefaultPackageBasePrice > 0)
            {
                packageBase += $" + {string.Format("AssetDrawerViewModel.OopsyFee".GetTranslated(), SelectedAssetItem.DefaultPackageBasePrice, currency)}";
            }

            return packageBase;
        }

        /// <summary>
        /// Picks the discount bar text: a general text when two or more discounts apply, otherwise
        /// the text for the single discount present, checked in idle, parking, low-fuel order; it
        /// is empty when none apply. For example, idle plus low fuel counts 2 and gives the general
        /// text.
        /// </summary>
        private string GetDiscountText()
        {
            if (SelectedAssetItem is null)
            {
                return string.Empty;
            }

            var discountCount = (SelectedAssetItem.IsIdleCarDiscountAvailable ? 1 : 0) +
                                (SelectedAssetItem.IsLowFuelDiscountAvailable ? 1 : 0) +
                                (SelectedAssetItem.IsParkingZoneDiscountAvailable ? 1 : 0);

            if (discountCount > 1)
            {
                return "AssetDrawerViewModel.DiscountsAvailable".GetTranslated();
            }

            if (SelectedAssetItem.IsIdleCarDiscountAvailable)
            {
                return "AssetDrawerViewModel.IdleCarDiscountAvailable".GetTranslated();
            }

            if (SelectedAssetItem.IsParkingZoneDiscountAvailable)
            {
                return "AssetDrawerViewModel.ParkingZoneDiscountAvailable".GetTranslated();
            }

            if (SelectedAssetItem.IsLowFuelDiscountAvailable)
            {
                return "AssetDrawerViewModel.IsLowFuelDiscountAvailable".GetTranslated();
            }

            return string.Empty;
        }

        /// <summary>
        /// Reservation messages are ignored here. A message with no info hides the banner but keeps
        /// the previous text; any other message replaces the text and shows the banner.
        /// </summary>
        private void OnParkingZoneInfoMessageReceived(ParkingZoneInfoMessage message)
        {
            if (message.IsReservation)
            {
                return;
            }

            if (message.HasNoInfo)
            {
                IsParkingInfoVisible = false;
            }
            else
            {
                ParkingInfoMessage = message.TranslatedMessage;
                IsParkingInfoVisible = true;
            }
        }

        /// <summary>
        /// Clearing the map's selection also makes SelectedAssetItem null, because it reads from
        /// the same place.
        /// </summary>
        private void CloseCommandBehavior()
        {
            MapViewModel.Instance.SelectedAssetItem = null;
        }

        /// <summary>
        /// Only adjusts the remaining trip count of an existing subscription; a use event that
        /// arrives before any subscription is ignored.
        /// </summary>
        private void SubscriptionUsed(object sender, RemainingTripsModel e)
        {
            if (e is null || _subscriptionModel is null)
            {
                return;
            }

            _subscriptionModel.RemainingTrips = e.RemainingTrips;
            FirstBlockTitle = GetFirstBlockTitle();
            FirstBlockDescription = GetFirstBlockDescription();
        }

        /// <summary>
        /// Replaces the whole subscription model, which may be null, and recomputes the first block
        /// because subscription availability depends on it.
        /// </summary>
        private void SubscriptionUpdated(object sender, SubscriptionsEventArgs e)
        {
            _subscriptionModel = e.Model;
            FirstBlockTitle = GetFirstBlockTitle();
            FirstBlockDescription = GetFirstBlockDescription();
        }

        /// <summary>
        /// The first block uses translations and the country's currency symbol, so it is rebuilt
        /// for the new country.
        /// </summary>
        private void OnCountryChanged(CountryChangedMessage obj)
        {
            FirstBlockTitle = GetFirstBlockTitle();
            FirstBlockDescription = GetFirstBlockDescription();
        }
        /// <summary>
        /// Clearing the articles makes the next asset selection reload them, since
        /// OnAssetSelectedMessage only loads into an empty list.
        /// </summary>
        private void OnLanguageChanged(LanguageChangedMessage obj)
        {
            LanguageChanged?.Invoke(this, EventArgs.Empty);
            IntercomArticles.Clear();
            FirstBlockTitle = GetFirstBlockTitle();
            FirstBlockDescription = GetFirstBlockDescription();
        }

        /// <summary>
        /// Only raises a change notification for CreditCard; the first block is not recomputed
        /// here.
        /// </summary>
        private void OnProfileUpdated(ProfileDataUpdatedMessage obj)
        {
            RaisePropertyChanged(nameof(CreditCard));
        }


        private string GetFirstBlockTitle()
        {
            if (!GetIsSubscriptionAvailable())
            {
                return "AssetDrawerViewModel.PAYGItemTitle".GetTranslated();
            }

            return "AssetDrawerViewModel.SubscriptionTitle".GetTranslated();
        }

        /// <summary>
        /// With a subscription, the text shows the remaining and initial trips, for example 3 of
        /// 10; otherwise it shows the pay-as-you-go prices.
        /// </summary>
        private string GetFirstBlockDescription()
        {
            if (!GetIsSubscriptionAvailable())
            {
                return GetPAYGItemSubtitle();
            }

            return string.Format("AssetDrawerViewModel.SubscriptionDescription".GetTranslated(), _subscriptionModel?.RemainingTrips ?? 0, _subscriptionModel?.InitialTrips ?? 0);
        }

        /// <summary>
        /// A subscription applies only when all of these hold: an asset is selected, no trip
        /// destination is set, the subscription has trips left, the default card is not a business
        /// card (a null card passes), and the subscription's categories include the category of the
        /// asset's service. Any destination therefore forces pay-as-you-go or package pricing.
        /// </summary>
        private bool GetIsSubscriptionAvailable()
        {
            return SelectedAssetItem is not null
                   && MapViewModel.Instance.TripDestination is null
                   && _subscriptionModel is not null
                   && _subscriptionModel.RemainingTrips > 0
                   && CreditCard?.IsBusiness != true
                   && _subscriptionModel.AvailableCategories.Any(x =>
                       x == _assetService.Services.GetValueOrDefault(SelectedAssetItem.ServiceId).ServiceCategory);
        }

        /// <summary>
        /// Shows the relocation package's included minutes as readable time, along with its
        /// included km; missing values count as 0.
        /// </summary>
        private string GetFormattedRelocationPackageSubtitle()
        {
            var time = TimeSpan.FromMinutes(_relocationPackage?.PricingPackage?.IncludedMinutes.GetValueOrDefault() ?? 0).MakeShortReadableFormat();

            return string.Format("AssetDrawerViewModel.RelocationPackageSubtitle".GetTranslated(), time, (_relocationPackage?.PricingPackage?.IncludedKm).GetValueOrDefault());
        }

        /// <summary>
        /// The distance left is cast to int, so 123.9 shows as 123; with no asset the label is "-".
        /// </summary>
        private static string GetFuelDistanceLabel()
        {
            return SelectedAssetItem is null
                ? "-"
                : string.Format("AssetDrawerFuelDistance".GetTranslated(), (int)SelectedAssetItem.DistanceLeft);
        }
        /// <summary>
        /// The vignette hint needs a configured vignette URL and an asset whose service type is
        /// Combustion.
        /// </summary>
        private static bool GetIsVignetteInfoVisible()
        {
            return !string.IsNullOrEmpty(AppSettingsViewModel.Instance.VignetteUrl)
                                && SelectedAssetItem?.ServiceType == ServiceType.Combustion;
        }
    }
}
