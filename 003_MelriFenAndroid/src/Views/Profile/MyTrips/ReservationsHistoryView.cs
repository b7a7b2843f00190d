/*
 * Shows the reservation history as a fragment pushed onto the back stack with slide animations.
 * OnCreateView inflates the layout and sets up a collapsing toolbar whose title starts disabled.
 * SetBindings needs that inflated View, since it looks up the trips list, the loading indicator
 * and the localized empty-state texts. It then subscribes to the view model so that each
 * MyDataFlat change recomputes the empty state. OnDestroyView removes that subscription.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Converters;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MelriFen.Core.Extensions;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.MyTrips
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, 
        EnterAnimation = Resource.Animation.design_bottom_in, ExitAnimation = Resource.Animation.nav_default_exit_anim,
        PopEnterAnimation = Resource.Animation.nav_default_pop_enter_anim, PopExitAnimation = Resource.Animation.design_bottom_out)]
    public class ReservationsHistoryView : BaseFragment<Core.ViewModels.Profile.MyTrips.ReservationsHistoryViewModel>
    {
        private CollapsingToolbarLayout _collapsingToolbar;
        /// <summary>
        /// The handler is kept so that the same delegate can be detached in OnDestroyView and
        /// before any re-subscription in SetBindings. Repeated SetBindings calls therefore never
        /// stack handlers.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _viewModelPropertyChanged;

        public override void OnDestroyView()
        {
            if (_viewModelPropertyChanged != null && ViewModel != null)
            {
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
            }
            _viewModelPropertyChanged = null;
            base.OnDestroyView();
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
     
            // A null root inflates the view detached, and it is returned for the fragment to
            // attach.
            var view = this.BindingInflate(Resource.Layout.fragment_trips_history, null);
            var toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_history);
            _collapsingToolbar = view.FindViewById<CollapsingToolbarLayout>(Resource.Id.collapsingToolbar_history);
            // The toolbar's own title is blanked, and the collapsing title stays disabled until
            // UpdateNoTrips finds trips.
            toolbar.Title = "";
            SetupNavigationBar(
                view,
                Resource.Id.toolbar_history,
                Resource.Id.collapsingToolbar_history,
                "ReservationsHistoryViewModel.MyTrips".GetTranslated());
            _collapsingToolbar.TitleEnabled = false;

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ReservationsHistoryView, Core.ViewModels.Profile.MyTrips.ReservationsHistoryViewModel>();
            var tripsListView = View.FindViewById<MyTripsListView>(Resource.Id.fragment_trips_history_list);
                // The list is bound to the flattened MyDataFlat collection, with each row inflated
                // from item_trip.
                tripsListView.SetViewModel(ViewModel);
            tripsListView.ItemTemplateId = Resource.Layout.item_trip;
            set.Bind(tripsListView).For(i => i.ItemsSource).To(vm => vm.MyDataFlat);
                {
                    // Tapping a row runs the details command with the tapped item.
                    tripsListView.ItemClick = ViewModel.ShowReservationHistoryDetailsCommand;
                }
            tripsListView.NestedScrollingEnabled = false;

            var progressBar = View.FindViewById<global::Android.Widget.ProgressBar>(Resource.Id.shimmering_trips_history);
            // The loading indicator stays in the layout and is faded in and out through alpha
            // rather than removed.
            set.Bind(progressBar).For(t => t.Alpha).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyAlphaConverter>();

            var noTripsheader = View.FindViewById<TextView>(Resource.Id.fragment_trips_no_trips_header);
            set.Bind(noTripsheader).For(t => t.Text).ToFlyLocalizationId("NoTripsHeader").OneWay();

            var noTripsSubHeader = View.FindViewById<TextView>(Resource.Id.fragment_trips_no_trips_subheading);
            set.Bind(noTripsSubHeader).For(t => t.Text).ToFlyLocalizationId("NoTripsSubheader").OneWay();
            
            var noTripsView = View.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.no_trips_layout);
            // The empty-state block starts hidden and is shown only by UpdateNoTrips.
            noTripsView.Visibility = ViewStates.Gone;


            set.Apply();
            // A handler left over from an earlier call is removed before the new one replaces it.
            if (_viewModelPropertyChanged != null)
            {
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
            }
            _viewModelPropertyChanged = (s, a) =>
            {
                // Only a change notification for the MyDataFlat property itself triggers an
                // update.
                if (a.PropertyName == nameof(ViewModel.MyDataFlat))
                {
                    UpdateNoTrips();
                }
            };
            ViewModel.PropertyChanged += _viewModelPropertyChanged;
        }

        /// <summary>
        /// The empty state is derived from the item count. With 0 trips, the empty layout is
        /// visible, the collapsing title is off and nested scrolling is disabled. With 3 trips, the
        /// empty layout is gone, the title is on and nested scrolling is enabled.
        /// </summary>
        private void UpdateNoTrips()
        {
            View.FindViewById<ConstraintLayout>(Resource.Id.no_trips_layout).Visibility = ViewModel.MyDataFlat.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            _collapsingToolbar.TitleEnabled = ViewModel.MyDataFlat.Count != 0;

            var tripsList = View.FindViewById<MyTripsListView>(Resource.Id.fragment_trips_history_list);
            tripsList.NestedScrollingEnabled = ViewModel.MyDataFlat.Count > 0;
        }
    }
}
