/*
 * Shows the details of one finished trip: a static route map, trip facts, pricing, payments,
 * discounts, and receipt and help actions. OnCreateView inflates the layout and starts the map,
 * whose ready callback hands the GoogleMap to a map controller resolved from the IoC container.
 * SetBindings then wires the widgets to the view model. It also listens to PropertyChanged to
 * rebuild the payment and pricing rows by hand and to switch the receipt button into a loading
 * state. The controller receives the trip record both through a binding and from the map callback.
 * Once the view model reports no price, the content group is hidden for the rest of the fragment's
 * life.
 */
using Android.Content;
using Android.Content.Res;
using Android.Gms.Maps;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Api.Models;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    /// <summary>
    /// Places the fragment in the activity's root content container and adds it to the back stack,
    /// so Back pops it with the reverse slide animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_left_in,
        ExitAnimation = Resource.Animation.slide_left_out,
        PopEnterAnimation = Resource.Animation.slide_right_in,
        PopExitAnimation = Resource.Animation.slide_right_out)]
    public class TripHistoryDetailsView : BaseFragment<TripHistoryDetailsViewModel>
    {
        /// <summary>
        /// Given in dp and converted to pixels in the scroll handler. The toolbar gets this
        /// elevation only while the content is scrolled away from the top.
        /// </summary>
        private const float ToolbarElevationScrolled = 3f;

        /// <summary>
        /// Resolved once in the constructor. It is null when the IoC provider is null or the
        /// resolved service is not this concrete type; the binding and the map callback both check
        /// for that and skip it.
        /// </summary>
        private readonly TripHistoryDetailsMapController _reservationCompletedMapController;

        /// <summary>
        /// Latch that makes HideContentAfterFirstWrapper act only once, although PropertyChanged
        /// keeps calling it.
        /// </summary>
        private bool _pricingContentHidden;

        /// <summary>
        /// Filled by PopulatePayments and PopulatePricingList with views built in code rather than
        /// through bindings.
        /// </summary>
        private LinearLayout _paymentsList;
        private LinearLayout _pricingList;
        
        private NestedScrollView _mainScroll;
        /// <summary>
        /// Created in OnCreateView before any view model is available; SetBindings gives it the
        /// view model later.
        /// </summary>
        private TripHistoryMapCallback _mapCompletedReadyCallback;
        private AppliedDiscountsRecyclerView _appliedDiscountsRecyclerView;
        private ProgressBar _receiptLoader;
        /// <summary>
        /// Looked up lazily by SetReceiptLoaderActive the first time the receipt state changes.
        /// </summary>
        private CachedImage _receiptButtonIcon;
        private TextView _receiptButtonTitle;
        
        public TripHistoryDetailsView() 
        {
            // The `as` cast yields null if the registered implementation is a different type.
            _reservationCompletedMapController = MvvmCross.Mvx.IoCProvider?.Resolve<ITripHistoryDetailsMapController>() as TripHistoryDetailsMapController;
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflation happens through BindingInflate instead, so that the widgets join this
            // fragment's binding context. The null root keeps the view from being attached to the
            // container here.
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.trip_history_details_view, null);

            SetupNavigationBar(view, Resource.Id.navigation_bar_status_bar, string.Empty);
            // The callback stores the main activity instance as the context it passes to the map
            // controller.
            _mapCompletedReadyCallback = new TripHistoryMapCallback(_reservationCompletedMapController, MainView.Instance);
            var mapView = view.FindViewById<global::Android.Gms.Maps.MapView>(Resource.Id.trip_history_details_view_map);
            // Passing null means no saved map state is restored. OnResume is called straight away
            // so the MapView is running when the map is requested.
            mapView.OnCreate(null);
            mapView.OnResume();
            // OnMapReady on the callback runs later, once the GoogleMap instance exists.
            mapView.GetMapAsync(_mapCompletedReadyCallback);
            
            return view;
        }

        protected override void SetBindings()
        {
            // Bindings need both the inflated view and the view model; without either, nothing is
            // wired.
            if (View == null || ViewModel == null)
                return;
            
            var bindings = this.CreateBindingSet<TripHistoryDetailsView, TripHistoryDetailsViewModel>();
            
            var toolbar = View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.navigation_bar_status_bar);
            // Set once rather than bound, so the title keeps the id the view model had at this
            // moment.
            toolbar.Title = ViewModel.HistoryRecordId;

            bindings.Bind(View.FindViewById<ImageButton>(Resource.Id.back_button))
                .For(t => t.BindClick())
                .To(vm => vm.BackCommand);
            
            bindings.Bind(View.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.global_loader))
                .For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.full_name))
                .For(t => t.Text)
                .To(vm => vm.FullName);
            bindings.Bind(View.FindViewById<CachedImage>(Resource.Id.main_details_object_image))
                .For(t => t.ImagePath)
                .To(vm => vm.AssetImage);
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.history_duration))
                .For(t => t.Text)
                .To(vm => vm.Duration);
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.history_distance))
                .For(t => t.Text)
                .To(vm => vm.Distance);
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.start_address))
                .For(t => t.Text)
                .To(vm => vm.StartAddress)
                .OneWay();
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.end_address))
                .For(t => t.Text)
                .To(vm => vm.EndAddress)
                .OneWay();
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.vehicle_registration_number))
                .For(t => t.Text)
                .To(vm => vm.NumberPlate)
                .OneWay();
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.start_date))
                .For(t => t.Text)
                .To(vm => vm.StartDate)
                .OneWay();
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.end_date))
                .For(t => t.Text)
                .To(vm => vm.EndDate)
                .OneWay();
            // Receives the localized "TotalPrice" text, not an amount; the amount goes to
            // total_price_value.
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.total_price))
                .For(t => t.Text).ToFlyLocalizationId("TotalPrice");
            bindings.Bind(View.FindViewById<CardView>(Resource.Id.receipt_button))
                .For(t => t.BindClick())
                .To(vm => vm.OpenReceiptUrlCommand);
            bindings.Bind(View.FindViewById<Group>(Resource.Id.receipt_button_wrapper))
                .For(t => t.Visibility)
                .To(vm => vm.ReceiptButtonVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.help_button_title))
                .For(t => t.Text)
                .ToFlyLocalizationId("GetHelp");
            bindings.Bind(View.FindViewById<CardView>(Resource.Id.help_button))
                .For(t => t.BindClick())
                .To(vm => vm.OpenHelpCenterCommand);
            
            // Unpaid balance message
            bindings.Bind(View.FindViewById<MainButton>(Resource.Id.unpaid_balance_open_help))
                .For(t => t.BindClick())
                .To(vm => vm.OpenHelpCenterCommand);
            // Uses the same ReceiptButtonVisible flag as receipt_button_wrapper, but with
            // converter parameter true, the form this method uses wherever a group should be
            // hidden while its flag is set.
            bindings.Bind(View.FindViewById<Group>(Resource.Id.unpaid_balance_open_help_container))
                .For(t => t.Visibility)
                .To(vm => vm.ReceiptButtonVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.unpaid_balance_open_help_label))
                .For(t => t.Text)
                .ToFlyLocalizationId("GetHelp");
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.trip_cost_message))
                .For(t => t.Text)
                .ToFlyLocalizationId("Summary");
            
            bindings.Bind(View.FindViewById<Group>(Resource.Id.unpaid_balance_message))
                .For(t => t.Visibility)
                .To(vm => vm.HasUnpaidBalance)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            // "Or" yields true when there are no discounts, data is still loading, or there is no
            // price. With parameter true, the section is hidden in any of those cases. For
            // example, loading with two discounts gives true.
            bindings.Bind(View.FindViewById<Group>(Resource.Id.discounts_container))
                .For(t => t.Visibility)
                .ByCombining("Or", vm => vm.NoAppliedDiscounts, vm => vm.IsLoading, vm => vm.HasNoPrice)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
            bindings.Bind(View.FindViewById<Group>(Resource.Id.payments_container))
                .For(t => t.Visibility)
                .ByCombining("Or", vm => vm.NoPayments, vm => vm.IsLoading, vm => vm.HasNoPrice)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.unpaid_balance_message_value))
                .For(t => t.Text)
                .To(vm => vm.UnpaidBalance);
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.applied_discounts_title))
                .For(t => t.Text)
                .ToFlyLocalizationId("AppliedDiscounts");
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.discount_label))
                .For(t => t.Text)
                .ToFlyLocalizationId("Discount");
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.discount_value))
                .For(t => t.Text)
                .To(vm => vm.DiscountPrice);
            
            var totalTitle = View.FindViewById<TextView>(Resource.Id.total_price_title);
            
            bindings.Bind(totalTitle)
                .For(t => t.Text).ToFlyLocalizationId("TotalPrice");
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.total_price_value))
                .For(t => t.Text)
                .To(vm => vm.TotalPrice);
            
            var totalWithSubscriptionTitle = View.FindViewById<TextView>(Resource.Id.total_price_with_subscription_title);
            
            bindings.Bind(totalWithSubscriptionTitle)
                .For(t => t.Text)
                .ToFlyLocalizationId("TotalPriceWithSubscription");
            // "And" requires both flags. With no price, the subscription total stays hidden even
            // when a subscription was used.
            bindings.Bind(totalWithSubscriptionTitle)
                .For(t => t.Visibility)
                .ByCombining("And", 
                    vm => vm.SubscriptionUsed, 
                    vm => vm.HasPrice)
                .WithConversion(new BooleanToVisibiltyValueConverter());

            var totalWithSubscriptionLabel = View.FindViewById<TextView>(Resource.Id.total_price_with_subscription_value);
            
            bindings.Bind(totalWithSubscriptionLabel)
                .For(t => t.Text)
                .To(vm => vm.TotalPriceWithSubscription);
            bindings.Bind(totalWithSubscriptionLabel)
                .For(t => t.Visibility)
                .ByCombining("And", 
                    vm => vm.SubscriptionUsed, 
                    vm => vm.HasPrice)
                .WithConversion(new BooleanToVisibiltyValueConverter());
            
            // Payments
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.payments_title))
                .For(t => t.Text)
                .ToFlyLocalizationId("PaymentsSection");
            bindings.Bind(View.FindViewById<FrameLayout>(Resource.Id.forgot_items_button))
                .For(t => t.BindClick())
                .To(vm => vm.ForgotBelongingsCommand);
            bindings.Bind(View.FindViewById<Group>(Resource.Id.forgot_wrapper))
                .For(t => t.Visibility)
                .To(vm => vm.IsForgotBelongingsVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            
            // Forgot message
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.forgot_title))
                .For(t => t.Text)
                .ToFlyLocalizationId("ForgotBelongingsTitle");
            bindings.Bind(View.FindViewById<TextView>(Resource.Id.forgot_message))
                .For(t => t.Text)
                .ToFlyLocalizationId("ForgotBelongingsMessage");
            
            // Bound to IsLoading with parameter true, opposite to the global_loader binding, so
            // the content and the loader take turns on screen.
            _mainScroll = View.FindViewById<NestedScrollView>(Resource.Id.main_nested_scroll);
            bindings.Bind(_mainScroll)
                .For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
            // Recomputed on every scroll event: ScrollY 0 gives a flat toolbar, and any other
            // offset gives the fixed elevation converted to pixels for this context.
            _mainScroll.ScrollChange += (_, e) =>
            {
                toolbar.Elevation = e.ScrollY == 0
                    ? 0
                    : DensityHelper.DpToPx(ToolbarElevationScrolled, Context);
            };
            
            _appliedDiscountsRecyclerView = View.FindViewById<AppliedDiscountsRecyclerView>(Resource.Id.trip_history_applied_discounts_list);
            // Each discount row is inflated from this layout.
            _appliedDiscountsRecyclerView.ItemTemplateId =
                Resource.Layout.history_pricing_item_row;
            
            bindings.Bind(_appliedDiscountsRecyclerView)
                .For(t => t.ItemsSource)
                .To(vm => vm.Discounts);
            // Same three-flag rule as discounts_container, so the list and its container hide
            // together.
            bindings.Bind(_appliedDiscountsRecyclerView)
                .For(t => t.Visibility)
                .ByCombining("Or", vm => vm.NoAppliedDiscounts, vm => vm.IsLoading, vm => vm.HasNoPrice)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
            // Cached for the PropertyChanged handler, which rebuilds these lists outside the
            // binding set.
            _paymentsList = View.FindViewById<LinearLayout>(Resource.Id.payments_items);
            _pricingList = View.FindViewById<LinearLayout>(Resource.Id.pricing_items);
            _receiptButtonTitle = View.FindViewById<TextView>(Resource.Id.receipt_button_title);
            bindings.Bind(_receiptButtonTitle).For(t => t.Text).ToFlyLocalizationId("GetReceipt");
            var payNowMainButton = View.FindViewById<MainButton>(Resource.Id.pay_now_main_button);
            bindings.Bind(payNowMainButton).For(t => t.Text).ToFlyLocalizationId("PayNowButton");
            bindings.Bind(payNowMainButton).For(t => t.BindClick()).To(vm => vm.PayNowCommand);
            // Skipped when the controller could not be resolved. The map callback then also does
            // nothing, because it holds the same null controller.
            if (_reservationCompletedMapController != null)
            {
                bindings
                    .Bind(_reservationCompletedMapController)
                    .For(x => x.LastCompletedReservation)
                    .To(vm => vm.HistoryRecord);
            }

            // Null only if OnCreateView did not run. The view model lets the callback read
            // HistoryRecord when the map becomes ready.
            if (_mapCompletedReadyCallback != null)
                _mapCompletedReadyCallback.HistoryViewModel = ViewModel;
            
            // HasNoPrice is checked first on every property change. Once it is true, each later
            // event ends there, so payments, pricing, discount refresh and receipt loader updates
            // are no longer handled.
            ViewModel.PropertyChanged += (_, e) =>
            {
                if (ViewModel.HasNoPrice)
                {
                    HideContentAfterFirstWrapper();
                    return;
                }

                if (e.PropertyName == nameof(ViewModel.HistoryRecord))
                {
                    // Only greys the total title when no subscription was used; no branch here
                    // sets it back.
                    if (!ViewModel.SubscriptionUsed)
                    {
                        totalTitle.SetTextColor(Color.ParseColor(Resources.GetString(Resource.Color.base_gray)));
                    }
                } 
                else if (e.PropertyName == nameof(ViewModel.IsLoading))
                {
                    if (!ViewModel.IsLoading)
                    {
                        // Refreshes the discount rows once loading finishes; Adapter may still be
                        // null if nothing has been bound.
                        _appliedDiscountsRecyclerView.Adapter?.NotifyDataSetChanged();
                    }
                }
                else if (e.PropertyName == nameof(ViewModel.Payments))
                {
                    PopulatePayments();
                }
                else if (e.PropertyName == nameof(ViewModel.Pricings))
                {
                    PopulatePricingList();
                }
                else if (e.PropertyName == nameof(ViewModel.IsGeneratingReceipt))
                {
                    // Passes the fragment's root view so the receipt widgets can be looked up on
                    // first use.
                    SetReceiptLoaderActive(View, ViewModel.IsGeneratingReceipt);
                }
            };
            
            bindings.Apply();
        }

        /// <summary>
        /// Finds the spinner, icon and title on the first call and caches them. True shows only the
        /// spinner; false hides the spinner and shows the icon and title again.
        /// </summary>
        private void SetReceiptLoaderActive(View view, bool isActive)
        {
            if (_receiptLoader == null)
                _receiptLoader = view.FindViewById<ProgressBar>(Resource.Id.receipt_button_progressbar);

            if (_receiptButtonIcon == null)
                _receiptButtonIcon = view.FindViewById<CachedImage>(Resource.Id.receipt_button_icon);

            if (_receiptButtonTitle == null)
                _receiptButtonTitle = view.FindViewById<TextView>(Resource.Id.receipt_button_title);
            
            if (isActive)
            {
                _receiptLoader.Visibility = ViewStates.Visible;
                _receiptButtonIcon.Visibility = ViewStates.Gone;
                _receiptButtonTitle.Visibility = ViewStates.Gone;
            }
            
            else
            {
                _receiptLoader.Visibility = ViewStates.Gone;
                _receiptButtonIcon.Visibility = ViewStates.Visible;
                _receiptButtonTitle.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Does nothing before the view exists, if the scroll view was never found, or after the
        /// first run. Otherwise it hides content_group and tints the scroll background, which stays
        /// that way for this fragment.
        /// </summary>
        private void HideContentAfterFirstWrapper()
        {
            if (View == null || _mainScroll == null || _pricingContentHidden)
                return;

            View
                .FindViewById<Group>(Resource.Id.content_group)
                .Visibility = ViewStates.Gone;
            _mainScroll.BackgroundTintList =
                ColorStateList.ValueOf(Color.ParseColor(Resources.GetString(Resource.Color.gray_6)));

            _pricingContentHidden = true;
        }

        /// <summary>
        /// Rebuilds the whole list on each Payments change: old rows are removed first, then one
        /// row is added per item. An empty collection leaves the list empty.
        /// </summary>
        private void PopulatePayments()
        {
            if (ViewModel == null || _paymentsList?.Context == null)
                return;
            
            _paymentsList.RemoveAllViews();

            foreach (var pricingItem in ViewModel.Payments)
            {
                var priceItemViewModel = new TripHistoryPaymentsItemView(_paymentsList.Context, pricingItem);
                _paymentsList.AddView(priceItemViewModel);
            }
        } 
        
        /// <summary>
        /// Same rebuild as PopulatePayments, using Pricings and the pricing row view.
        /// </summary>
        private void PopulatePricingList()
        {
            if (ViewModel == null || _pricingList?.Context == null)
                return;
            
            _pricingList.RemoveAllViews();

            foreach (var pricingItem in ViewModel.Pricings)
            {
                var priceItemViewModel = new TripHistoryPricingsItemView(_pricingList.Context, pricingItem);
                _pricingList.AddView(priceItemViewModel);
            }
        }

        /// <summary>
        /// Bridges the map's ready event to the controller. HistoryViewModel starts null and is set
        /// by SetBindings, which may run before or after the map is ready.
        /// </summary>
        private sealed class TripHistoryMapCallback : MvxFragment, IOnMapReadyCallback
        {
            private readonly TripHistoryDetailsMapController _controller;
            private readonly Context _context;
            
            public TripHistoryDetailsViewModel HistoryViewModel { get; set; }
            
            public TripHistoryMapCallback(TripHistoryDetailsMapController controller, Context context)
            {
                _controller = controller;
                _context = context;
            }

            /// <summary>
            /// Returns without configuring the map if either the context or the controller is
            /// missing.
            /// </summary>
            public void OnMapReady(GoogleMap googleMap)
            {
                if (_context == null || _controller == null)
                    return;
                
                // All gestures are turned off, so the map is a fixed picture of the route.
                googleMap.UiSettings.SetAllGesturesEnabled(false);
                // The controller gets the map before the record, so that assigning the record
                // below finds a map already set.
                _controller.SetMapInstance(googleMap, _context);
                // Null when SetBindings has not run yet or the record has not loaded; the binding
                // on LastCompletedReservation delivers it later in that case.
                if (HistoryViewModel?.HistoryRecord != null)
                    _controller.LastCompletedReservation = HistoryViewModel.HistoryRecord;
            }
        }
    }
}
