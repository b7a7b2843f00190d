/*
 * Backs the profile tab. It exposes the signed-in user's name, company tag, photo, app version and
 * unread-news bell, and builds the list of menu actions the view binds to. The constructor creates
 * the commands and hooks tab changes on MainViewModel. Initialize subscribes to messenger
 * messages, and each handler either raises property changes or calls LoadActions to rebuild
 * Actions. LoadActions decides which entries appear from company status, app settings and profile
 * data, and it does nothing while settings are not yet applied. A temporary subscription drives
 * the switch-user popover flow.
 */
using MelriFen.Api.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MelriFen.Core.ViewModels.Profile;
using MelriFen.Core.Services.Internal;
using MelriFen.Api.Models;
using System.Collections.ObjectModel;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Messages;
using MelriFen.Core.Utils;
using System.Linq;
using MvvmCross;
using MelriFen.Core.ViewModels.Misc;
using System.Diagnostics.CodeAnalysis;
using MelriFen.Core.ViewModels.Profile.Subscriptions;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.ViewModels.Reservation;
using MelriFen.Core.Enum;
using System;
using MvvmCross.Plugin.Messenger;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Core.Services.Internal.Notification;
using System.Globalization;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Core.ViewModels.MainTabs
{
    public class ProfileViewModel : BaseViewModel
    {
        private readonly IAppVersionProvider _appVersionProvider;
        private readonly IUserProfileService _userProfileService;
        private readonly ICountryManager _countryManager;
        private readonly INewsService _newsService;
        private readonly IUserService _userService;
        /// <summary>
        /// Backing field for Actions. LoadActions replaces it with a new collection on every
        /// rebuild instead of changing the existing one.
        /// </summary>
        private ObservableCollection<ProfileAction> _actions;
        /// <summary>
        /// Set from the latest ProfileDataUpdatedMessage and read by the DriveForFree command. It
        /// starts false, so until profile data arrives the command shows the no-referral message.
        /// </summary>
        private bool _hasReferralData;
        /// <summary>
        /// Becomes true the first time the Profile tab is selected while authorized. It stops later
        /// selections from rebuilding actions and gates rebuilds on country changes.
        /// </summary>
        private bool _tabWasOpened;
        /// <summary>
        /// One-shot subscription for SwitchUserActionMessage. It is replaced each time the switch
        /// popover opens and disposed once the first message has been handled.
        /// </summary>
        private MvxSubscriptionToken _switchUserToken;
        /// <summary>
        /// Keeps the tokens from Initialize; MvvmCross messenger subscriptions stay active only
        /// while their tokens are referenced.
        /// </summary>
        private readonly List<MvxSubscriptionToken> _subscriptionTokens = new List<MvxSubscriptionToken>();

        public ProfileViewModel(IAppVersionProvider appVersionProvider, 
                                IUserProfileService userProfileService, 
                                ICountryManager countryManager,
                                INewsService newsService,
                                IUserService userService
                               )
        {
            _appVersionProvider = appVersionProvider;
            _userProfileService = userProfileService;
            _countryManager = countryManager;
            _newsService = newsService;
            _userService = userService;

            // The tab hook is attached only if the main view model already exists. Otherwise this
            // instance never sees tab changes.
            if (MainViewModel.Instance != null)
            {
                MainViewModel.Instance.TabChanged += TabChangedBehaviour;
            }

            // These command instances are reused inside the ProfileAction entries that LoadActions
            // builds, so they must exist before the first LoadActions call in Initialize.
            GoToMyProfileCommand = new MvxAsyncCommand(GoToMyProfileCommandBehaviour);
            UserSwitchCommand = new MvxAsyncCommand(UserSwitchCommandBehaviour);
            ExecuteActionCommand = new MvxCommand<ProfileAction>(ExecuteActionCommandBehaviour);
            GoToReservationsHistoryCommand = new MvxAsyncCommand(GoToReservationsHistoryCommandBehaviour);
            GoToDriveForFreeCommand = new MvxAsyncCommand(GoToDriveForFreeCommandBehaviour);
            GoToCarpoolingCommand = new MvxAsyncCommand(GoToCarpoolingCommandBehaviour);
            GoToGiftsCommand = new MvxAsyncCommand(GoToGiftsCommandBehaviour);
            GoToNewsListCommand = new MvxAsyncCommand(GoToNewsListBehaviour);
            GoToAboutUsCommand = new MvxAsyncCommand(GoToAboutUsBehaviour);
            OpenHelpCommand = new MvxAsyncCommand(OpenHelpCommandBehaviour);
            GoToDiscountsCommand = new MvxAsyncCommand(GoToDiscountsCommandBehaviour);
        }

        public static bool IsAndroidFragmentAttached { get; set; }

        public IMvxCommand<ProfileAction> ExecuteActionCommand { get; private set; }

        public IMvxAsyncCommand UserSwitchCommand { get; private set; }

        public IMvxAsyncCommand GoToReservationsHistoryCommand { get; private set; }

        public IMvxAsyncCommand GoToMyProfileCommand { get; private set; }

        public IMvxAsyncCommand GoToDriveForFreeCommand { get; private set; }

        public IMvxAsyncCommand GoToCarpoolingCommand { get; private set; }

        public IMvxAsyncCommand GoToGiftsCommand { get; }

        public IMvxAsyncCommand GoToNewsListCommand { get; }

        public IMvxAsyncCommand GoToAboutUsCommand { get; }

        public IMvxAsyncCommand OpenHelpCommand { get; }

        public IMvxAsyncCommand GoToDiscountsCommand { get; }

        public ObservableCollection<ProfileAction> Actions
        {
            get => _actions;
            set
            {
                _actions = value;
                RaisePropertyChanged(() => Actions);
            }
        }

        public override bool IsRoot => true;

        /// <summary>
        /// A missing profile or name becomes an empty string before title-casing, so the result is
        /// "" rather than an exception.
        /// </summary>
        public string ProfileNameText => (_userProfileService.ProfileData?.Name ?? "").ToTitleCase();

        /// <summary>
        /// With no profile data or no company name, the text is just "@".
        /// </summary>
        public string ProfileTypeText => $"@{_userProfileService.ProfileData?.CompanyName}";

        public bool IsCompany => _userProfileService.ProfileData?.IsCompany ?? false;

        public string VersionNumber => _appVersionProvider.AppVersion;

        /// <summary>
        /// The translated format string receives the version as argument 0.
        /// </summary>
        public string VersionNumberFormatted => string.Format(LanguageExtensions.GetTranslated("ProfileViewModel.Version"), VersionNumber);

        public bool IsUnreadBellVisible => _newsService.UnreadNewsCount > 0;

        /// <summary>
        /// Falls back to the image name "user" when no photo path is returned for the current
        /// username.
        /// </summary>
        public string ProfileImage => PhotoHelper.GetProfilePhotoPath(CommonService.AuthorizeService?.CurrentUser?.Username) ?? "user";

        /// <summary>
        /// Company accounts never see the loyalty program, whatever the app setting says.
        /// </summary>
        public bool ShowLoyaltyProgram => AppSettingsViewModel.Instance.ShowLoyaltyProgram && !IsCompany;

        /// <summary>
        /// Set only after a profile update whose message carries data and whose account lookup
        /// returns a result. Otherwise it stays false and UserSwitchCommand does nothing.
        /// </summary>
        public bool CanOpenSwitch { get; private set; }

        public LoyaltySummaryViewModel LoyaltySummaryVm { get; private set; }

        public override async Task Initialize()
        {
            await base.Initialize();

            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged));
            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<AppSettingsUpdatedMessage>(OnAppSettingsChanged));
            // Only profile data updates are delivered on a thread-pool thread. The handler is
            // async and awaits its own property changes and account lookup.
            _subscriptionTokens.Add(CommonService.Messenger.SubscribeOnThreadPoolThread<ProfileDataUpdatedMessage>(async (msg) => await OnProfileDataChanged(msg)));
            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<UnreadNewsCountUpdatedMessage>(OnNewsCountUpdatedMessage));
            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<DiscountAddedMessage>(OnDiscountAdded));
            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<TripCompletedMessage>(OnTripCompleted));
            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<ProfilePhotoUpdatedMessage>(OnProfilePhotoUpdatedMessage));
            _subscriptionTokens.Add(CommonService.Messenger.Subscribe<CountryChangedMessage>(OnCountryChangedMessage));
            // LoadActions returns early while app settings are unapplied. The later
            // AppSettingsUpdatedMessage then performs the first real build.
            LoadActions();
            RaisePropertyChanged(() => ProfileImage);
            // Loaded last, so a profile update handled before this point skips UpdateData through
            // the null-conditional call.
            LoyaltySummaryVm = ViewModelLoader.Load<LoyaltySummaryViewModel>();
        }

        private async void TabChangedBehaviour(object sender, TabChangedEventArgs e)
        {
            // A logged-out user who selects Profile is sent to the welcome screen, and the tab is
            // then switched back to Map.
            if (e.SelectedTab == MainViewTab.Profile && CommonService.AuthorizeService.Status == AuthStatus.LoggedOut)
            {
                await Navigation.Navigate<Misc.Welcome.WelcomeViewModel>();

                // this delay is to avoid: "Presentation states adjustment can't be done due to another adjustment in progress."
                await Task.Delay(1000);

                // Switching to Map only after the one-second delay keeps the tab change from
                // overlapping the welcome screen's presentation.
                MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
            }
            else if (e.SelectedTab == MainViewTab.Profile && IsUserAuthorized())
            {
                // Only the first authorized selection rebuilds the actions. After that, refreshes
                // come from messenger messages.
                if (!_tabWasOpened)
                {
                    LoadActions();
                }

                _tabWasOpened = true;
            }
        }

        /// <summary>
        /// LoggedIn and LoggedInWithPasscode both count as authorized. Every other status does not.
        /// </summary>
        private bool IsUserAuthorized()
        {
            return CommonService.AuthorizeService.Status == AuthStatus.LoggedIn ||
                   CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode;
        }

        private void OnCountryChangedMessage(CountryChangedMessage obj)
        {
            // Ignored until the tab has been opened once while authorized, because the first
            // opening builds the list anyway.
            if (IsUserAuthorized() && _tabWasOpened)
            {
                LoadActions();
            }
        }

        private void OnProfilePhotoUpdatedMessage(ProfilePhotoUpdatedMessage obj)
        {
            RaisePropertyChanged(() => ProfileImage);
        }

        private void OnTripCompleted(TripCompletedMessage obj)
        {
            // Rebuilds unconditionally, with no check on auth status or whether the tab was
            // opened.
            LoadActions();
        }

        private void OnDiscountAdded(DiscountAddedMessage obj)
        {
            LoadActions();
        }

        private void OnNewsCountUpdatedMessage(UnreadNewsCountUpdatedMessage obj)
        {
            RaisePropertyChanged(() => IsUnreadBellVisible);
        }

        [SuppressMessage("SonarLint", "S1944", Justification = "Failing after all exeptions")]
        private async Task OnProfileDataChanged(ProfileDataUpdatedMessage obj)
        {
            // For example, a non-empty referral code with size 5 gives true, the same code with
            // size 0 gives false, and a null parameter gives false because the code test already
            // fails.
            _hasReferralData = !string.IsNullOrEmpty(obj.Parameter?.ReferralCode) && obj.Parameter?.ReferralValueSize != 0;
            // Each property change is awaited in turn. The actions are rebuilt afterwards because
            // IsCompany and carpool blocking decide which entries exist.
            await RaisePropertyChanged(() => ProfileNameText);
            await RaisePropertyChanged(() => ProfileTypeText);
            await RaisePropertyChanged(() => ProfileImage);
            await RaisePropertyChanged(() => VersionNumberFormatted);
            await RaisePropertyChanged(() => IsCompany);
            await RaisePropertyChanged(() => ShowLoyaltyProgram);
            LoadActions();
            LoyaltySummaryVm?.UpdateData();
            // This check is only needed for login via biometrics (parameter is null in this case)
            if (obj.Parameter != null)
            {
                // Account info is fetched only when the message carries profile data.
                // CanOpenSwitch becomes true if any returned account has IsCompany equal to true,
                // and it is left as it was when Result is null.
                var accList = await _userService.GetAccountInfo();
                if (accList.Result != null)
                {
                    CanOpenSwitch = accList.Result.Any(x => x.IsCompany == true);
                    await RaisePropertyChanged(() => CanOpenSwitch);
                }
            }
        }

        private void ExecuteActionCommandBehaviour(ProfileAction action)
        {
            // A null action or a null command is ignored. A present command runs with a null
            // parameter.
            action?.Command?.Execute(null);
        }

        private async Task GoToMyProfileCommandBehaviour()
        {
            await Navigation.Navigate<Profile.MyProfile.MyProfileViewModel>();
        }

        private Task GoToGiftsCommandBehaviour()
        {
            // The menu event is tracked before the external browser opens. The returned browser
            // task is what the async command awaits.
            EventTracker.MenuGiftOpened();
            return Browser.OpenAsync(AppSettingsViewModel.Instance.GiftShopUrl, BrowserLaunchMode.External);
        }

        private async Task GoToDiscountsCommandBehaviour()
        {
            await Navigation.Navigate<Profile.Discounts.DiscountsViewModel>();
        }

        private async Task UserSwitchCommandBehaviour()
        {
            // With no company account the popover never opens and no subscription is made.
            if (!CanOpenSwitch) return;

            // Disposing the previous token first leaves at most one switch-user handler alive, so
            // repeated taps don't stack handlers.
            _switchUserToken?.Dispose();
            _switchUserToken = CommonService.Messenger.Subscribe<SwitchUserActionMessage>(
                async (msg) => await SwitchUserActionMessageBehavior(msg));

            await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
        }

        private async Task SwitchUserActionMessageBehavior(SwitchUserActionMessage message)
        {
            try
            {
                // Only a create result leads to the success notification and reopens the popover
                // after a 300 ms pause. Any other message just ends the subscription through
                // finally.
                if (!message.IsCreate) return;
                await Task.Delay(300);
                await CommonService.NotificationService.SuccessAsync(LanguageExtensions.GetTranslated("SwitchUserPopoverViewModel.SuccessTitle"), LanguageExtensions.GetTranslated("SwitchUserPopoverViewModel.SuccessDescription"));
                await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
            }
            finally
            {
                // Runs on every path, including an exception from the notification or popover. The
                // next UserSwitchCommand creates a fresh token.
                _switchUserToken.Dispose();
            }
        }

        private async Task GoToReservationsHistoryCommandBehaviour()
        {
            await Navigation.Navigate<Profile.TripHistory.TripHistoryViewModel>();

        }

        private async Task GoToDriveForFreeCommandBehaviour()
        {
            // Uses the flag from the most recent profile update. Without referral data an
            // informational message is shown instead of navigating.
            if (_hasReferralData)
            {
                await Navigation.Navigate<ReferralViewModel>();
            }
            else
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("ProfileViewModel.ProfileNoReferralCode"));
            }
        }

        private async Task GoToCarpoolingCommandBehaviour()
        {
            await Navigation.Navigate<Carpool.MyCarpoolListingViewModel>();
        }

        private async Task GoToNewsListBehaviour()
        {
            await Navigation.Navigate<Profile.News.NewsListViewModel>();
        }

        private async Task GoToAboutUsBehaviour()
        {
            EventTracker.MenuAboutOpened();
            await Navigation.Navigate<AboutUsViewModel>();
        }

        private async Task OpenHelpCommandBehaviour()
        {
            // The offline message is shown, and execution then continues into the try block.
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
            }

            try
            {
                // Resolved from the IoC container on every call. A registered user gets the
                // provider's home screen, and the method returns before the browser step.
                var customerSupportProvider = Mvx.IoCProvider.Resolve<ICustomerSupportProvider>();

                if (customerSupportProvider.IsUserRegistered)
                {
                    customerSupportProvider.OpenHome();
                    return;
                }

                // Only the exact UI culture "en-US" uses the English FAQ URL. Every other culture,
                // "en-GB" included, opens SupportFaqAddress in the external browser.
                await Browser.OpenAsync(CultureInfo.CurrentUICulture.Name == "en-US" ? _countryManager.CurrentCountryConfig.SupportFaqEnUrl : _countryManager.CurrentCountryConfig.SupportFaqAddress, BrowserLaunchMode.External);
            }
            catch (Exception exception)
            {
                // Any failure while resolving the provider, opening its home or launching the
                // browser is logged and reported as a generic error.
                Logger.Error(exception.Message);
                await CommonService.NotificationService.UnknownErrorAsync();

            }
            finally
            {
                // Tracked in finally, so the event is recorded on success, on the early return and
                // on error alike.
                EventTracker.HelpFaqOpened();
            }
        }

        private void LoadActions()
        {
            // While settings are unapplied, Actions keeps its previous value, which is null before
            // the first successful build.
            if (AppSettingsViewModel.Instance.IsNotApplied)
            {
                return;
            }

            // Final order: MyProfile, Payments, optional SubscriptionPlans, Discounts, MyTrips,
            // DriveForFree, optional Carpooling, optional Gifts, Help, About.
            var actionList = new List<ProfileAction>();

            actionList.Add(new ProfileAction { Type = ProfileActionType.MyProfile, Title = LanguageExtensions.GetTranslated("ProfileViewModel.MyProfile"), Command = GoToMyProfileCommand });
            actionList.Add(new ProfileAction
            {
                Type = ProfileActionType.Payments,
                Title = LanguageExtensions.GetTranslated("ProfileViewModel.Payments"),
                Command = new MvxAsyncCommand(async () =>
                {
                    // Payments gets a new command on each rebuild. IsCompany is read when the
                    // command runs, not when the list was built.
                    if (!IsCompany)
                    {
                        await Navigation.Navigate<PaymentsViewModel>();
                    }
                    else
                    {
                        // Company users see an information screen instead of the payments screen.
                        // Its first callback opens the self-service URL only when one is
                        // configured, its second opens the help popover, and both return false.
                        var navParam = new InformationViewModel.NavParameter(
                            LanguageExtensions.GetTranslated("ProfileViewModel.CompanyPaymentsTitle"),
                            LanguageExtensions.GetTranslated("ProfileViewModel.ComopanyPaymentsDescription"),
                            async () =>
                            {
                                if (_countryManager.CurrentCountryConfig.SelfServiceUrl != null)
                                {
                                    await Browser.OpenAsync(_countryManager.CurrentCountryConfig.SelfServiceUrl, BrowserLaunchMode.External);
                                }
                                return false;
                            },
                            LanguageExtensions.GetTranslated("ProfileViewModel.CompanyPaymentsGoToSelfService"),
                            async () =>
                            {
                                await ViewModelLoader.Load<GetHelpPopoverViewModel>().ShowGetHelpPopover(GetHelpPopoverCaller.CompanyPaymentsInformationView);
                                return false;
                            },
                            LanguageExtensions.GetTranslated("ProfileViewModel.CompanyPaymentsGoToHelp"),
                            "img_b2bpayments",
                            IOSPresenterType.PopOverModalWrappedInNavController,
                            true,
                            true);
                        await Navigation.Navigate<InformationViewModel, InformationViewModel.NavParameter>(navParam);
                    }
                })
            });

            // Subscription plans appear only for non-company users, and only when monthly
            // subscriptions are enabled in the app settings.
            if (!IsCompany && AppSettingsViewModel.Instance.ShowMonthlySubscriptions)
            {
                actionList.Add(new ProfileAction
                {
                    Type = ProfileActionType.SubscriptionPlans,
                    Title = LanguageExtensions.GetTranslated("ProfileViewModel.SubscriptionPlans"),
                    Icon = "ico_subscription_plans",
                    Command = new MvxAsyncCommand(async () =>
                    {
                        await Navigation.Navigate<SubscriptionsWebViewModel, string>(AppSettingsViewModel.Instance.MonthlySubscriptionPurchasePageUrl);
                    })
                });
            }

            actionList.Add(new ProfileAction { Type = ProfileActionType.Discounts, Title = LanguageExtensions.GetTranslated("ProfileViewModel.Discounts"), Command = GoToDiscountsCommand });
            actionList.Add(new ProfileAction { Type = ProfileActionType.MyTrips, Title = LanguageExtensions.GetTranslated("ProfileViewModel.MyTrips"), Command = GoToReservationsHistoryCommand });
            actionList.Add(new ProfileAction { Type = ProfileActionType.DriveForFree, Title = LanguageExtensions.GetTranslated("ProfileViewModel.DriveForFree"), Command = GoToDriveForFreeCommand });

            if (!IsCompany && AppSettingsViewModel.Instance.ShowCarpool)
            {
                // Comparing the nullable value with false hides carpooling both when the user is
                // blocked and when no profile data is loaded.
                if (_userProfileService.ProfileData?.IsCarpoolBlocked == false)
                {
                    actionList.Add(new ProfileAction { Type = ProfileActionType.Carpooling, Title = LanguageExtensions.GetTranslated("ProfileViewModel.Carpooling"), Command = GoToCarpoolingCommand });
                }
            }

            // Gifts appear whenever the gift-shop URL is not blank, for company and private users
            // alike. It is the only entry marked Highlighted.
            if (!String.IsNullOrWhiteSpace(AppSettingsViewModel.Instance.GiftShopUrl))
            {
                actionList.Add(new ProfileAction { Type = ProfileActionType.Gifts, Title = LanguageExtensions.GetTranslated("ProfileViewModel.Gifts"), Icon = "icon_present_filled.png", Command = GoToGiftsCommand, Highlighted = true });
            }

            actionList.Add(new ProfileAction { Type = ProfileActionType.Help, Title = LanguageExtensions.GetTranslated("ProfileViewModel.Help"), Command = OpenHelpCommand });
            actionList.Add(new ProfileAction { Type = ProfileActionType.About, Title = LanguageExtensions.GetTranslated("ProfileViewModel.About"), Command = GoToAboutUsCommand });

            // Assigning through the Actions setter raises the property change, so the view rebinds
            // to the whole new list.
            Actions = new ObservableCollection<ProfileAction>(actionList);
        }

        private async void OnAuthStatusChanged(AuthStatusChangedMessage obj)
        {
            await RaisePropertyChanged(() => ProfileNameText);
            await RaisePropertyChanged(() => ProfileTypeText);
            await RaisePropertyChanged(() => IsCompany);
            await RaisePropertyChanged(() => ProfileImage);
            await RaisePropertyChanged(() => ShowLoyaltyProgram);

            // Only a passcode login rebuilds the actions here. Other status changes only refresh
            // the bound profile properties.
            if (obj.Parameter == AuthStatus.LoggedInWithPasscode)
            {
                LoadActions();
            }
        }

        private void OnAppSettingsChanged(AppSettingsUpdatedMessage obj)
        {
            // Every settings update rebuilds the list. This also covers the first build that
            // LoadActions skipped while settings were unapplied.
            LoadActions();
        }
    }
}
