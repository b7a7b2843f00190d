/*
 * Map tab of the main view: it inflates and binds the reservation layout, builds a bottom drawer
 * and a toast carousel, and subscribes to reservation, passcode and trip messages. A Google
 * MapView is created lazily, only once a reservation exists, and handed to a shared map controller
 * that hides the loading overlay when ready. Drawer slides and toast changes both run
 * UpdateAttachedDrawerViewsPositions, keeping the toasts and the my-location button stacked above
 * the drawer's top. A static Instance lets a single toast-service handler always update the newest
 * view.
 */
using Android.App;
using Android.Gms.Maps;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Misc.Toast;
using MelriFen.Core.ViewModels.Reservation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Linq;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business.Toast;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;
using MvvmCross.Plugin.Messenger;
using MelriFen.Core.Services.Internal;
using Android.Content;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Android.Views.Reservation
{
    /// <summary>
    /// Provides all the UI and interactions for the map.
    /// </summary>
    [MvxTabLayoutPresentation(
        TabLayoutResourceId = Resource.Id.navigation,
        ViewPagerResourceId = Resource.Id.viewpager,
        Title = "Tab",
        ActivityHostViewModelType = typeof(MelriFen.Core.ViewModels.MainViewModel))]
    [Activity(Theme = "@style/MyTheme")]
    [Register("melriFen.android.views.ReservationView")]
    public class ReservationView : BaseFragment<ReservationMapViewModel>
    {
        /// <summary>
        /// Set in OnCreateView; the toast handler and UpdateAttachedDrawerViewsPositions read it
        /// rather than this.
        /// </summary>
        public static ReservationView Instance { get; private set; }

        /// <summary>
        /// Passed with the next value to ReservationDrawer.Initialize as the peek and half-expanded
        /// heights.
        /// </summary>
        private static readonly float ReservationDrawerPeekHeight = 188f;
        private static readonly float ReservationDrawerHalfExpandeddHeight = 260f;
        /// <summary>
        /// Minimum width and height given to the MapView before it is laid out.
        /// </summary>
        private const int InitialDimension = 25;

        private ConstraintLayout _noActiveReservationLayout;
        private Button _myLocationButton;
        private ReservationMapController _reservationMapController;
        private ReservationDrawer _reservationDrawer;
        private ToastCarouselView _reservationToasts;
        /// <summary>
        /// Kept because the MapView may be created later, when a reservation arrives, and its
        /// OnCreate needs this saved state.
        /// </summary>
        private Bundle _initialBundle;
        private RelativeLayout _container;
        /// <summary>
        /// Guards against adding more than one MapView per fragment instance.
        /// </summary>
        private bool _isAdded;
        private ConstraintLayout _loadingOverlayBackground;
        /// <summary>
        /// The toast service whose ToastsChanged already has a handler, so each service gets one
        /// handler no matter how many views are created.
        /// </summary>
        private static IToastService _toastsChangedSubscribedService;

        /// <summary>
        /// Order matters: SetBindings assigns _myLocationButton and _container, which the drawer
        /// positioning and map creation below rely on.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,  Bundle savedInstanceState)
        {
            Instance = this;
            base.OnCreateView(inflater, container, savedInstanceState);

            _initialBundle = savedInstanceState;

            var view = this.BindingInflate(Resource.Layout.fragment_reservation, null);
            SetBindings(view);

            _reservationDrawer = new ReservationDrawer(ViewModel.ReservationDrawerViewModel);
            var toastService = Mvx.IoCProvider.Resolve<IToastService>();
            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

            // The as cast yields null if the registered controller is of another type.
            _reservationMapController = Mvx.IoCProvider.Resolve<IReservationMapController>() as ReservationMapController;

            _reservationToasts = new ToastCarouselView(Context);

            (view as CoordinatorLayout)?.AddView(_reservationToasts);

            // Initialization comes before the Slide subscription and first positioning, which read
            // the drawer's TopYFromBottom.
            _reservationDrawer.Initialize(view, ReservationDrawerPeekHeight, ReservationDrawerHalfExpandeddHeight, _reservationMapController);

            // Seeds the carousel with the toasts already present; later changes come through
            // ToastsChanged.
            _reservationToasts.UpdateData(toastService.ReservationToasts.ToList());
            _reservationDrawer.Slide += (s, a) => UpdateAttachedDrawerViewsPositions();
            // Runs once so the toasts and button start at the drawer's resting position before any
            // slide.
            UpdateAttachedDrawerViewsPositions();
            _noActiveReservationLayout = view.FindViewById<ConstraintLayout>(Resource.Id.borderlessReservationOverlay);

            // Only the reservation message is marshalled to the main thread; the other two
            // handlers just move the map camera through the controller.
            messenger.SubscribeOnMainThread<CurrentReservationsUpdatedMessage>(OnCurrentReservationUpdatedMessageChanged, MvxReference.Strong);
            messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted, MvxReference.Strong);
            messenger.Subscribe<TripStartedMessage>(OnTripStartedMessage, MvxReference.Strong);

            // Initial state from the view model; an existing reservation creates the map right
            // away, null shows the overlay.
            ManageSubviewVisibility(ViewModel.CurrentReservation);

            // The service can raise this off the UI thread, so the view updates are posted to the
            // main thread. The handler is added once per service and updates the current Instance.
            if (_toastsChangedSubscribedService != toastService)
            {
                _toastsChangedSubscribedService = toastService;
                toastService.ToastsChanged += (s, a) =>
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // Read at run time, so a view created after the subscribing one still
                        // receives the update.
                        var current = Instance;
                        current._reservationToasts.UpdateData(toastService.ReservationToasts.ToList());
                        current.UpdateAttachedDrawerViewsPositions();
                    });
                };
            }

            return view;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Static flag on the view model type; nothing here sets it back to false.
            ReservationMapViewModel.IsAndroidFragmentAttached = true;
        }

        private void OnTripStartedMessage(TripStartedMessage obj)
        {
            // Both trip start and passcode completion recenter the map on the reserved asset.
            _reservationMapController.MoveToReservedAssetLocation();
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            _reservationMapController.MoveToReservedAssetLocation();
        }

        /// <summary>
        /// Only the first reservation counts. Reserved or Finished repositions the attached views;
        /// visibility is always refreshed. An empty list gives null, which shows the overlay and
        /// creates no map.
        /// </summary>
        private void OnCurrentReservationUpdatedMessageChanged(CurrentReservationsUpdatedMessage obj)
        {
            if (obj.Parameter.FirstOrDefault()?.ReservationStatus == Api.Enum.ReservationStatus.Reserved ||
               obj.Parameter.FirstOrDefault()?.ReservationStatus == Api.Enum.ReservationStatus.Finished)
            {
                UpdateAttachedDrawerViewsPositions();
            }

            ManageSubviewVisibility(obj.Parameter.FirstOrDefault());
        }


        /// <summary>
        /// Posted to the main thread. With a reservation, a MapView is built once and added to
        /// _container; later calls only toggle the overlay. Example: null first shows the overlay,
        /// a reservation then adds the map and hides it, and null again shows it without removing
        /// the map.
        /// </summary>
        private void ManageSubviewVisibility(Api.Dto.ReservationDto reservationDto)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (reservationDto != null && !_isAdded)
                {
                    GoogleMapOptions mapOptions = new GoogleMapOptions();
                    global::Android.Gms.Maps.MapView mapFragment = new global::Android.Gms.Maps.MapView(Context, mapOptions);

                    mapFragment.LayoutParameters = new ViewGroup.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.MatchParent
                    );

                    mapFragment.SetMinimumWidth(InitialDimension);
                    mapFragment.SetMinimumHeight(InitialDimension);

                    var mapReady = new ReservationMapReady(_reservationMapController, Context);

                    mapReady.Loaded += (_, __) =>
                    {
                        _loadingOverlayBackground.Visibility = ViewStates.Gone;
                    };

                    // The MapView is not hosted by a map fragment, so its lifecycle is driven by
                    // hand: create with the saved bundle and resume before requesting the map.
                    mapFragment.OnCreate(_initialBundle);
                    mapFragment.OnResume();

                    mapFragment.GetMapAsync(mapReady);
                    _container.AddView(mapFragment);
                    _isAdded = true;
                }

                // Set directly here as well as through the HasNoActiveReservation binding, so
                // whichever runs last decides.
                _noActiveReservationLayout.Visibility = reservationDto != null ? ViewStates.Gone : ViewStates.Visible;
            });
        }

        /// <summary>
        /// Lookups go through the inflated fragment view, not an activity.
        /// </summary>
        private void SetBindings(View view)
        {
            var bindingSet = this.CreateBindingSet<ReservationView, ReservationMapViewModel>();

            _noActiveReservationLayout = view.FindViewById<ConstraintLayout>(Resource.Id.borderlessReservationOverlay);
            _myLocationButton = view.FindViewById<Button>(Resource.Id.myLocationButton);
            bindingSet.Bind(_myLocationButton).For(t => t.BindClick()).To(vm => vm.ShowMyLocationCommand);

            bindingSet.Bind(_noActiveReservationLayout)
                     .For(t => t.Visibility)
                     .To(vm => vm.HasNoActiveReservation)
                     .WithConversion<BooleanToVisibiltyValueConverter>();

            // Keeps the no-reservation overlay above siblings such as the map added later.
            _noActiveReservationLayout.BringToFront();

            _loadingOverlayBackground = view.FindViewById<ConstraintLayout>(Resource.Id.loadingOverlayBackground);

            var btnSearch = view.FindViewById<MainButton>(Resource.Id.btn_search);
            bindingSet.Bind(btnSearch).For(t => t.BindClick()).To(vm => vm.SearchCommand);
            bindingSet.Bind(btnSearch).For(x => x.Text).ToFlyLocalizationId("Search").OneWay();

            var btnMyTrips = view.FindViewById<MainButton>(Resource.Id.btn_my_trips);
            // The color resource is read as a string and parsed into a Color.
            btnMyTrips.SetTextColor(global::Android.Graphics.Color.ParseColor(Resources.GetString(Resource.Color.black)));
            bindingSet.Bind(btnMyTrips).For(t => t.BindClick()).To(vm => vm.MyTripsCommand);
            bindingSet.Bind(btnMyTrips).For(x => x.Text).ToFlyLocalizationId("MyTrips").OneWay();
            bindingSet.Bind(btnMyTrips)
                     .For(t => t.Visibility)
                     .To(vm => vm.MyTripsButtonVisible)
                     .WithConversion<BooleanToVisibiltyValueConverter>();

            var noActiveReservationText = view.FindViewById<TextView>(Resource.Id.textViewNoActiveReservation);
            bindingSet.Bind(noActiveReservationText).For(v => v.Text).ToFlyLocalizationId("NoActiveReservation").OneWay();
            // Host for the MapView that ManageSubviewVisibility adds.
            _container = view.FindViewById<RelativeLayout>(Resource.Id.complexMapContainer);

            bindingSet.Apply();
        }

        /// <summary>
        /// The toasts sit right on the drawer top; the button is lifted above the toasts' visible
        /// height plus 16 dp, with a 14 dp right margin. Example: TopYFromBottom 300 and toast
        /// height 120 give a bottom margin of 420 plus 16 dp converted to pixels.
        /// </summary>
        private void UpdateAttachedDrawerViewsPositions()
        {
            _reservationToasts.UpdateBottomMargin(_reservationDrawer.TopYFromBottom);
            int toastsVisibleHeight = _reservationDrawer.TopYFromBottom + _reservationToasts.GetVisibleHeight();
            RelativeLayout.LayoutParams myLocationButtonLayoutParams = _myLocationButton.LayoutParameters as RelativeLayout.LayoutParams;
            myLocationButtonLayoutParams.SetMargins(0, 0, DensityHelper.DpToPx(14, Instance.Context), toastsVisibleHeight + DensityHelper.DpToPx(16, Instance.Context));
            _myLocationButton.LayoutParameters = myLocationButtonLayoutParams;
        }

        /// <summary>
        /// Left empty; this view binds through SetBindings(View) during OnCreateView instead.
        /// </summary>
        protected override void SetBindings()
        {

        }

        /// <summary>
        /// Used only as the map-ready callback passed to GetMapAsync.
        /// </summary>
        private class ReservationMapReady : MvvmCross.Platforms.Android.Views.Fragments.MvxFragment, IOnMapReadyCallback
        {
            private readonly ReservationMapController _controller;
            private readonly Context _context;

            public event EventHandler Loaded;

            public ReservationMapReady(ReservationMapController controller, Context context)
            {
                _controller = controller;
                _context = context;
            }

            /// <summary>
            /// Loaded fires only after the controller has finished setting up the map.
            /// </summary>
            public async void OnMapReady(GoogleMap googleMap)
            {
                await _controller.SetMapInstance(googleMap, _context);
                Loaded?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
