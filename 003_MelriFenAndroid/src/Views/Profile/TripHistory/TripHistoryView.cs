/*
 * Shows the trip history screen. It binds a loading animation, an empty-state block with an
 * explore button, and the visibility of the list to view model flags, and it hands the Trips
 * collection to the custom recycler. The app bar collapses when the empty state appears and
 * expands otherwise. Scrolling drives two things: the app bar elevation, which acts as a separator
 * once the first row is no longer fully visible, and loading more trips when the last row is fully
 * visible.
 */
using System.Collections;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.TripHistory;
using Com.Airbnb.Lottie;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Views.View;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.enter_from_right,
        ExitAnimation = Resource.Animation.exit_to_left,
        PopEnterAnimation = Resource.Animation.enter_from_left,
        PopExitAnimation = Resource.Animation.exit_to_right)]
    public class TripHistoryView : BaseFragment<TripHistoryViewModel>
    {
        /// <summary>
        /// Both are kept in fields because the scroll handler and the property-change handler use
        /// them after SetBindings returns.
        /// </summary>
        TripHistoryRecyclerView _tripHistoryRecyclerView;
        AppBarLayout _appBarLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_triphistory, null);

            // The toolbar title is translated once when the view is created, so it is not re-bound
            // on a language change.
            SetupNavigationBar(view, Resource.Id.toolbarRoot, Resource.Id.appBar, "TripHistoryViewModel.Title".GetTranslated(), Resource.Id.toolbarLayout, false);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<TripHistoryView, TripHistoryViewModel>();

            _appBarLayout = View.FindViewById<AppBarLayout>(Resource.Id.toolbarLayout);

            var lottieAnimationView = View.FindViewById<LottieAnimationView>(Resource.Id.tripHistoryAnimationView);
            // The animation shows only while the view model reports loading.
            set
                .Bind(lottieAnimationView)
                .For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var titleTextView = View.FindViewById<TextView>(Resource.Id.titleTextView);
            set.Bind(titleTextView).ToFlyLocalizationId("NoTripsTitle");

            var subtitleTextView = View.FindViewById<TextView>(Resource.Id.subtitleTextView);
            set.Bind(subtitleTextView).ToFlyLocalizationId("NoTripsSubtitle");

            var exploreCarsButton = View.FindViewById<MainButton>(Resource.Id.exploreCarsButton);
            set.Bind(exploreCarsButton)
                .For(t => t.Text)
                .ToFlyLocalizationId("ExploreCars");
            set.Bind(exploreCarsButton)
                .For(t => t.BindClick())
                .To(vm => vm.ExploreCarsCommand);

            var noTripsLayout = View.FindViewById<ConstraintLayout>(Resource.Id.noTripsLayout);
            // The empty-state block follows IsNoTripsVisible through the same converter.
            set.Bind(noTripsLayout)
                .For(t => t.Visibility)
                .To(vm => vm.IsNoTripsVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            _tripHistoryRecyclerView = View.FindViewById<TripHistoryRecyclerView>(Resource.Id.rvHistory);
            // The two flags are combined with Or, and the result goes through the converter with a
            // true parameter, so the list's visibility depends on whether either loading or the
            // empty state is active.
            set.Bind(_tripHistoryRecyclerView)
                .For(t => t.Visibility)
                .ByCombining("Or", vm => vm.IsLoading, vm => vm.IsNoTripsVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            // The collection is assigned once rather than bound, so replacing the Trips property
            // with a new instance later does not reach the list.
            _tripHistoryRecyclerView.ItemsSource = ViewModel.Trips;
            _tripHistoryRecyclerView.ScrollChange += TripHistoryRecyclerViewScrollChange;

#pragma warning disable CS8622, CS8630
            // The app bar expands when trips exist and collapses when the empty state is shown;
            // other property names are ignored.
            ViewModel.PropertyChanged += (_, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(ViewModel.IsNoTripsVisible):
                        _appBarLayout.SetExpanded(!ViewModel.IsNoTripsVisible);
                        break;
                }
            };
#pragma warning restore

            set.Apply();
        }

        async void TripHistoryRecyclerViewScrollChange(object sender, ScrollChangeEventArgs e)
        {
            var adapter = (MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)_tripHistoryRecyclerView.Adapter;
            var layoutManager = (AndroidX.RecyclerView.Widget.LinearLayoutManager)_tripHistoryRecyclerView.GetLayoutManager();
            // Both lookups return -1 when no row is completely visible.
            var firstCompletelyVisibleItem = layoutManager.FindFirstCompletelyVisibleItemPosition();
            var lastVisibleItem = layoutManager.FindLastCompletelyVisibleItemPosition();
            var itemCount = adapter.ItemCount;

            // The elevation shows as soon as row 0 is not completely visible, which includes the
            // -1 case.
            SetSeparatorsVisibility(firstCompletelyVisibleItem != 0);

            // For example, with 20 items the load runs when row 19 is fully visible; with 0 items
            // the position is -1, which equals 0 - 1, so a load also runs.
            if (lastVisibleItem == itemCount - 1)
            {
                await ViewModel.LoadTrips();
            }
        }

        private void SetSeparatorsVisibility(bool isHeaderSeparatorVisible)
        {
            // The 3dp elevation is converted to pixels for this context; no separator means zero
            // elevation.
            _appBarLayout.Elevation = isHeaderSeparatorVisible ? DensityHelper.DpToPx(3, Context) : 0;
        }
    }
}
