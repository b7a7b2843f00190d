/*
 * MvvmCross Android setup. It lists the view assemblies that layouts and the presenter may use,
 * and registers the Android implementations of core service interfaces in the IoC container before
 * constructing App for Android. It also adds custom binding targets and loads the Messenger
 * plugin. The class serves as its own logger provider, factory and logger, so framework log calls
 * reach its members and are discarded there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using MelriFen.Android.Controls;
using MelriFen.Android.Controls.Bindings;
using MelriFen.Android.Services;
using MelriFen.Android.Utils;
using MelriFen.Core;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business.EvvaDor;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Business.DriverLicense;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Navigation;
using AndroidX.AppCompat.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.ViewPager.Widget;
using Microsoft.Extensions.Logging;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin;
using MvvmCross.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using Intercom.Android;
using Intercom.Core;
using Plugin.Media;
using Plugin.Media.Abstractions;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;
using Valdalor.Core;
using Valdalor.Android;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Platforms.Android.Binding.Target;

namespace MelriFen.Android
{
    public class Setup : MvxAndroidSetup<App>, ILoggerProvider, ILoggerFactory, ILogger
    {
        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                // Starts from the base list and appends the assemblies of the Material, AndroidX
                // and MvvmCross RecyclerView widgets, so those view types can be found when
                // layouts are inflated and bound. A new list is built on each get.
                var assemblies = new List<Assembly>(base.AndroidViewAssemblies);
                assemblies.AddRange(new []
                {
                    typeof(NavigationView).Assembly,
                    typeof(CoordinatorLayout).Assembly,
                    typeof(FloatingActionButton).Assembly,
                    typeof(Toolbar).Assembly,
                    typeof(DrawerLayout).Assembly,
                    typeof(ViewPager).Assembly,
                    typeof(MvvmCross.DroidX.RecyclerView.MvxRecyclerView).Assembly,
                });
                return assemblies;
            }
        }

        protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider)
        {
            // Lazy singletons are built on first resolve, and the same instance is returned
            // afterwards. All registrations happen before App is created below.
            iocProvider.LazyConstructAndRegisterSingleton<IAppVersionProvider, AppVersionProvider>();
            iocProvider.LazyConstructAndRegisterSingleton<IDevice, AndroidDevice>();
            iocProvider.LazyConstructAndRegisterSingleton<IMainMapController, MainMapController>();
            iocProvider.LazyConstructAndRegisterSingleton<IReservationMapController, ReservationMapController>();
            iocProvider.LazyConstructAndRegisterSingleton<ITripHistoryDetailsMapController, TripHistoryDetailsMapController>();
            
            // RegisterType entries give a new instance on every resolve.
            iocProvider.RegisterType<IValdalorService, ValdalorAndroidService>();
            iocProvider.RegisterType<IMedia, MediaImplementation>();
            iocProvider.RegisterType<IValdalorProviderService, ValdalorProviderService>();
            iocProvider.LazyConstructAndRegisterSingleton<IIntercomService, IntercomService>();
            iocProvider.LazyConstructAndRegisterSingleton<IUserCountryProvider, UserCountryProvider>();
            iocProvider.LazyConstructAndRegisterSingleton<IEventTracker, EventTracker>();
            iocProvider.LazyConstructAndRegisterSingleton<IBiometricsService, BiometricsService>();
            iocProvider.LazyConstructAndRegisterSingleton<IEvvaDorClient, EvvaDorClient>();
            iocProvider.LazyConstructAndRegisterSingleton<IPopoverService, PopoverService>();
            iocProvider.LazyConstructAndRegisterSingleton<ICustomerSupportProvider, CustomerSupportProvider>();
            iocProvider.LazyConstructAndRegisterSingleton<IGeoLocationServiceAvailability, GeoLocationServiceAvailability>();
            iocProvider.LazyConstructAndRegisterSingleton<IDetailedIconHelper, DetailedIconHelper>();
            iocProvider.LazyConstructAndRegisterSingleton<IPasscodeOverlayService, PasscodeOverlayService>();
            iocProvider.LazyConstructAndRegisterSingleton<IMailAppOpener, MailAppOpener>();
            iocProvider.LazyConstructAndRegisterSingleton<ILegacySecureStorage, LegacySecureStorage>();
            iocProvider.LazyConstructAndRegisterSingleton<IPlatformNetworkService, PlatformNetworkService>();
            iocProvider.LazyConstructAndRegisterSingleton<IFacebookConsents, FacebookConsents>();
            iocProvider.LazyConstructAndRegisterSingleton<IFirebaseAnalyticsConsents, FirebaseAnalyticsConsents>();
            // App is told it runs on Android, after every platform service above is registered.
            return new App(RuntimePlatform.Android);
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // The presenter receives the same extended assembly list, read anew from the property.
            return new CustomViewPresenter(AndroidViewAssemblies);
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // Base factories are registered first, then the custom ones are added to the same
            // registry.
            base.FillTargetFactories(registry);
            
            // Each property-info factory ties a property name on a custom control type to its
            // binding class. For example, binding IsRunning on a MainButton uses
            // MainButtonIsRunningBinding.
            registry.RegisterPropertyInfoBindingFactory(typeof(MainButtonIsRunningBinding),
                typeof(MainButton),
                "IsRunning");
            registry.RegisterPropertyInfoBindingFactory(typeof(RadarButtonIsActiveBinding),
                typeof(RadarButton),
                "IsRadarActive");
            registry.RegisterPropertyInfoBindingFactory(typeof(CachedImageLocalPathBinding),
                typeof(CachedImage),
                "ImagePath");
            // Registered for the base View type, so any view bound with the name Query gets the
            // app-compat search view query text binding.
            registry.RegisterCustomBindingFactory<global::Android.Views.View>("Query",
                (search) => new MvxAppCompatSearchViewQueryTextTargetBinding(search));
        }
        
        public override void LoadPlugins(IMvxPluginManager pluginManager)
        {
            base.LoadPlugins(pluginManager);
            // Messenger is loaded after the base plugins, so its service is available to resolve.
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugin.Messenger.Plugin>();
        }

        /// <summary>
        /// Both the provider and the factory are this same object.
        /// </summary>
        protected override ILoggerProvider CreateLogProvider() => this;

        protected override ILoggerFactory CreateLogFactory() => this;

        /// <summary>
        /// Every category receives this same logger instance.
        /// </summary>
        public ILogger CreateLogger(string categoryName) => this;

        public void Dispose() { }

        public void AddProvider(ILoggerProvider provider) { }

        /// <summary>
        /// Log ignores every entry and IsEnabled reports false for every level, so nothing is
        /// formatted or written.
        /// </summary>
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) { }

        public bool IsEnabled(LogLevel logLevel) { return false; }

        public IDisposable BeginScope<TState>(TState state) { return null; }
    }
}
