/*
 * Configures and populates the MvvmCross container for the shared app core. Constructing with a
 * platform first runs the parameterless constructor to ensure an AppSettingsViewModel exists, then
 * stores the platform in a static property and configures the logger. Initialize registers
 * business services, API clients, SignalR handlers and factory-built composites as singletons,
 * most of them lazily, and then sets AppStart as the custom start object. It ends by eagerly
 * starting push notifications on Android and initializing the translations service, both after
 * every registration so their dependency graphs can be resolved.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using MelriFen.Api.Api;
using MelriFen.Api.Factories;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Enum;
using MelriFen.Core.Localization;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Business.CountrySwitch;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.Cookies;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.Dokobit;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Business.Feedback;
using MelriFen.Core.Services.Business.Intercom;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Services.Business.LoyaltyProgram;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Business.ReservationHistory;
using MelriFen.Core.Services.Business.Toast;
using MelriFen.Core.Services.Business.UserError;
using MelriFen.Core.Services.Business.Wallet;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Distance;
using MelriFen.Core.Services.Internal.MapStyle;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Services.Internal.PushNotifications;
using MelriFen.Core.Services.Internal.Snackbar;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.Services.Internal.TranslationsService;
using MelriFen.Core.Services.Internal.WebSockets;
using MelriFen.Core.Services.Internal.WebSockets.Handlers;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.ResxLocalization;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace MelriFen.Core
{
    public class App : MvxApplication
    {
        /// <summary>
        /// The `: this()` chain runs first, so the settings view model exists before the platform
        /// is stored. The platform must be assigned before the logger call, because that call reads
        /// it.
        /// </summary>
        public App(RuntimePlatform runtimePlatform) : this()
        {
            RuntimePlatform = runtimePlatform;

            // The log endpoint comes from the MELRIFEN_LOG_URL environment variable when it is
            // set, otherwise from the built-in default. The platform mapping has two branches:
            // Android maps to the logger's Android value, and every other RuntimePlatform value
            // maps to Ios.
            MelriFenLogger.Logger.Configure(VersionTracking.CurrentVersion, Environment.GetEnvironmentVariable("MELRIFEN_LOG_URL") ?? "https://logs.example/app.prod",
                "YOUR_LOGGER_API_KEY",
                RuntimePlatform == RuntimePlatform.Android ? MelriFenLogger.Platform.Android : MelriFenLogger.Platform.Ios,
                DeviceInfo.VersionString);
        }

        public App()
        {
            // A new view model is created only when Instance is null, so repeated App construction
            // does not create duplicates. This code does not store the new object; it is discarded
            // here.
            if (AppSettingsViewModel.Instance == null)
            {
                new AppSettingsViewModel();
            }
        }

        /// <summary>
        /// Static and set only by the platform-taking constructor. If only the parameterless
        /// constructor runs, it keeps the enum's default value, and Initialize's Android check
        /// reads that value.
        /// </summary>
        public static RuntimePlatform RuntimePlatform { get; private set; }

        /// <summary>
        /// Called by MvvmCross during setup. Every registration here must come before the Resolve
        /// calls at the end, because those calls build objects whose constructors pull dependencies
        /// from this container.
        /// </summary>
        public override void Initialize()
        {           
            // Lazy singletons are constructed on their first Resolve, with constructor parameters
            // resolved from the container at that moment. So the order of these lines does not
            // matter, but every dependency must be registered before the first resolution.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationService, NotificationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITimerService, TimerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAssetService, AssetService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAuthorizeService, AuthorizeService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IReservationService, ReservationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICommonService, CommonService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IZoneService, ZoneService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILanguageService, LanguageService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDistanceService, DistanceService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserService, UserService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserProfileService, UserProfileService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICityService, CityService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAppSettingsService, AppSettingsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDriverLicenseService, DriverLicenseService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICreditCardService, CreditCardService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICountryManager, CountryManager>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INetworkService, NetworkService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILocationProvider, LocationProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IToastService, ToastService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IWalletService, WalletService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INewsService, NewsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRadarService, RadarService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRegistrationService, RegistrationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeepLinkProcessor, DeepLinkProcessor>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPasscodeService, PasscodeService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFeedbackService, FeedbackService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITranslationsService, TranslationsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISwitchCountryService, SwitchCountryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarpoolService, CarpoolService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILoyaltyProgramService, LoyaltyProgramService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserInformationService, UserInformationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IReservationHistoryService, ReservationHistoryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IStoryService, StoryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDokobitService, DokobitService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICookiesService, CookiesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMapStyleProvider, MapStyleProvider>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISnackbarService, SnackbarService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INearbyService, NearbyService>();

            // API clients follow the same lazy singleton rule, so each client is created once and
            // shared by every service that depends on it.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarApi, CarApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IZoneApi, ZoneApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IServiceApi, ServiceApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAuthorizeApi, AuthorizeApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IReservationApi, ReservationApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserApi, UserApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserProfileApi, UserProfileApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAppSettingsApi, AppSettingsApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDriverLicenseApi, DriverLicenseApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICreditCardApi, CreditCardApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISearchApi, SearchApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IWalletApi, WalletApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDiscountApi, DiscountApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INewsApi, NewsApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRadarApi, RadarApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRegistrationApi, RegistrationApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFeedbackApi, FeedbackApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAdditionalFeesApi, AdditionalFeesApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITranslationsApi, TranslationsApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarpoolApi, CarpoolApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILoyaltyProgramApi, LoyaltyProgramApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IIntercomApi, IntercomApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IReservationHistoryApi, ReservationHistoryApi>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDokobitApi, DokobitApi>();

            // Both handlers are registered under their concrete class rather than an interface, so
            // the WebSocketClient factory below can resolve each one by type into its handler
            // list.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<RadarSignalRMessageHandler, RadarSignalRMessageHandler>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SubscriptionsSignalRMessageHandler, SubscriptionsSignalRMessageHandler>();

            // The factory resolves IApiHeaders, which is registered a few lines later. This works
            // because the lambda only runs on the first resolve of IWebSocketClient, after
            // Initialize has finished registering. The handler list is fixed at construction, with
            // Radar first and Subscriptions second.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IWebSocketClient>(() =>
                new WebSocketClient(
                    Mvx.IoCProvider.Resolve<ICommonService>(), 
                    Mvx.IoCProvider.Resolve<IApiHeaders>(),
                    new List<ISignalRMessageHandler> {
                        Mvx.IoCProvider.Resolve<RadarSignalRMessageHandler>(),
                        Mvx.IoCProvider.Resolve<SubscriptionsSignalRMessageHandler>()
                    },
                    Mvx.IoCProvider.Resolve<ICountryManager>(),
                    Mvx.IoCProvider.Resolve<INetworkService>()
                    ));
            // ApiHeaders is a single shared instance, so the WebSocket client, HttpClientFactory
            // and SwitchCountryHttpClientFactory all receive the same object.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IApiHeaders, ApiHeaders>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IApiErrorHandler, ApiErrorHandler>();

            // Unlike the lazy registrations, this text provider is constructed immediately and
            // reads its strings from the Translations resource manager.
            Mvx.IoCProvider.RegisterSingleton<IMvxTextProvider>(new MvxResxTextProvider(Translations.ResourceManager));
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IZoneInspector, ZoneInspector>();
            // The URLs and cache version are passed as delegates, so each is read when the factory
            // invokes it rather than once here. The auth base tries MELRIFEN_AUTH_URL, then
            // MELRIFEN_BACKEND_URL, then the built-in default. The app URL follows whatever
            // CurrentCountryConfig the country manager holds at call time. The cache version is
            // null when no AppSettingsViewModel instance exists.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHttpClientFactory>(
                () => new HttpClientFactory(
                    Mvx.IoCProvider.Resolve<IApiHeaders>(), 
                    Mvx.IoCProvider.Resolve<IApiErrorHandler>(),
                    () => Environment.GetEnvironmentVariable("MELRIFEN_AUTH_URL") ?? Environment.GetEnvironmentVariable("MELRIFEN_BACKEND_URL") ?? "https://gus.example/",
                    () => Mvx.IoCProvider.Resolve<ICountryManager>().CurrentCountryConfig.AppUrl,
                    () => AppSettingsViewModel.Instance?.CacheVersion));
            
            // This factory is built from the shared headers only, with no error handler or URL
            // delegates.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISwitchCountryHttpClientFactory>(
                () => new SwitchCountryHttpClientFactory(Mvx.IoCProvider.Resolve<IApiHeaders>()));
            // All five handler objects are created with `new` inside the lambda, so they exist
            // only once the push service is first resolved. Their dependencies, including
            // IPasscodeOverlayService, must be resolvable from the container by then, or that
            // first resolve fails. DefaultHandler is placed last in the list.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPushNotificationService>(() =>
                new PushNotificationService(
                    Mvx.IoCProvider.Resolve<IMvxMessenger>(),
                    Mvx.IoCProvider.Resolve<IAuthorizeService>(),
                    Mvx.IoCProvider.Resolve<IAuthorizeApi>(),
                    new List<IPushNotificationHandler>
                    {
                        new CarpoolChatHandler(
                            Mvx.IoCProvider.Resolve<INotificationService>(), 
                            Mvx.IoCProvider.Resolve<IMvxNavigationService>(),
                            Mvx.IoCProvider.Resolve<IMvxMessenger>(),
                            Mvx.IoCProvider.Resolve<IPasscodeOverlayService>()),
                        new DriverLicenseHandler(
                            Mvx.IoCProvider.Resolve<IAuthorizeService>(),
                            Mvx.IoCProvider.Resolve<IPasscodeOverlayService>(),
                            Mvx.IoCProvider.Resolve<IMvxMessenger>(),
                            Mvx.IoCProvider.Resolve<IMvxNavigationService>(),
                            Mvx.IoCProvider.Resolve<INotificationService>()),
                        new IdentityVerificationHandler(
                            Mvx.IoCProvider.Resolve<IAuthorizeService>(),
                            Mvx.IoCProvider.Resolve<IPasscodeOverlayService>(),
                            Mvx.IoCProvider.Resolve<IMvxMessenger>(),
                            Mvx.IoCProvider.Resolve<IMvxNavigationService>(),
                            Mvx.IoCProvider.Resolve<INotificationService>()),
                        new RadarHandler(
                            Mvx.IoCProvider.Resolve<IAuthorizeService>(),
                            Mvx.IoCProvider.Resolve<IPasscodeOverlayService>(),
                            Mvx.IoCProvider.Resolve<IMvxMessenger>(),
                            Mvx.IoCProvider.Resolve<INotificationService>()),
                        new DefaultHandler(
                            Mvx.IoCProvider.Resolve<INotificationService>())
                    }));

            // The four click actions are built once, together with the error service.
            // CompanyBlockedAction also needs ICustomerSupportProvider and IEventTracker, which
            // must be resolvable when this factory first runs.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserErrorService>(() => new UserErrorService(Mvx.IoCProvider.Resolve<IMvxMessenger>(),
                new List<IUserErrorClickAction>
                {
                    new UserInDebtAction(Mvx.IoCProvider.Resolve<IMvxNavigationService>()),
                    new UserBlockedAction(Mvx.IoCProvider.Resolve<IMvxNavigationService>(), Mvx.IoCProvider.Resolve<IUserProfileApi>()),
                    new CompanyInDebtAction(Mvx.IoCProvider.Resolve<IMvxNavigationService>()),
                    new CompanyBlockedAction(Mvx.IoCProvider.Resolve<IMvxNavigationService>(), Mvx.IoCProvider.Resolve<ICustomerSupportProvider>(), Mvx.IoCProvider.Resolve<IEventTracker>(), Mvx.IoCProvider.Resolve<ICountryManager>(), Mvx.IoCProvider.Resolve<INotificationService>())
                }));

            // Register state machine
            Mvx.IoCProvider.RegisterSingleton<IAppStateMachine>(new AppStateMachine());

            // MvvmCross uses AppStart as the start object that decides the first navigation,
            // instead of a fixed start view model.
            RegisterCustomAppStart<AppStart>();

            // Only Android resolves the push service here, which forces it and its handler list to
            // be built during Initialize. On other platforms it stays unbuilt until something else
            // resolves it.
            if (RuntimePlatform == RuntimePlatform.Android)
            {
                // Initialize is called right after the first resolve, so the service starts with
                // all handlers already attached.
                Mvx.IoCProvider.Resolve<IPushNotificationService>().Initialize();
            }

            // Runs last, so the translations service and everything it depends on resolve against
            // a fully populated container.
            Mvx.IoCProvider.Resolve<ITranslationsService>().InitializeService();
        }
    }
}
