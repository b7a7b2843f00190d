using AndroidX.ViewPager.Widget;
using Android.Content.PM;
using Android.Views;
using Google.Android.Material.Tabs;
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
    public class MainView : BaseActivity<MainViewModel>
    {
        private TabLayout _tabLayout;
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

        /// <summary>
        /// With only the tabs on screen (nothing over them on the back stack), back sends the app to
        /// the background, as the home key does: a tab is no screen whose view model closes, and the
        /// map stays with its markers for the next open.
        /// </summary>
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount == 0)
            {
                MoveTaskToBack(true);
                return;
            }

            base.OnBackPressed();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<MainView, MainViewModel>();

            // The tabs present themselves as the pages of the view pager, shown as the tabs of this
            // tab layout, in MainViewTab order: a tab's position is its MainViewTab.
            _tabLayout = FindViewById<TabLayout>(Resource.Id.navigation);
            // All three tabs stay attached: the view model waits for each of them to start.
            FindViewById<ViewPager>(Resource.Id.viewpager).OffscreenPageLimit = 2;
            _tabLayout.TabSelected += (_, e) => ViewModel.InvokeTabChangedEvent((MainViewTab)e.Tab.Position);
            ViewModel.ShowTabInteraction.Requested += (_, e) => _tabLayout.GetTabAt((int)e.Value)?.Select();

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
