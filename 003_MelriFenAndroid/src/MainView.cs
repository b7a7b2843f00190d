using Android.Content.PM;
using Android.Views;
using AndroidX.ViewPager.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace MelriFen.Android
{
    /// <summary>
    /// The main activity: it hosts MainViewModel's tabs (map, reservation, profile), which present
    /// themselves into its view pager, and the screens opened over them. Instance is the shown main
    /// activity, the context the app's helpers draw and look up services with.
    /// </summary>
    [Activity(Theme = "@style/MyTheme", LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [MvxActivityPresentation]
    public class MainView : MvxActivity<MainViewModel>
    {
        private ViewPager _viewPager;
        private FrameLayout _liveTrafficInfoContainer;

        public static MainView Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Instance = this;
            // The layout is set before base.OnCreate, so SetBindings finds its views when the
            // view model is set there.
            SetContentView(Resource.Layout.MainView);
            base.OnCreate(savedInstanceState);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetBindings();

            // The tabs are navigated to once the pager they present into is on screen.
            ViewModel.InitTabsCommand.Execute();
        }

        protected override void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }

            base.OnDestroy();
        }

        private void SetBindings()
        {
            var set = this.CreateBindingSet<MainView, MainViewModel>();

            // The tabs are added in MainViewTab order, so a page's position is its tab.
            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            _viewPager.PageSelected += (_, e) => ViewModel.InvokeTabChangedEvent((MainViewTab)e.Position);
            ViewModel.ShowTabInteraction.Requested += (_, e) => _viewPager.CurrentItem = (int)e.Value;

            var unreadBadge = FindViewById(Resource.Id.unreadBadge);
            set.Bind(unreadBadge).For(t => t.Visibility).To(vm => vm.IsUnreadBadgeVisible).WithConversion<BooleanToVisibiltyValueConverter>();

            var searchAddressButton = FindViewById<ImageButton>(Resource.Id.searchAddressButton);
            set.Bind(searchAddressButton).For(t => t.Visibility).To(vm => vm.IsSearchAddressButtonVisible).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(searchAddressButton).For(t => t.BindClick()).To(vm => vm.OpenSearchAddressCommand);

            var searchAddressTooltip = FindViewById<TextView>(Resource.Id.searchAddressTooltip);
            searchAddressTooltip.Text = MainViewModel.AddressSearchTooltipMessage;
            set.Bind(searchAddressTooltip).For(t => t.Visibility).To(vm => vm.IsSearchAddressTooltipVisible).WithConversion<BooleanToVisibiltyValueConverter>();

            // The live traffic banner is built in code; it is shown while the view model asks for it.
            _liveTrafficInfoContainer = FindViewById<FrameLayout>(Resource.Id.liveTrafficInfoContainer);
            var liveTrafficInfoView = new LiveTrafficInfoView(this);
            _liveTrafficInfoContainer.AddView(liveTrafficInfoView);
            set.Bind(_liveTrafficInfoContainer).For(t => t.Visibility).To(vm => vm.IsLiveTrafficInfoVisible).WithConversion<BooleanToVisibiltyValueConverter>();

            ViewModel.PropertyChanged += (_, e) =>
            {
                // Texts follow the app language.
                if (e.PropertyName == nameof(MainViewModel.AddressSearchTooltipMessage))
                {
                    searchAddressTooltip.Text = MainViewModel.AddressSearchTooltipMessage;
                }
                else if (e.PropertyName == nameof(MainViewModel.LiveTrafficSnackbarMessage))
                {
                    liveTrafficInfoView.SetMessageText(MainViewModel.LiveTrafficSnackbarMessage);
                }
            };

            set.Apply();
        }
    }
}
