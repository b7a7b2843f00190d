// Stand-in for MvvmCross (package MvvmCross): the platform-independent part of the setup.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Core
{
    /// <summary>
    /// Initialize registers, in this order: the main-thread dispatcher and logging; the value
    /// converter, binding name and target binding registries (filled through FillValueConverters,
    /// FillBindingNames and FillTargetFactories) and the binder; the plugin manager and the
    /// plugins (LoadPlugins); the view model loader, the views container (from
    /// GetViewAssemblies), the view presenter (CreateViewPresenter) and the navigation service;
    /// then the app (CreateApp), registered as IMvxApplication and initialized. A platform setup
    /// derives from this and overrides the Create and Fill methods.
    /// </summary>
    public abstract class MvxSetup
    {
        private readonly object _lock = new object();
        private bool _initialized;

        /// <summary>
        /// Runs once; later calls do nothing.
        /// </summary>
        public virtual void Initialize()
        {
            lock (_lock)
            {
                if (_initialized)
                    return;

                var ioc = Mvx.IoCProvider;
                InitializePrimary(ioc);
                InitializeSecondary(ioc);
                _initialized = true;
            }
        }

        protected virtual void InitializePrimary(IMvxIoCProvider iocProvider)
        {
            iocProvider.RegisterSingleton<IMvxIoCProvider>(iocProvider);

            var dispatcher = CreateMainThreadDispatcher();
            if (dispatcher != null)
            {
                iocProvider.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(dispatcher);
                iocProvider.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            }

            var logProvider = CreateLogProvider();
            if (logProvider != null)
                iocProvider.RegisterSingleton(logProvider);
            var logFactory = CreateLogFactory();
            if (logFactory != null)
                iocProvider.RegisterSingleton(logFactory);
        }

        protected virtual void InitializeSecondary(IMvxIoCProvider iocProvider)
        {
            var converters = MvxBindingServices.DefaultConverters;
            iocProvider.RegisterSingleton<IMvxValueConverterLookup>(converters);
            iocProvider.RegisterSingleton<IMvxValueConverterRegistry>(converters);
            var bindingNames = MvxBindingServices.DefaultBindingNames;
            iocProvider.RegisterSingleton<IMvxBindingNameRegistry>(bindingNames);
            FillBindingNames(bindingNames);
            var targetFactories = MvxBindingServices.DefaultTargetFactories;
            iocProvider.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targetFactories);
            FillTargetFactories(targetFactories);
            iocProvider.RegisterSingleton<IMvxBinder>(
                new MvxFromTextBinder(targetFactories, new MvxBindingDescriptionParser(converters)));

            var pluginManager = new MvxPluginManager();
            iocProvider.RegisterSingleton<IMvxPluginManager>(pluginManager);
            LoadPlugins(pluginManager);

            var loader = new MvxViewModelLoader(iocProvider);
            iocProvider.RegisterSingleton<IMvxViewModelLoader>(loader);
            var views = new MvxViewsContainer();
            views.AddAll(GetViewAssemblies());
            iocProvider.RegisterSingleton<IMvxViewsContainer>(views);
            var presenter = CreateViewPresenter();
            if (presenter != null)
                iocProvider.RegisterSingleton(presenter);
            iocProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(iocProvider, loader));

            var app = CreateApp(iocProvider);
            iocProvider.RegisterSingleton(app);
            FillValueConverters(converters, new[] { GetType().Assembly, app.GetType().Assembly });
            app.Initialize();
        }

        protected abstract IMvxApplication CreateApp(IMvxIoCProvider iocProvider);

        /// <summary>
        /// Null (the default) leaves work to run inline on the calling thread.
        /// </summary>
        protected virtual IMvxMainThreadAsyncDispatcher CreateMainThreadDispatcher() => null;

        protected virtual ILoggerProvider CreateLogProvider() => null;

        protected virtual ILoggerFactory CreateLogFactory() => null;

        /// <summary>
        /// Null (the default) leaves navigation without views: it then keeps the view models.
        /// </summary>
        protected virtual IMvxViewPresenter CreateViewPresenter() => null;

        protected virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        protected virtual void FillBindingNames(IMvxBindingNameRegistry registry)
        {
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        /// <summary>
        /// Registers the value converters of the setup's and the app's assemblies by name.
        /// </summary>
        protected virtual void FillValueConverters(IMvxValueConverterRegistry registry, IEnumerable<Assembly> assemblies)
        {
            (registry as MvxValueConverterRegistry)?.AddAll(assemblies);
        }

        /// <summary>
        /// Loads every [MvxPlugin] class in the loaded assemblies that use MvvmCross.
        /// </summary>
        public virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
            var mvvmCross = typeof(MvxSetup).Assembly;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && (a == mvvmCross || a.GetReferencedAssemblies().Any(r => r.Name == mvvmCross.GetName().Name)));
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = exception.Types.Where(t => t != null).ToArray();
                }

                foreach (var type in types.Where(t => !t.IsAbstract && typeof(IMvxPlugin).IsAssignableFrom(t)
                                                      && t.GetCustomAttribute<MvxPluginAttribute>() != null))
                    pluginManager.EnsurePluginLoaded(type);
            }
        }
    }
}
