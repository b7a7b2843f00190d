// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): activities with a view model.
using System;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Views
{
    public interface IMvxAndroidView : IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        object DataContext { get; set; }

        IMvxViewModel ViewModel { get; set; }
    }

    /// <summary>
    /// OnCreate makes sure the setup ran, becomes the current activity, then takes its view model: the one the presenter kept
    /// for it (its key is in the intent's extras), else a new one of the view's view model type
    /// through the loader; setting it sets the binding context's data context and calls
    /// OnViewModelSet. SetContentView(layout) inflates the layout with its MvxBind bindings. The
    /// activity's life cycle drives the view model's: created, appearing (start), appeared
    /// (resume), disappearing (pause), disappeared (stop), destroyed; the last one destroyed resets the app's start.
    /// </summary>
    public abstract class MvxActivity : AppCompatActivity, IMvxAndroidView
    {
        protected MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, (IMvxLayoutInflaterHolder)this);
        }

        protected MvxActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            BindingContext = new MvxAndroidBindingContext(this, (IMvxLayoutInflaterHolder)this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        public override void SetContentView(int layoutResID)
        {
            var view = this.BindingInflate(layoutResID, null);
            SetContentView(view);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            base.OnCreate(savedInstanceState);
            var activities = Mvx.IoCProvider.CanResolve<IMvxAndroidCurrentTopActivity>()
                ? Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>() as MvxApplicationCallbacksCurrentTopActivity
                : null;
            activities?.MoveToTop(this);
            if (ViewModel == null)
            {
                var viewModel = LoadViewModel();
                if (viewModel != null)
                    ViewModel = viewModel;
            }
            ViewModel?.ViewCreated();
            activities?.OnActivityCreated(this, savedInstanceState);
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
        }

        protected override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        protected override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ViewModel?.ViewDestroy(IsFinishing);
            // The last activity gone, the app's start runs again at the next launch.
            if (IsFinishing && Mvx.IoCProvider.CanResolve<IMvxAndroidCurrentTopActivity>()
                && Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity == null)
                Mvx.IoCProvider.Resolve<IMvxAppStart>().ResetStart();
        }

        /// <summary>
        /// The view model type this activity shows: its generic argument, or what the views
        /// container names for it. Null for an activity that shows none.
        /// </summary>
        protected virtual Type ViewModelType => null;

        private IMvxViewModel LoadViewModel()
        {
            var key = Intent?.GetIntExtra(MvxAndroidViewPresenter.ViewModelRequestBundleKey, 0) ?? 0;
            if (key != 0)
            {
                var cached = MvxChildViewModelCache.Take(key);
                if (cached != null)
                    return cached;
            }

            var viewModelType = ViewModelType;
            if (viewModelType == null)
                return null;
            return Mvx.IoCProvider.Resolve<IMvxViewModelLoader>()
                .LoadViewModel(new MvxViewModelRequest(viewModelType), null, null);
        }
    }

    public abstract class MvxActivity<TViewModel> : MvxActivity
        where TViewModel : class, IMvxViewModel
    {
        protected MvxActivity()
        {
        }

        protected MvxActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override Type ViewModelType => typeof(TViewModel);
    }
}
