// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the Android setup.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Presenters;
using MvvmCross.UI;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Core
{
    /// <summary>
    /// Adds to the platform-independent setup: the main-thread dispatcher on the device's loop,
    /// the watch on the top activity, the native visibility, the Android presenter over the view
    /// assemblies (AndroidViewAssemblies) and the Android views' target bindings and default
    /// binding names. The host runs it once through MvxAndroidSetupSingleton.
    /// </summary>
    public abstract class MvxAndroidSetup : MvxSetup
    {
        public Context ApplicationContext { get; private set; }

        public virtual void PlatformInitialize(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        protected override void InitializePrimary(IMvxIoCProvider iocProvider)
        {
            base.InitializePrimary(iocProvider);
            iocProvider.RegisterSingleton<IMvxNativeVisibility>(new MvxAndroidVisibility());

            var topActivity = new MvxApplicationCallbacksCurrentTopActivity();
            iocProvider.RegisterSingleton<IMvxAndroidCurrentTopActivity>(topActivity);
            (ApplicationContext as Application ?? Application.Context as Application)?.RegisterActivityLifecycleCallbacks(topActivity);
        }

        protected override void InitializeSecondary(IMvxIoCProvider iocProvider)
        {
            base.InitializeSecondary(iocProvider);
            if (iocProvider.CanResolve<IMvxViewPresenter>() && iocProvider.Resolve<IMvxViewPresenter>() is IMvxAndroidViewPresenter presenter)
                iocProvider.RegisterSingleton(presenter);
        }

        protected override IMvxMainThreadAsyncDispatcher CreateMainThreadDispatcher() => new MvxAndroidMainThreadDispatcher();

        protected override IMvxAndroidViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter(AndroidViewAssemblies);

        /// <summary>
        /// Where the presenter and the layouts find views: the host's widgets, these views and the
        /// app's own.
        /// </summary>
        protected virtual IEnumerable<Assembly> AndroidViewAssemblies =>
            new[] { typeof(View).Assembly, typeof(MvxActivity).Assembly, GetType().Assembly }.Distinct();

        protected override IEnumerable<Assembly> GetViewAssemblies() => AndroidViewAssemblies;

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            MvxAndroidBindingBuilder.FillTargetFactories(registry);
        }

        protected override void FillBindingNames(IMvxBindingNameRegistry registry)
        {
            base.FillBindingNames(registry);
            registry.AddOrOverwrite(typeof(TextView), "Text");
            registry.AddOrOverwrite(typeof(Button), "Click");
            registry.AddOrOverwrite(typeof(CompoundButton), "Checked");
            registry.AddOrOverwrite(typeof(MvxListView), "ItemsSource");
            registry.AddOrOverwrite(typeof(MvxLinearLayout), "ItemsSource");
            registry.AddOrOverwrite(typeof(MvxRecyclerView), "ItemsSource");
        }
    }

    public abstract class MvxAndroidSetup<TApplication> : MvxAndroidSetup
        where TApplication : class, IMvxApplication, new()
    {
        protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider) =>
            (IMvxApplication)iocProvider.IoCConstruct(typeof(TApplication));

        protected override IEnumerable<Assembly> GetViewAssemblies() =>
            base.GetViewAssemblies().Concat(new[] { typeof(TApplication).Assembly }).Distinct();
    }
}
