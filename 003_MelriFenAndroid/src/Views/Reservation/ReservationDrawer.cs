/*
 * Runs the reservation bottom sheet shown over the map. It inflates a bound layout, attaches it to
 * a CoordinatorLayout under a BottomSheetBehavior, and keeps the sheet's peek height, its
 * half-expanded ratio and the map's padding in step with the content. Initialize must be called
 * first: it builds the view through OnCreateView, which wires the bindings and view-model
 * listeners, and then starts the sheet hidden. Property changes on the view model drive the status
 * transitions (header, buttons, pricing panels, constraints), the parking toast and the intercom
 * list, and ResetReservation undoes them when the reservation disappears. A nested callback turns
 * sheet movement into Slide and StateChanged events and keeps the sheet from being hidden unless
 * ShouldBeHidden is set.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Animation;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using AndroidX.CoordinatorLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Views.Map.AssetDrawer;
using MelriFen.Api.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Reservation;
using Google.Android.Material.BottomSheet;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using static MelriFen.Android.Utils.DensityHelper;
using Color = Android.Graphics.Color;
using View = Android.Views.View;

namespace MelriFen.Android.Views.Reservation
{
    /// <summary>
    /// Fragment-backed bottom sheet for the current reservation. It also listens for global layout
    /// so it can size the half-expanded state from the header's measured height once that height is
    /// known.
    /// </summary>
    public class ReservationDrawer : BaseFragment<ReservationDrawerViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
    {
        #region Private Members

        /// <summary>
        /// Fixed dp heights that OnGlobalLayout adds to the measured header height to get the
        /// half-expanded sheet height. The toast height is added only for the variant that includes
        /// the parking info row.
        /// </summary>
        private const int HeaderHeightDp = 64;
        private const int ParkingInfoToastHeightDp = 30;
        private const int HandleBackgroundHeightDp = 24;
        private const int AssetContainerBottomMarginDp = 8;
        /// <summary>
        /// Fallback ratio used whenever a computed half-expanded ratio falls outside 0..1, or
        /// before any ratio has been computed.
        /// </summary>
        private const float DefaultHalfExpandedRatio = 0.5f;
        /// <summary>
        /// Used by the callback when no window status bar colour can be read, so Color.ParseColor
        /// always receives a value.
        /// </summary>
        private const string DefaultHeaderTopCornersBackgroundColor = "#000000";

        /// <summary>
        /// Extra dp added to the half-expanded height when the map padding is derived from it. It
        /// is set to 32 in the constructor and is not changed afterwards.
        /// </summary>
        private readonly int ExtraHeightForMapPadding;
        private ReservationDrawerViewModel _viewModel;
        
        private BottomSheetBehavior _bottomSheetBehavior;
        private CardView _hatWrapper;
        private CardView _hatActionButton;
        private ConstraintLayout _pricingPackageActiveView;
        private ConstraintLayout _pricingPackageTariffView;
        private ConstraintLayout _pricingPackageInitialView;
        private ConstraintLayout _reservationDrawerScrollViewConstraintLayout;
        private ConstraintLayout _reservationAssetWalkingDistanceActionWrapper;
        private CoordinatorLayout _parentContainerView;
        /// <summary>
        /// Both heights are in dp as passed to Initialize. They are converted with DpToPx each time
        /// a pixel value is needed.
        /// </summary>
        private float _halfExpandedHeight;
        private float _peekHeight;
        private Group _fuelAndGearboxGroup;
        private Group _paygFranchiseGroup;
        
        private ImageView _cancelIcon;
        private ImageView _finishTripIcon;
        private ImageView _unlockIcon;
        private ImageView _walkingTimeIcon;
        
        private LinearLayout _intercomArticlesLayout;
        private LinearLayout _headerDurationAndDistanceWrapper;
        
        private MainButton _unlockButton;
        
        private CachedImage _fuelIcon;
        private NestedScrollView _contentScrollView;
        
        private ReservationMapController _reservationMapController;
        
        private View _view;
        private View _assetContainerWrapper;
        private View _reservationBottomSheetView;

        private TextView _hatReservedTitle;
        private TextView _hatReservedSubtitle;
        private TextView _hatReservedAndExtendedTitle;
        private TextView _hatReservedAndExtendedSubtitle;
        private TextView _headerStartedPriceTitle;
        private TextView _cancelLabel;
        private TextView _finishTripLabel;
        private TextView _unlockLabel;
        private TextView _vignetteLabel;
        private TextView _walkingTimeLabel;
        private TextView _fuelDistanceText;
        private MainButton _retryUnlockButton;
        private TextView _retryUnlockLabel;
        private ImageView _retryUnlockIcon;

        private View _headerRoundWrapper;
        private ImageView _hatInfoIconOrange;
        
        private ImageView _parkingInfoBackgroundImageView;
        private TextView _parkingInfoTextView;
        private Group _parkingInfoGroup;
        
        /// <summary>
        /// Null until OnGlobalLayout has measured the header. The parking branch of
        /// PropertyChangedSubscription falls back to DefaultHalfExpandedRatio while they are still
        /// null.
        /// </summary>
        private float? _halfExpandedRatioWithParkingToast;
        private float? _halfExpandedRatioWithoutParkingToast;
        /// <summary>
        /// Pixel height of the parking toast, computed on first use and then reused. Every later
        /// show or hide shifts the peek height and TopYFromBottom by this exact amount.
        /// </summary>
        private int? _parkingInfoContainerHeightPx;
        #endregion

        #region Properties
        
        /// <summary>
        /// Distance in pixels from the bottom of the parent container to the top edge of the sheet.
        /// The slide handler, the parking toast toggles and UpdateTopYFromBottom keep it current
        /// for outside listeners.
        /// </summary>
        public int TopYFromBottom { get; private set; }
        /// <summary>
        /// Read by ReservationDrawerCallback: while false, any move to the hidden state is turned
        /// back into collapsed. Only HideView sets it to true and only RestoreView clears it.
        /// </summary>
        public bool ShouldBeHidden { get; private set; }
        /// <summary>
        /// A delegate property rather than an event. The sender is always this drawer; the value is
        /// the sheet's slide offset, or 0 when the layout changed without a slide.
        /// </summary>
        public EventHandler<float> Slide { get; set; }
        #endregion
        
        #region Constructors
        
        /// <summary>
        /// Stores the view model both as the binding DataContext and in a typed field, because the
        /// handlers below read it directly.
        /// </summary>
        public ReservationDrawer(ReservationDrawerViewModel viewModel)
        {
            ExtraHeightForMapPadding = 32;
            DataContext = _viewModel = viewModel;
        }
        
        #endregion
        
        #region Override Methods
        
        /// <summary>
        /// Called by Initialize with the parent container rather than through the fragment manager.
        /// The layout is inflated with no parent; Initialize attaches it afterwards.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _view = this.BindingInflate(Resource.Layout.reservation_drawer, null);
            // The listener stays registered until OnGlobalLayout sees a measured header, so ratios
            // are computed from real sizes and not from the zero sizes before the first layout.
            _view?.ViewTreeObserver?.AddOnGlobalLayoutListener(this);

            // The bindings need the inflated view, so they run here, before the view is returned
            // to Initialize.
            SetBindings(_view);
            
            return _view;
        }

        /// <summary>
        /// Intentionally empty. The binding set is built by the SetBindings(View) overload, which
        /// needs the inflated view passed in.
        /// </summary>
        protected override void SetBindings()
        {
        }

        /// <summary>
        /// Also called directly from the in-use animations, and posted after them, to recompute the
        /// half-expanded ratios as the header margin changes. After the listener has been removed,
        /// these direct calls are the only way the ratios update.
        /// </summary>
        public void OnGlobalLayout()
        {
            // During the first inflate in Initialize, _reservationBottomSheetView is still null,
            // so layouts before the sheet is attached are ignored and the listener stays
            // registered.
            if (_view == null || _parentContainerView == null || _reservationBottomSheetView == null)
            {
                return;
            }

            // The header's round wrapper is the only view this field is ever set to, and its
            // height is what the half-expanded state must reveal.
            _assetContainerWrapper ??= _headerRoundWrapper;

            // A height of zero means the header has not been measured yet. The method returns and
            // keeps listening; the first non-zero measurement removes the listener and continues.
            if (_assetContainerWrapper?.MeasuredHeight > 0)
            {
                _view?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(this);
            }
            else
            {
                return;
            }

            // Example: a header measuring 100dp gives 100 + 24 + 64 + 8 = 196dp. With the 30dp
            // parking toast this becomes 226dp.
            var halfExpandedHeight = PxToDp(_assetContainerWrapper.MeasuredHeight, _reservationBottomSheetView.Context) +
                                     HandleBackgroundHeightDp +
                                     HeaderHeightDp +
                                     AssetContainerBottomMarginDp;

            var halfExpandedHeightWithToast = halfExpandedHeight + ParkingInfoToastHeightDp;

            // The dp totals are converted to pixels and divided by the parent height. For example,
            // if 196dp converts to 392px in a 1600px parent, the ratio is 0.245; 226dp at 452px
            // gives 0.2825.
            _halfExpandedRatioWithoutParkingToast = (float) DpToPx(halfExpandedHeight, _parentContainerView.Context) / _parentContainerView.Height;
            _halfExpandedRatioWithParkingToast = (float) DpToPx(halfExpandedHeightWithToast, _parentContainerView.Context) / _parentContainerView.Height;

            // A header taller than the parent, or a negative parent height, would give an invalid
            // ratio; such values become 0.5.
            if (_halfExpandedRatioWithoutParkingToast > 1f ||
                _halfExpandedRatioWithoutParkingToast < 0f)
            {
                _halfExpandedRatioWithoutParkingToast = DefaultHalfExpandedRatio;
            }

            if (_halfExpandedRatioWithParkingToast > 1f ||
                _halfExpandedRatioWithParkingToast < 0f)
            {
                _halfExpandedRatioWithParkingToast = DefaultHalfExpandedRatio;
            }

            // Applies whichever of the two stored ratios matches the current toast state. Both
            // have values at this point, so the null-forgiving accesses hold.
            _bottomSheetBehavior.HalfExpandedRatio = _viewModel?.IsParkingInfoVisible == true
                ? _halfExpandedRatioWithParkingToast!.Value
                : _halfExpandedRatioWithoutParkingToast!.Value;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The parent must be a CoordinatorLayout: the cast result is dereferenced right away.
        /// Heights are in dp. The view, behaviour and initial map padding are created only on the
        /// first call; the sizing, callback and subscriptions after that block run on every call.
        /// </summary>
        public void Initialize(object parent, float peekHeight, float halfExpandedHeight, ReservationMapController reservationMapController)
        {
            _parentContainerView = parent as CoordinatorLayout;
            _halfExpandedHeight = halfExpandedHeight;
            _peekHeight = peekHeight;
            _reservationMapController = reservationMapController;

            if (_reservationBottomSheetView == null)
            {
                // Inflating here triggers SetBindings, which runs HandleReservationStatusChange
                // before _bottomSheetBehavior exists. That path only animates views and does not
                // touch the behaviour.
                var inflater = LayoutInflater.FromContext(_parentContainerView!.Context);
                
                _reservationBottomSheetView = OnCreateView(inflater, _parentContainerView, null);
                _parentContainerView!.AddView(_reservationBottomSheetView);
                
                // The behaviour is attached through the layout params, so it only takes effect
                // when the added view received CoordinatorLayout params. Full width and height let
                // the sheet span the parent, while PeekHeight and the half-expanded ratio decide
                // how much of it shows.
                _bottomSheetBehavior = new BottomSheetBehavior(_reservationBottomSheetView.Context, null);
                if (_reservationBottomSheetView.LayoutParameters is CoordinatorLayout.LayoutParams layoutParams)
                {
                    layoutParams.Height = ViewGroup.LayoutParams.MatchParent;
                    layoutParams.Width = ViewGroup.LayoutParams.MatchParent;
                    
                    layoutParams.Behavior = _bottomSheetBehavior;
                }
                
                // The initial map padding assumes the half-expanded position, as half height plus
                // 32dp. For example, 300dp gives 332dp, converted to pixels.
                _reservationMapController.PaddingOffsetForDrawer =
                    DpToPx((int) _halfExpandedHeight + ExtraHeightForMapPadding, _reservationBottomSheetView.Context);
            }

            var peekHeightInPixels = DpToPx(peekHeight, _parentContainerView.Context);
            
            // The usable height is the display height less 24dp and is used only for this first
            // ratio. OnGlobalLayout later replaces the ratio with one based on the measured header
            // and the parent height.
            var screenHeightInPixels = _parentContainerView.Context.Resources.DisplayMetrics.HeightPixels -
                                       DpToPx(24f, _parentContainerView.Context);

            _bottomSheetBehavior.PeekHeight = peekHeightInPixels;
            // With FitToContents off, the sheet has a separate half-expanded stop that
            // HalfExpandedRatio controls.
            _bottomSheetBehavior.FitToContents = false;
            
            // Example: halfExpandedHeight 300dp as 900px, a screen of 2400px less 72px = 2328px,
            // and a peek of 300px give 900 / 2028 ≈ 0.44. A value outside 0..1 falls back to 0.5.
            var ratio = DpToPx(halfExpandedHeight, _parentContainerView.Context) /
                        ((float) screenHeightInPixels - peekHeightInPixels);
            
            if(ratio > 1f ||
                ratio < 0f)
            {
                ratio = DefaultHalfExpandedRatio;
            }
            
            _bottomSheetBehavior.HalfExpandedRatio = ratio;
            // Hideable is needed so HideView can move the sheet to the hidden state. The callback
            // turns any hide that HideView did not request into collapsed.
            _bottomSheetBehavior.Hideable = true;

            var reservationDrawerCallback = new ReservationDrawerCallback(_bottomSheetBehavior, this);

            _bottomSheetBehavior.AddBottomSheetCallback(reservationDrawerCallback);

            // When the list of current reservations comes back empty, the sheet is hidden on the
            // main thread. RestoreView brings it back when the view model reports a new
            // CurrentReservation.
            Mvx.IoCProvider?.Resolve<IMvxMessenger>()?.SubscribeOnMainThread<CurrentReservationsUpdatedMessage>(
                CurrentReservationUpdatedMessageBehaviour, MvxReference.Strong
            );

            // Recomputes TopYFromBottom on every slide frame before forwarding the offset, so
            // Slide listeners always read a matching value.
            reservationDrawerCallback.Slide += (s, newOffset) =>
            {
                if (_parentContainerView == null || _reservationBottomSheetView == null)
                {
                    TopYFromBottom = 0;
                }
                else
                {
                    // getY is never affected by navigationbarheight, so no need to account for it
                    TopYFromBottom = _parentContainerView.Height - (int) _reservationBottomSheetView.GetY();
                }
                
                Slide?.Invoke(this, newOffset);
            };
            
            // Only state changes update the map padding, so padding follows the resting positions
            // and not every frame of a drag.
            reservationDrawerCallback.StateChanged += (s, newState) => { UpdateMapPadding(newState); };

            // Returning to the map tab scrolls the drawer content back to the top. The scroll view
            // is looked up once and cached.
            MainViewModel.Instance.TabChanged += (s, args) =>
            {
                if (args.SelectedTab == MainViewTab.Map)
                {
                    _contentScrollView ??= _view.FindViewById<NestedScrollView>(Resource.Id.reservationDrawerScrollView);

                    _contentScrollView.ScrollY = 0;
                }
            };

            // The sheet starts hidden with ShouldBeHidden set, so the callback does not snap it
            // back to collapsed.
            HideView();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A non-empty list does nothing here; showing the sheet again is driven by
        /// CurrentReservation changes in PropertyChangedSubscription.
        /// </summary>
        private void CurrentReservationUpdatedMessageBehaviour(CurrentReservationsUpdatedMessage message)
        {
            if (message.Parameter.Count == 0)
            {
                HideView();
            }
        }

        /// <summary>
        /// Caches the views that the animations and handlers change later, builds the MvvmCross
        /// binding set, hooks click and PropertyChanged handlers, applies the current reservation
        /// status, and applies the bindings last.
        /// </summary>
        private void SetBindings(View view)
        {
            _parkingInfoBackgroundImageView = view.FindViewById<ImageView>(Resource.Id.reservationDrawerParkingInfoBackgroundImageView);
            _parkingInfoTextView = view.FindViewById<TextView>(Resource.Id.reservationDrawerParkingInfoTextView);
            _parkingInfoGroup = view.FindViewById<Group>(Resource.Id.reservationDrawerParkingInfoGroup);
            
            _headerRoundWrapper = view.FindViewById<View>(Resource.Id.reservationHeaderRoundWrapper);
            
            _cancelIcon = view.FindViewById<ImageView>(Resource.Id.reservationCancelIcon);
            _unlockIcon = view.FindViewById<ImageView>(Resource.Id.reservationUnlockIcon);
            _unlockLabel = view.FindViewById<TextView>(Resource.Id.reservationUnlockLabel);
            _vignetteLabel = view.FindViewById<TextView>(Resource.Id.reservationDrawerVignetteLabel);
            _unlockButton = view.FindViewById<MainButton>(Resource.Id.reservationUnlockButton);
            _finishTripIcon = view.FindViewById<ImageView>(Resource.Id.reservationDrawerFinishTripIcon);
            _finishTripLabel = view.FindViewById<TextView>(Resource.Id.reservationDrawerFinishTripLabel);
            _paygFranchiseGroup = view.FindViewById<Group>(Resource.Id.reservationDrawerPricingPackageInitialViewFranchiseGroup);
            
            _hatWrapper = view.FindViewById<CardView>(Resource.Id.reservationHatWrapper);
            _hatActionButton = view.FindViewById<CardView>(Resource.Id.reservationHatActionButton);
            _cancelLabel = view.FindViewById<TextView>(Resource.Id.reservationCancelLabel);
            _hatReservedTitle = view.FindViewById<TextView>(Resource.Id.reservationHatReservedTitle);
            _hatReservedSubtitle = view.FindViewById<TextView>(Resource.Id.reservationHatReservedSubtitle);
            _fuelAndGearboxGroup = view.FindViewById<Group>(Resource.Id.reservationDrawerFuelAndGearboxGroup);
            _walkingTimeIcon = view.FindViewById<ImageView>(Resource.Id.reservationWalkingTimeIcon);
            _headerStartedPriceTitle = view.FindViewById<TextView>(Resource.Id.reservationHeaderStartedPriceTitle);
            _intercomArticlesLayout =
                view.FindViewById<LinearLayout>(Resource.Id.reservationDrawerIntercomArticlesLayout);
            _walkingTimeLabel = view.FindViewById<TextView>(Resource.Id.reservationDrawerWalkingLabel);
            _hatReservedAndExtendedTitle = view.FindViewById<TextView>(Resource.Id.reservationHatReservedAndExtendedTitle);
            _hatReservedAndExtendedSubtitle = view.FindViewById<TextView>(Resource.Id.reservationHatReservedAndExtendedSubtitle);
            _headerDurationAndDistanceWrapper = view.FindViewById<LinearLayout>(Resource.Id.reservationHeaderDurationAndDistanceWrapper);
            _reservationAssetWalkingDistanceActionWrapper =
                view.FindViewById<ConstraintLayout>(Resource.Id.reservationAssetWalkingDistanceActionWrapper);
            _retryUnlockButton = view.FindViewById<MainButton>(Resource.Id.reservationDrawerRetryUnlockButton);
            _retryUnlockLabel = view.FindViewById<TextView>(Resource.Id.reservationDrawerRetryUnlockLabel);
            _retryUnlockIcon = view.FindViewById<ImageView>(Resource.Id.reservationDrawerRetryUnlockIcon);
            _hatInfoIconOrange = view.FindViewById<ImageView>(Resource.Id.reservationHatInfoIconOrange);
            _pricingPackageActiveView =
                view.FindViewById<ConstraintLayout>(
                    Resource.Id.reservationDrawerPricingPackageActiveView);
            _pricingPackageInitialView =
                view.FindViewById<ConstraintLayout>(
                    Resource.Id.reservationDrawerPricingPackageInitialView);
            _pricingPackageTariffView =
                view.FindViewById<ConstraintLayout>(
                    Resource.Id.reservationDrawerPricingPackageTariffView);

            var set = this.CreateBindingSet<ReservationDrawer, ReservationDrawerViewModel>();

            #region Highlight Labels

            // ToFlyLocalizationId bindings fill fixed labels from localisation keys. The To
            // bindings follow view-model properties.
            set.Bind(_cancelLabel).For(t => t.Text).ToFlyLocalizationId("CancelReservation");

            set.Bind(_unlockLabel).For(t => t.Text).ToFlyLocalizationId("StartReservation");

            set.Bind(_finishTripLabel).For(t => t.Text).ToFlyLocalizationId("FinishTrip");

            set.Bind(_retryUnlockLabel).For(t => t.Text).ToFlyLocalizationId("RetryUnlock");

            #endregion

            #region HAT

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationPackageActiveTitle)).For(t => t.Text).ToFlyLocalizationId("PackageActiveTitle");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageDurationIncludedFree)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageFreeDurationLeft);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageDurationIncludedPurchased)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageFreeDurationPurchased);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageDistanceIncludedFree)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageFreeDistanceLeft);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageDistanceIncludedPurchased)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageFreeDistancePurchased);
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageActiveViewExtrasDescription)).For(t => t.Text).ToFlyLocalizationId("ExtraRatesDescription");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageDurationRateTitle)).For(t => t.Text).ToFlyLocalizationId("PackageDurationRates");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageActiveViewDistanceRateLabel)).For(t => t.Text).ToFlyLocalizationId("PackageDistanceRate");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHatReservedExtendLabel)).For(t => t.Text).ToFlyLocalizationId("Extend");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageActiveViewExtrasMinPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraMinPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageActiveViewExtrasKmPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraDistanceRateLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageActiveViewExtrasDayPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraDayPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageActiveViewExtrasHourPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraHourPriceLabel);

            // The package select and extend buttons both run OpenPackageSelectCommand, and several
            // info icons share ShowFranchisePopoverCommand.
            set.Bind(view.FindViewById<MainButton>(Resource.Id.reservationPackageExtendButton)).For(t => t.BindClick())
                .To(vm => vm.OpenPackageSelectCommand);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationPackageExtendButtonTitle)).For(t => t.Text)
                .ToFlyLocalizationId("ExtendPackageButton");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerFranchiseTitle)).For(t => t.Text).ToFlyLocalizationId("Franchise");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerFranchiseActiveTitle)).For(t => t.Text).ToFlyLocalizationId("FranchiseActive");

            set.Bind(view.FindViewById<ImageView>(Resource.Id.reservationDrawerFranchiseInfoIconOrange)).For(t => t.BindClick())
                .To(vm => vm.ShowFranchisePopoverCommand);

            // Franchise-active visibility is bound once for the active view and once for the
            // purchase-package block, both from the same flag.
            set.Bind(view.FindViewById<Group>(Resource.Id.reservationDrawerFranchiseActiveGroup)).For(t => t.Visibility)
                .To(vm => vm.CurrentPricingPackageIsFranchiseActive)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageInitialViewTitle)).For(t => t.Text).ToFlyLocalizationId("PackagePendingTitle");
            
            set.Bind(view.FindViewById<CardView>(Resource.Id.reservationAssetCardHolderCardView)).For(t => t.BindClick()).To(vm => vm.OpenPaymentCardsCommand);
            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationAssetCardHolderCardViewIcon)).For(t => t.ImagePath).To(vm => vm.CardHolderIcon);
            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationAssetCardHolderCardTypeIcon)).For(t => t.ImagePath).To(vm => vm.CardIcon);
            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationAssetCardHolderCardTypeIcon)).For(t => t.Visibility).To(vm => vm.IsCardTypeIconVisible).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerAssetCardHolderTitle)).For(t => t.Text).To(vm => vm.CardTitle);
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerAssetCardHolderDescription)).For(t => t.Text).To(vm => vm.CardDescription);
            // These two visibility bindings pass true as a converter parameter, unlike most
            // visibility bindings in this set, and both follow IsCompany.
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerAssetCardHolderDescription)).For(t => t.Visibility).To(vm => vm.IsCompany).WithConversion<BooleanToVisibiltyValueConverter>(true);
            set.Bind(view.FindViewById<ImageView>(Resource.Id.reservationAssetCardHolderInfoIcon)).For(t => t.Visibility).To(vm => vm.IsCompany).WithConversion<BooleanToVisibiltyValueConverter>(true);
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHatReservedPricingOopsyFeeIncludedHint)).For(t => t.Text).ToFlyLocalizationId("ReservedPricingOopsyFee");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHatReservedPricingSuggestedPriceIncluded)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageTripStartPriceLabel);
            
            set.Bind(view.FindViewById<Group>(Resource.Id.reservationHatReservedPricingSuggestedPriceIncludedGroup)).For(t => t.Visibility)
                .To(vm => vm.CurrentPricingPackageIsTripStartPriceItemVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHatReservedMinPrice)).For(t => t.Text).ToFlyLocalizationId("ReservedPricingMinimalTripPrice");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHatReservedMinPricePrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageMinimalPriceLabel);
            
            set.Bind(view.FindViewById<Group>(Resource.Id.reservationHatReservedMinPriceGroup)).For(t => t.Visibility)
                .To(vm => vm.CurrentPricingPackageIsMinimalTripPiceItemVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageTitle)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageTitle);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackagePrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackagePurchasePriceLabel);

            // Binds through CurrentPricingPackage to IsDefaultTariff with the converter parameter
            // true. ChangePricingContent reads the same flag to pick which pricing panel is shown.
            set.Bind(view.FindViewById<Group>(Resource.Id.reservationDrawerPricingPackagePurchasePackageGroup)).For(t => t.Visibility)
                .To(vm => vm.CurrentPricingPackage.IsDefaultTariff)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageExtrasTitle)).For(t => t.Text)
                .To(vm => vm.CurrentPricingExtraMinuteTitle);


            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageMinPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraMinPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageHourPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingExtraHourTitle);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageHourPricePrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraHourPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageDayPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingExtraDayTitle);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageDayPricePrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraDayPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageKmPrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingExtraKmTitle);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackagePurchasePackageKmPricePrice)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraDistanceRateLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageFranchiseTitle)).For(t => t.Text).ToFlyLocalizationId("Franchise");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageFranchiseActiveTitle)).For(t => t.Text).ToFlyLocalizationId("FranchiseActive");

            set.Bind(view.FindViewById<ImageView>(Resource.Id.reservationDrawerPricingPackageFranchiseInfoIconOrange)).For(t => t.BindClick())
                .To(vm => vm.ShowFranchisePopoverCommand);

            set.Bind(view.FindViewById<Group>(Resource.Id.reservationDrawerPricingPackageFranchiseActiveGroup)).For(t => t.Visibility)
                .To(vm => vm.CurrentPricingPackageIsFranchiseActive)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewDurationRatesTitle)).For(t => t.Text).ToFlyLocalizationId("PAYGDurationRates");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewDistanceRatesTitle)).For(t => t.Text).ToFlyLocalizationId("PAYGDistanceRates");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewMinPriceLabel)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraMinPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewHourPriceLabel)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraHourPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewDayPriceLabel)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraDayPriceLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewKmPriceLabel)).For(t => t.Text)
                .To(vm => vm.CurrentPricingPackageExtraDistanceRateLabel);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageViewFranchiseTitle)).For(t => t.Text).ToFlyLocalizationId("Franchise");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewPrepayTitle)).For(t => t.Text).ToFlyLocalizationId("PrePayTitle");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerPricingPackageTariffViewPrepayExplanation)).For(t => t.Text).ToFlyLocalizationId("PrePayExplanation");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationFranchiseActiveTitle)).For(t => t.Text).ToFlyLocalizationId("FranchiseActive");

            set.Bind(view.FindViewById<MainButton>(Resource.Id.reservationPricingPackageSelectButton)).For(t => t.BindClick())
                .To(vm => vm.OpenPackageSelectCommand);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationPricingPackageSelectButtonTitle)).For(t => t.Text).ToFlyLocalizationId("SelectPackage");

            set.Bind(view.FindViewById<ImageView>(Resource.Id.reservationPricingPackageSelectBadgeInfoIcon)).For(t => t.BindClick())
                .To(vm => vm.ShowFranchisePopoverCommand);
            
            set.Bind(_hatInfoIconOrange).For(t => t.BindClick()).To(vm => vm.ShowFreeReservationPopoverCommand);

            #endregion

            #region Asset

            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationAssetImage)).For(t => t.ImagePath).To(vm => vm.AssetImage);
            set.Bind(view.FindViewById<ConstraintLayout>(Resource.Id.reservationAssetWalkingDistanceActionWrapper)).For(t => t.BindClick())
                .To(vm => vm.OpenNavigationProviderDialogCommand);
            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationDrawerNewArrival)).For(t => t.Visibility)
                .To(vm => vm.IsNewArrival).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationAssetName)).For(t => t.Text).To(vm => vm.AssetName);
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationAssetNumberPlate)).For(t => t.Text).To(vm => vm.AssetNumberPlate);
            set.Bind(view.FindViewById<FrameLayout>(Resource.Id.reservationAssetVignette)).For(t => t.BindClick())
                .To(vm => vm.ShowVignetteInfoCommand);
            set.Bind(_vignetteLabel).For(t => t.Text).To(vm => vm.VignetteLabel);

            // The vignette group's clickability and visibility both follow IsVignetteVisible, so a
            // hidden vignette group is also not clickable.
            set.Bind(view.FindViewById<Group>(Resource.Id.reservationAssetVignetteGroup)).For(t => t.Clickable)
                .To(vm => vm.IsVignetteVisible);

            set.Bind(view.FindViewById<Group>(Resource.Id.reservationAssetVignetteGroup)).For(t => t.Visibility)
                .To(vm => vm.IsVignetteVisible).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationAssetWalkingDistanceActionLocation)).For(t => t.Text).To(vm => vm.AssetLocationLabel);
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerWalkingLabel)).For(t => t.Text).To(vm => vm.WalkDurationLabel);
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHeaderDuration)).For(t => t.Text).To(vm => vm.Timer);
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHeaderDistance)).For(t => t.Text).To(vm => vm.TripDistance);

            #endregion

            #region Help and Feedback

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerRefuelActionTitle)).For(t => t.Text).ToFlyLocalizationId("RefuelAction");

            set.Bind(view.FindViewById<CardView>(Resource.Id.reservationDrawerRefuelActionButton)).For(t => t.BindClick())
                .To(vm => vm.RefuelActionCommand);

            set.Bind(view.FindViewById<CardView>(Resource.Id.reservationFeedbackActionButton)).For(t => t.BindClick())
                .To(vm => vm.FeedbackActionCommand);

            set.Bind(view.FindViewById<CardView>(Resource.Id.reservationHelpActionButton)).For(t => t.BindClick())
                .To(vm => vm.HelpActionCommand);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationFeedbackActionTitle)).For(t => t.Text).ToFlyLocalizationId("FeedbackAction");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationHelpActionTitle)).For(t => t.Text).ToFlyLocalizationId("HelpAction");

            // The fuel text and icon are kept in fields because SetFuelLeftIconAndColor recolours
            // them when IsFuelLow changes.
            _fuelDistanceText = view.FindViewById<TextView>(Resource.Id.reservationDrawerFuelDistanceText);

            set.Bind(_fuelDistanceText).For(t => t.Text).To(vm => vm.FuelLeftLabel);

            _fuelIcon = view.FindViewById<CachedImage>(Resource.Id.reservationDrawerFuelIcon);

            set.Bind(_fuelIcon).For(t => t.ImagePath).To(vm => vm.FuelLeftIconPath);

            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationDrawerHostingInfoSVG)).For(t => t.ImagePath)
                .To(vm => vm.TransmisionIconPath);

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationDrawerHostingInfoValue)).For(t => t.Text)
                .To(vm => vm.TransmisionLabel);

            set.Bind(view.FindViewById<CachedImage>(Resource.Id.reservationHelpActionImage)).For(t => t.ImagePath)
                .To(vm => vm.HelpActionIconPath);

            #endregion

            #region Configurable Information

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationAssetWalkingDistanceActionLocationTitle)).For(t => t.Text).ToFlyLocalizationId("AssetLocationTitle");
            
            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationIntercomTitle)).For(t => t.Text).ToFlyLocalizationId("IntercomTitle");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationFaqTitle)).For(t => t.Text).ToFlyLocalizationId("FaqTitle");

            set.Bind(view.FindViewById<TextView>(Resource.Id.reservationFaqDescription)).For(t => t.Text).ToFlyLocalizationId("FaqDescription");

            set.Bind(view.FindViewById<ConstraintLayout>(Resource.Id.reservationFaqButton)).For(t => t.BindClick())
                .To(vm => vm.FAQCommand);

            #endregion

            set.Bind(_headerStartedPriceTitle).For(t => t.Text).To(vm => vm.TotalTripPrice);

            // The unlock button opens the start-trip dialog command. The finish button below is
            // handled in code because its action depends on the status.
            set.Bind(_unlockButton).For(t => t.BindClick()).To(vm => vm.StartTripDialogCommand);

            _reservationDrawerScrollViewConstraintLayout =
                view.FindViewById<ConstraintLayout>(Resource.Id.reservationDrawerScrollViewConstraintLayout);

            // One button serves both finishing and cancelling; FinishTripButtonClick picks the
            // command from the current status.
            view.FindViewById<MainButton>(Resource.Id.reservationDrawerFinishTripButton).Click += FinishTripButtonClick;

            // The retry command is executed directly. If it is null, the click does nothing.
            _retryUnlockButton.Click += (s, a) => _viewModel.RetryUnlockCommand?.Execute();

            _hatActionButton.Click += HatActionClick;

            // Handles changes that need imperative view work (animations, constraint edits, sheet
            // state) and that plain bindings cannot express.
            _viewModel.PropertyChanged += new PropertyChangedEventHandler(
                delegate(object sender, PropertyChangedEventArgs e) { PropertyChangedSubscription(e); }
            );

            // Brings the freshly inflated view into line with a reservation that is already past
            // the reserved state, for example one reopened while in use.
            HandleReservationStatusChange();

            // Apply comes last, so every binding declared above is active together.
            set.Apply();
        }

        /// <summary>
        /// Branches are checked in order and at most one runs per notification. A
        /// CurrentReservation change restores a hidden sheet when the reservation is non-null and
        /// resets the view when it is null.
        /// </summary>
        private void PropertyChangedSubscription(PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentReservation) && ViewModel.CurrentReservation != null &&
                _bottomSheetBehavior.State == BottomSheetBehavior.StateHidden)
            {
                RestoreView();
            }
            else if (e.PropertyName == nameof(_viewModel.Timer) ||
                     e.PropertyName == nameof(_viewModel.HeaderReservedLabel) ||
                     e.PropertyName == nameof(_viewModel.HeaderReservedExtendedLabel))
            {
                // Timer and label ticks only redraw the header while reserved or
                // reserved-extended; in other states they are ignored.
                if (_viewModel.ReservationStatus == ReservationStatus.Reserved ||
                    _viewModel.ReservationStatus == ReservationStatus.ReservedExtended)
                {
                    UpdateHeaderTitle();
                }
            }
            else if (e.PropertyName == nameof(_viewModel.CurrentReservation) && _viewModel.CurrentReservation == null)
            {
                ResetReservation();
            }
            else if (e.PropertyName == nameof(_viewModel.ReservationStatus) ||
                     e.PropertyName == nameof(_viewModel.CanRepeatUnlock))
            {
                HandleReservationStatusChange();
            }
            else if (e.PropertyName == nameof(_viewModel.IntercomArticles))
            {
                ManageIntercomArticles();
            }
            else if (e.PropertyName == nameof(_viewModel.CurrentPricingPackage))
            {
                // A package change only swaps pricing panels in the statuses where
                // ChangePricingContent already runs from HandleReservationStatusChange. In the
                // plain reserved state the initial pricing view stays.
                if (_viewModel.ReservationStatus == ReservationStatus.InUse ||
                    _viewModel.ReservationStatus == ReservationStatus.ReservedExtended ||
                    _viewModel.ReservationStatus == ReservationStatus.InUseExtended)
                {
                    ChangePricingContent();
                }
            }
            else if (e.PropertyName == nameof(_viewModel.IsFuelLow))
            {
                SetFuelLeftIconAndColor();
            }
            else if (e.PropertyName == nameof(_viewModel.IsParkingInfoVisible))
            {
                // Example: 30dp is 90px at a density of 3, so showing the toast raises a 300px
                // peek to 390px and hiding it lowers it back to 300px.
                _parkingInfoContainerHeightPx ??= DpToPx(ParkingInfoToastHeightDp, _view.Context);

                if (!_viewModel.IsParkingInfoVisible)
                {
                    // Every show or hide shifts TopYFromBottom and the peek height by the toast
                    // height relative to their current values. They stay balanced only while
                    // visible and hidden notifications alternate.
                    TopYFromBottom -= _parkingInfoContainerHeightPx!.Value;
                    _parkingInfoGroup.Visibility = ViewStates.Gone;
                    _bottomSheetBehavior.HalfExpandedRatio =
                        _halfExpandedRatioWithoutParkingToast.HasValue
                            ? _halfExpandedRatioWithoutParkingToast.Value
                            : DefaultHalfExpandedRatio;
                    _bottomSheetBehavior.PeekHeight -= _parkingInfoContainerHeightPx!.Value;
                    // Offset 0 tells Slide listeners that the sheet's top changed without a drag,
                    // so they re-read TopYFromBottom.
                    Slide?.Invoke(this, 0);

                    return;
                }

                _parkingInfoTextView.Text = _viewModel.ParkingInfoMessage;
                
                // Each toast type picks a background drawable and a text colour. An unknown type
                // throws before the group becomes visible and before any height changes.
                switch (_viewModel.ParkingInfoType)
                {
                    case ParkingToastType.Fee:
                        _parkingInfoBackgroundImageView.SetImageResource(Resource.Drawable.reservation_drawer_neutral_parking_info_background);
                        _parkingInfoTextView.SetTextColor(_parentContainerView.Context.Resources.GetColor(Resource.Color.colorPrimary));
                        break;
                    case ParkingToastType.Discount:
                        _parkingInfoBackgroundImageView.SetImageResource(Resource.Drawable.reservation_drawer_positive_parking_info_background);
                        _parkingInfoTextView.SetTextColor(Color.White);
                        break;
                    case ParkingToastType.NoParking:
                        _parkingInfoBackgroundImageView.SetImageResource(Resource.Drawable.reservation_drawer_negative_parking_info_background);
                        _parkingInfoTextView.SetTextColor(Color.White);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                
                TopYFromBottom += _parkingInfoContainerHeightPx!.Value;
                _parkingInfoGroup.Visibility = ViewStates.Visible;
                
                // Uses the measured ratio that includes the toast height, or 0.5 if OnGlobalLayout
                // has not computed it yet.
                _bottomSheetBehavior.HalfExpandedRatio =
                    _halfExpandedRatioWithParkingToast.HasValue
                        ? _halfExpandedRatioWithParkingToast.Value
                        : DefaultHalfExpandedRatio;
                
                _bottomSheetBehavior.PeekHeight += _parkingInfoContainerHeightPx!.Value;
                
                Slide?.Invoke(this, 0);
            }
        }

        /// <summary>
        /// Only a plain reservation can be extended from the header. Extended, starting and in-use
        /// states ignore the tap.
        /// </summary>
        private void HatActionClick(object sender, EventArgs e)
        {
            if (_viewModel.ReservationStatus != ReservationStatus.Reserved)
            {
                return;
            }

            _viewModel.ExtendReservationDialogCommand.Execute();
        }

        /// <summary>
        /// In the in-use states the button completes the trip. In any other status it opens the
        /// cancel-reservation dialog, if that command is set.
        /// </summary>
        private void FinishTripButtonClick(object sender, EventArgs e)
        {
            if (_viewModel.ReservationStatus == ReservationStatus.InUse ||
                _viewModel.ReservationStatus == ReservationStatus.InUseExtended)
            {
                _viewModel.CompleteReservationCommand.Execute();
            }
            else
            {
                _viewModel.CancelReservationDialogCommand?.Execute();
            }
        }

        /// <summary>
        /// Collapsed pads the map by the peek height and half-expanded by the half height plus
        /// 32dp. Other states keep the last offset, but SetMapPadding is still called. The dp
        /// values are truncated to int before conversion, so 120.7 becomes 120.
        /// </summary>
        private void UpdateMapPadding(int newState)
        {
            if (newState == BottomSheetBehavior.StateCollapsed || newState == BottomSheetBehavior.StateHalfExpanded)
            {
                _reservationMapController.PaddingOffsetForDrawer =
                    DpToPx(newState == BottomSheetBehavior.StateCollapsed
                        ? (int) _peekHeight
                        : (int) _halfExpandedHeight + ExtraHeightForMapPadding, _reservationBottomSheetView.Context);
            }

            _reservationMapController.SetMapPadding();
        }

        /// <summary>
        /// ShouldBeHidden is set before the state change so that the callback, which runs on that
        /// change, already sees the hide as requested.
        /// </summary>
        private void HideView()
        {
            ShouldBeHidden = true;
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
        }

        /// <summary>
        /// Clears the flag first so the callback keeps later user-initiated hides collapsed, and
        /// opens the sheet at the half-expanded stop.
        /// </summary>
        private void RestoreView()
        {
            ShouldBeHidden = false;
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;
        }

        /// <summary>
        /// The colour is read as a resource string and parsed, then used both to tint the fuel icon
        /// and to colour the distance text, so both always match.
        /// </summary>
        private void SetFuelLeftIconAndColor()
        {
            var fuelIconColor = Color.ParseColor(MainView.Instance.Resources.GetString(
                _viewModel.IsFuelLow ? Resource.Color.fuel_low_color : Resource.Color.fuel_normal_color));

            _fuelIcon.SetColorFilter(fuelIconColor);
            _fuelDistanceText.SetTextColor(fuelIconColor);
        }

        /// <summary>
        /// The margin params are cast before the switch, so the title view must have
        /// MarginLayoutParams in every status. Statuses without a case leave the header as it is.
        /// </summary>
        private void UpdateHeaderTitle()
        {
            var reservationHatReservedAndExtendedTitle =
                (ViewGroup.MarginLayoutParams) _hatReservedAndExtendedTitle.LayoutParameters;

            switch (_viewModel.ReservationStatus)
            {
                case ReservationStatus.ReservedExtended:
                    _hatReservedAndExtendedTitle.Text = _viewModel.HeaderReservedExtendedLabel;
                    _hatReservedAndExtendedSubtitle.Text = _viewModel.Timer;
                    // An empty or null timer removes the extended subtitle from the layout instead
                    // of leaving a blank line.
                    _hatReservedAndExtendedSubtitle.Visibility =
                        string.IsNullOrEmpty(_viewModel.Timer) ? ViewStates.Gone : ViewStates.Visible;
                    break;
                case ReservationStatus.Reserved:
                    _hatReservedTitle.Text = _viewModel.HeaderReservedLabel;
                    _hatReservedSubtitle.Text = _viewModel.Timer;
                    break;
                // Starting reuses the extended title view with a 20dp top margin and an empty
                // subtitle, because the extended title is the one faded in by
                // AnimateHeaderToExtended.
                case ReservationStatus.Starting:
                    reservationHatReservedAndExtendedTitle.TopMargin =
                        DpToPx(20f, _hatReservedAndExtendedTitle.Context);
                    _hatReservedAndExtendedTitle.LayoutParameters = reservationHatReservedAndExtendedTitle;
                    _hatReservedAndExtendedTitle.Text = _viewModel.HeaderReservedLabel;
                    _hatReservedAndExtendedSubtitle.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// A null or empty list is handled the same as no articles: the FAQ button is moved up and
        /// the article views are left untouched.
        /// </summary>
        private void ManageIntercomArticles()
        {
            if (_viewModel.IntercomArticles is not { Count: > 0 })
            {
                AdjustIntercomSectionConstraints();
                return;
            }

            PopulateIntercomArticles();
        }

        /// <summary>
        /// Connects the FAQ button's top to the bottom of the walking-distance wrapper with an 8dp
        /// margin, so it takes the space the article list would use.
        /// </summary>
        private void AdjustIntercomSectionConstraints()
        {
            var constraints = new ConstraintSet();
            constraints.Clone(_reservationDrawerScrollViewConstraintLayout);
            constraints.Connect(Resource.Id.reservationFaqButton, ConstraintSet.Top,
                Resource.Id.reservationAssetWalkingDistanceActionWrapper, ConstraintSet.Bottom,
                DpToPx(8f, _reservationDrawerScrollViewConstraintLayout.Context));
            constraints.ApplyTo(_reservationDrawerScrollViewConstraintLayout);
        }

        /// <summary>
        /// Runs once when the bindings are set and again on each status or CanRepeatUnlock change,
        /// so the in-use branch replays its animations when CanRepeatUnlock changes. The plain
        /// reserved status has no branch here; ResetReservation restores that look.
        /// </summary>
        private void HandleReservationStatusChange()
        {
            if (_viewModel.ReservationStatus == ReservationStatus.Starting)
            {
                UpdateHeaderTitle();
                AnimateHeaderToExtended();
                // Once the reservation is starting or extended, the header action button no longer
                // reacts to taps.
                _hatActionButton.Clickable = false;
            }
            else if (_viewModel.ReservationStatus == ReservationStatus.ReservedExtended)
            {
                AnimateHeaderToExtended();
                ChangePricingContent();
                _hatActionButton.Clickable = false;
            }
            else if (_viewModel.ReservationStatus == ReservationStatus.InUse ||
                     _viewModel.ReservationStatus == ReservationStatus.InUseExtended)
            {
                // Invisible rather than gone, so the fuel and gearbox row keeps its space while
                // hidden.
                _fuelAndGearboxGroup.Visibility = ViewStates.Invisible;

                _hatActionButton.Clickable = _hatInfoIconOrange.Clickable = false;

                AnimateHeaderToInUse();

                // Plain in-use may offer a retry-unlock row, which changes both the button fades
                // and the header margin. Extended in-use always uses the layout without retry.
                if (_viewModel.ReservationStatus == ReservationStatus.InUse)
                {
                    AnimateButtonsToInUse(_viewModel.CanRepeatUnlock);
                }
                else
                {
                    AnimateButtonsToExtendedInUse();
                }

                AnimateVignettePositionChange();
                ChangePricingContent();
                ChangeNavigationButtonConstraints();
            }
        }

        /// <summary>
        /// Connects the end of the location text to the navigation icon instead of the walking-time
        /// icon, then hides the walking time. The raw 8 pixel margin matches the value
        /// ResetConstraints restores.
        /// </summary>
        private void ChangeNavigationButtonConstraints()
        {
            var constraints = new ConstraintSet();
            constraints.Clone(_reservationAssetWalkingDistanceActionWrapper);
            constraints.Connect(Resource.Id.reservationAssetWalkingDistanceActionLocation, ConstraintSet.End, Resource.Id.reservationAssetNavigationIcon, ConstraintSet.Start, 8);
            constraints.ApplyTo(_reservationAssetWalkingDistanceActionWrapper);
            
            _walkingTimeIcon.Visibility = _walkingTimeLabel.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Needs a non-null CurrentPricingPackage. The default tariff shows the tariff panel, whose
        /// franchise group follows the franchise flag; any other package shows the active-package
        /// panel. Only one of the three panels stays visible.
        /// </summary>
        private void ChangePricingContent()
        {
            if (_viewModel.CurrentPricingPackage.IsDefaultTariff)
            {
                _pricingPackageTariffView.Visibility = ViewStates.Visible;
                _paygFranchiseGroup.Visibility = _viewModel.CurrentPricingPackageIsFranchiseActive ? ViewStates.Visible : ViewStates.Gone;
                _pricingPackageInitialView.Visibility = _pricingPackageActiveView.Visibility = ViewStates.Gone;
            }
            else
            {
                _pricingPackageActiveView.Visibility = ViewStates.Visible;
                _pricingPackageInitialView.Visibility = _pricingPackageTariffView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Populate the intercom articles section of the reservation drawer
        /// </summary>
        private void PopulateIntercomArticles()
        {
            // Clearing first lets repeated IntercomArticles notifications rebuild the list without
            // duplicates.
            _intercomArticlesLayout.RemoveAllViews();

            foreach (var item in _viewModel.IntercomArticles)
            {
                var intercomArticleItemView = new IntercomArticleItemView(_intercomArticlesLayout.Context, item);
                // Each item view opens its own article. A null command is treated as an already
                // completed task, so awaiting never throws for a missing command.
                intercomArticleItemView.Click += async (_, _) => await (_viewModel.OpenIntercomArticleCommand?.ExecuteAsync(item) ?? Task.CompletedTask);
                        
                _intercomArticlesLayout.AddView(intercomArticleItemView);
            }
        }

        /// <summary>
        /// Example: a 2000px parent with the sheet's top at Y 1400 gives TopYFromBottom 600.
        /// Nothing changes while the views are missing.
        /// </summary>
        private void UpdateTopYFromBottom()
        {
            if (_parentContainerView == null || _reservationBottomSheetView == null)
            {
                return;
            }

            // getY is never affected by navigationbarheight, so no need to account for it
            TopYFromBottom = _parentContainerView.Height - (int) _reservationBottomSheetView.GetY();
        }

        /// <summary>
        /// Animates the header card from the background colour to the in-use colour while fading in
        /// the price, duration and distance, and fading out the reserved and extended header items.
        /// TopYFromBottom is refreshed when it ends.
        /// </summary>
        private void AnimateHeaderToInUse()
        {
            var headerAndExtendedHeaderColor = _parentContainerView.Context.GetColor(Resource.Color.backgroundColor);
            var inUseHeaderColor = _parentContainerView.Context.GetColor(Resource.Color.reserved_trust_me);

            var headerAndExtendedHeaderToInUseHeaderColorAnimator =
                ValueAnimator.OfArgb(headerAndExtendedHeaderColor, inUseHeaderColor);
            headerAndExtendedHeaderToInUseHeaderColorAnimator.Update += (sender2, e2) =>
            {
                _hatWrapper.SetCardBackgroundColor((int) e2.Animation.AnimatedValue);
                // The price and the duration/distance block follow the animated fraction directly,
                // so they go from 0 to 1 over the run.
                _headerStartedPriceTitle.Alpha = e2.Animation.AnimatedFraction;
                _headerDurationAndDistanceWrapper.Alpha = e2.Animation.AnimatedFraction;
                // These subtract the current fraction on every frame instead of setting it, so the
                // fade compounds. After frames at 0.1, 0.2 and 0.3, an alpha of 1 is already 0.4.
                _hatReservedTitle.Alpha -= e2.Animation.AnimatedFraction;
                _hatReservedSubtitle.Alpha -= e2.Animation.AnimatedFraction;
                _hatInfoIconOrange.Alpha -= e2.Animation.AnimatedFraction;
                _hatActionButton.Alpha -= e2.Animation.AnimatedFraction;
                _hatReservedAndExtendedTitle.Alpha -= e2.Animation.AnimatedFraction;
                _hatReservedAndExtendedSubtitle.Alpha -= e2.Animation.AnimatedFraction;
            };

            headerAndExtendedHeaderToInUseHeaderColorAnimator.Start();

            headerAndExtendedHeaderToInUseHeaderColorAnimator.AnimationEnd += (_, _) =>
            {
                UpdateTopYFromBottom();
            };
        }

        /// <summary>
        /// Two-step fade: the reserved title, subtitle, info icon and action button go from 1 to 0,
        /// and only then does AnimateExtendedTitle fade the extended title and subtitle in from 0
        /// to 1.
        /// </summary>
        private void AnimateHeaderToExtended()
        {
            var reservationHeaderTitlesToExtendedHeaderColorAnimator = ValueAnimator.OfFloat(1f, 0f);

            reservationHeaderTitlesToExtendedHeaderColorAnimator.Update += (sender2, e2) =>
            {
                _hatReservedTitle.Alpha = (float) e2.Animation.AnimatedValue;
                _hatReservedSubtitle.Alpha = (float) e2.Animation.AnimatedValue;
                _hatInfoIconOrange.Alpha = (float) e2.Animation.AnimatedValue;
                _hatActionButton.Alpha = (float) e2.Animation.AnimatedValue;
            };

            reservationHeaderTitlesToExtendedHeaderColorAnimator.Start();

            reservationHeaderTitlesToExtendedHeaderColorAnimator.AnimationEnd += (_, _) =>
            {
                AnimateExtendedTitle(0f, 1f);
            };
        }

        /// <summary>
        /// Fades the finish-trip controls in while the retry and cancel controls fade out, and
        /// pulls the header up with a -20dp bottom margin. OnGlobalLayout runs on every frame so
        /// the half-expanded ratio follows the header.
        /// </summary>
        private void AnimateButtonsToExtendedInUse()
        {
            var setExtendedInUseValues = ValueAnimator.OfFloat(1f, 0f);

            var headerLayoutParams = (ViewGroup.MarginLayoutParams) _headerRoundWrapper.LayoutParameters;

            setExtendedInUseValues.Update += (sender2, e2) =>
            {
                // The animated value runs from 1 to 0, so 1 minus it fades in and the raw value
                // fades out.
                _finishTripIcon.Alpha = _finishTripLabel.Alpha = 1f - (float) e2.Animation.AnimatedValue;
                _retryUnlockButton.Alpha = _retryUnlockIcon.Alpha = _retryUnlockLabel.Alpha = (float) e2.Animation.AnimatedValue;
                _cancelIcon.Alpha = _cancelLabel.Alpha = (float) e2.Animation.AnimatedValue;

                headerLayoutParams.BottomMargin = DpToPx(-20, _headerRoundWrapper.Context);
                _headerRoundWrapper.LayoutParameters = headerLayoutParams;

                OnGlobalLayout();
            };

            // Posting runs OnGlobalLayout again after the layout pass with the final margin, so
            // the stored ratios use the settled header height.
            setExtendedInUseValues.AnimationEnd += (s, a) => _headerRoundWrapper.Post(OnGlobalLayout);
            setExtendedInUseValues.AnimationEnd += (_, _) =>
            {
                UpdateTopYFromBottom();
            };
            
            setExtendedInUseValues.Start();
        }

        /// <summary>
        /// Anchors the finish button to the right edge of the scroll content with a 16dp margin,
        /// hides cancel and unlock at once, then animates the finish and retry controls together
        /// with the header margin.
        /// </summary>
        private void AnimateButtonsToInUse(bool showRetry)
        {
            var constraints = new ConstraintSet();
            constraints.Clone(_reservationDrawerScrollViewConstraintLayout);
            constraints.Connect(Resource.Id.reservationDrawerFinishTripButton, ConstraintSet.Right, Resource.Id.reservationDrawerScrollViewConstraintLayout, ConstraintSet.Right, DpToPx(16, _reservationDrawerScrollViewConstraintLayout.Context));
            constraints.ApplyTo(_reservationDrawerScrollViewConstraintLayout);
            
            _cancelIcon.Alpha = _cancelLabel.Alpha = 0;
            _unlockButton.Alpha = _unlockLabel.Alpha = 0;

            ValueAnimator setInUseValues = ValueAnimator.OfFloat(1f, 0f);

            if (setInUseValues == null)
            {
                return;
            }


            var headerLayoutParams = (ViewGroup.MarginLayoutParams) _headerRoundWrapper.LayoutParameters;

            setInUseValues.Update += (sender2, e2) =>
            {
                _finishTripIcon.Alpha = _finishTripLabel.Alpha = 1f - (float) (e2?.Animation?.AnimatedValue ?? 0);

                // With showRetry the retry controls fade in with the finish controls; without it
                // they fade out.
                _retryUnlockButton.Alpha = _retryUnlockIcon.Alpha = _retryUnlockLabel.Alpha =
                    showRetry ? 1f - (float) (e2?.Animation?.AnimatedValue ?? 0) : (float) (e2?.Animation?.AnimatedValue ?? 0);

                if (headerLayoutParams != null)
                {
                    // The header bottom margin is -76dp when retry is offered and -20dp when it is
                    // not. The value is set again on each frame and then followed by a ratio
                    // recomputation.
                    headerLayoutParams.BottomMargin = DpToPx(showRetry ? -76 : -20, _headerRoundWrapper.Context);
                    _headerRoundWrapper.LayoutParameters = headerLayoutParams;
                }
                
                OnGlobalLayout();
                // Offset 0 tells Slide listeners on every frame that the layout moved while the
                // header margin changed.
                Slide?.Invoke(this, 0);
            };

            // As in the extended in-use animation, the posted call measures again once the final
            // margin has been laid out.
            setInUseValues.AnimationEnd += (s, a) => _headerRoundWrapper.Post(OnGlobalLayout);

            setInUseValues.AnimationEnd += (_, _) =>
            {
                UpdateTopYFromBottom();
            };
            
            setInUseValues.Start();
        }

        /// <summary>
        /// Drives the alpha of the extended title and subtitle together between the two given
        /// values.
        /// </summary>
        private void AnimateExtendedTitle(float from, float to)
        {
            var setExtendedAlphaAnimation = ValueAnimator.OfFloat(from, to);

            setExtendedAlphaAnimation.Update += (sender2, e2) =>
            {
                _hatReservedAndExtendedTitle.Alpha = (float) e2.Animation.AnimatedValue;
                _hatReservedAndExtendedSubtitle.Alpha = (float) e2.Animation.AnimatedValue;
            };

            setExtendedAlphaAnimation.Start();
        }

        /// <summary>
        /// With the vignette shown, moves the first actions wrapper under the number plate at a
        /// 24dp start margin and lets the vignette label wrap to two lines. Without it, only
        /// TopYFromBottom is refreshed.
        /// </summary>
        private void AnimateVignettePositionChange()
        {
            if (!_viewModel.IsVignetteVisible)
            {
                UpdateTopYFromBottom();
                return;
            }

            var constraints = new ConstraintSet();
            constraints.Clone(_reservationDrawerScrollViewConstraintLayout);
            constraints.Connect(Resource.Id.reservationFirstActionsWrapper, ConstraintSet.Start,
                Resource.Id.reservationDrawerScrollViewConstraintLayout, ConstraintSet.Start,
                DpToPx(24f, _reservationDrawerScrollViewConstraintLayout.Context));
            // The old bottom link to the number plate is cleared so the new top link below it
            // decides the vertical position.
            constraints.Clear(Resource.Id.reservationFirstActionsWrapper, ConstraintSet.Bottom);
            constraints.Connect(Resource.Id.reservationFirstActionsWrapper, ConstraintSet.Top, Resource.Id.reservationAssetNumberPlate, ConstraintSet.Bottom, DpToPx(4f, _reservationDrawerScrollViewConstraintLayout.Context));
            // The second actions wrapper sits between the first wrapper and the asset image, with
            // 8dp on each side.
            constraints.Connect(Resource.Id.reservationSecondActionsWrapper, ConstraintSet.Start, Resource.Id.reservationFirstActionsWrapper, ConstraintSet.End, DpToPx(8f, _reservationDrawerScrollViewConstraintLayout.Context));
            constraints.Connect(Resource.Id.reservationSecondActionsWrapper, ConstraintSet.End, Resource.Id.reservationAssetImage, ConstraintSet.Start, DpToPx(8f, _reservationDrawerScrollViewConstraintLayout.Context));

            _vignetteLabel.SetMaxLines(2);
            _vignetteLabel.Ellipsize = TextUtils.TruncateAt.End;

            constraints.ApplyTo(_reservationDrawerScrollViewConstraintLayout);

            UpdateTopYFromBottom();
        }

        /// <summary>
        /// Returns every view that the status transitions changed to its reserved-state look, so a
        /// later reservation starts from a clean header, button row, pricing panel and constraint
        /// set.
        /// </summary>
        private void ResetReservation()
        {
            var inUseHeaderColor = _parentContainerView.Context.GetColor(Resource.Color.backgroundColor);
            _hatWrapper.SetCardBackgroundColor(inUseHeaderColor);

            // In-use and extended items are hidden and reserved-state items are shown again. This
            // is the reverse of the alphas the animations leave behind.
            _hatReservedAndExtendedTitle.Alpha = _hatReservedAndExtendedSubtitle.Alpha =
                _headerStartedPriceTitle.Alpha = _headerDurationAndDistanceWrapper.Alpha =
                    _finishTripIcon.Alpha = _finishTripLabel.Alpha =
                        _retryUnlockButton.Alpha = _retryUnlockIcon.Alpha = _retryUnlockLabel.Alpha = 0;

            var headerLayoutParams = (ViewGroup.MarginLayoutParams) _headerRoundWrapper.LayoutParameters;

            // The -20dp margin matches the in-use value without retry. The posted OnGlobalLayout
            // recomputes the ratios after this margin has been laid out.
            headerLayoutParams.BottomMargin = DpToPx(-20, _headerRoundWrapper.Context);
            _headerRoundWrapper.LayoutParameters = headerLayoutParams;
            
            _headerRoundWrapper.Post(OnGlobalLayout);

            _unlockButton.Alpha = _unlockIcon.Alpha =
                _unlockLabel.Alpha = _hatReservedTitle.Alpha = _hatReservedSubtitle.Alpha =
                    _hatActionButton.Alpha = _cancelIcon.Alpha = _cancelLabel.Alpha = _hatInfoIconOrange.Alpha = 1f;

            // One line matches the reserved layout; AnimateVignettePositionChange allows two lines
            // once the vignette moves under the plate.
            _vignetteLabel.SetMaxLines(1);
            _vignetteLabel.Ellipsize = TextUtils.TruncateAt.End;

            _fuelAndGearboxGroup.Visibility = ViewStates.Visible;

            // The initial pricing panel comes back and the other two are hidden, reversing
            // ChangePricingContent.
            _pricingPackageInitialView.Visibility = _hatReservedAndExtendedSubtitle.Visibility = ViewStates.Visible;
            _pricingPackageActiveView.Visibility = _pricingPackageTariffView.Visibility = ViewStates.Gone;

            _walkingTimeLabel.Visibility = _walkingTimeIcon.Visibility = ViewStates.Visible;

            // Taps on the header action and info icon are enabled again after the in-use and
            // extended branches turned them off.
            _hatActionButton.Clickable = _hatInfoIconOrange.Clickable = true;
            
            ResetConstraints();
        }
        
        /// <summary>
        /// Restores the constraints that ChangeNavigationButtonConstraints, AnimateButtonsToInUse
        /// and AnimateVignettePositionChange replaced. The location row constraint is restored in
        /// the walking distance wrapper, where ChangeNavigationButtonConstraints changed it.
        /// </summary>
        private void ResetConstraints()
        {
            var constraints = new ConstraintSet();
            constraints.Clone(_reservationDrawerScrollViewConstraintLayout);
            // The finish button's right edge goes back to the unlock button's left edge, reversing
            // AnimateButtonsToInUse.
            constraints.Connect(Resource.Id.reservationDrawerFinishTripButton, ConstraintSet.Right,
                Resource.Id.reservationUnlockButton, ConstraintSet.Left, 0);
            constraints.Connect(Resource.Id.reservationFirstActionsWrapper, ConstraintSet.Start,
                Resource.Id.reservationAssetNumberPlate, ConstraintSet.End,
                DpToPx(8f, _reservationDrawerScrollViewConstraintLayout.Context));
            // Top and bottom are both linked to the number plate with no margin, which centres the
            // first actions wrapper on the plate again.
            constraints.Connect(Resource.Id.reservationFirstActionsWrapper, ConstraintSet.Top,
                Resource.Id.reservationAssetNumberPlate, ConstraintSet.Top, 0);
            constraints.Connect(Resource.Id.reservationFirstActionsWrapper, ConstraintSet.Bottom,
                Resource.Id.reservationAssetNumberPlate, ConstraintSet.Bottom, 0);
            constraints.Connect(Resource.Id.reservationSecondActionsWrapper, ConstraintSet.Start,
                Resource.Id.reservationFirstActionsWrapper, ConstraintSet.End, 0);
            constraints.Connect(Resource.Id.reservationSecondActionsWrapper, ConstraintSet.End,
                Resource.Id.reservationAssetImage, ConstraintSet.Start,
                DpToPx(8f, _reservationDrawerScrollViewConstraintLayout.Context));

            constraints.ApplyTo(_reservationDrawerScrollViewConstraintLayout);

            var locationConstraints = new ConstraintSet();
            locationConstraints.Clone(_reservationAssetWalkingDistanceActionWrapper);
            // The location text ends at the walking-time icon again. ResetReservation makes that
            // icon and its label visible before this runs.
            locationConstraints.Connect(Resource.Id.reservationAssetWalkingDistanceActionLocation, ConstraintSet.End,
                Resource.Id.reservationWalkingTimeIcon, ConstraintSet.Start, 8);
            locationConstraints.ApplyTo(_reservationAssetWalkingDistanceActionWrapper);
        }
        
        #endregion

        #region ReservationDrawerCallback

        /// <summary>
        /// Forwards sheet slides and state changes as events, reverses hides that HideView did not
        /// request, and shows the status bar colour behind the header's top corners only while the
        /// sheet is fully expanded.
        /// </summary>
        private sealed class ReservationDrawerCallback : BottomSheetBehavior.BottomSheetCallback
        {
            public event EventHandler<float> Slide;
            public event EventHandler<int> StateChanged;

            private readonly ReservationDrawer _view;
            private readonly BottomSheetBehavior _behaviour;
            private readonly View _headerTopCornersBackgroundView;
            /// <summary>
            /// Read once when the callback is built. Later changes to the status bar colour are not
            /// picked up.
            /// </summary>
            private readonly string _statusBarColorHex;

            public ReservationDrawerCallback(BottomSheetBehavior behaviour, ReservationDrawer view)
            {
                _behaviour = behaviour;
                _view = view;
                
                // The status bar colour is an ARGB int, so the X8 format gives an eight-digit
                // #AARRGGBB string that Color.ParseColor accepts, leading zeros of a low alpha
                // included.
                _statusBarColorHex = ReservationView.Instance.Activity?.Window?.StatusBarColor is { } statusBarColor
                    ? $"#{statusBarColor:X8}"
                    : DefaultHeaderTopCornersBackgroundColor;

                // Reaches into the drawer's inflated view, so the callback must be built after
                // OnCreateView has run, as Initialize does.
                _headerTopCornersBackgroundView = _view._view.FindViewById<View>(Resource.Id.reservationHeaderTopCornersBackground);
            }

            public override void OnSlide(View bottomSheet, float slideOffset)
            {
                Slide?.Invoke(this, slideOffset);
            }

            public override void OnStateChanged(View bottomSheet, int newState)
            {
                // Listeners get every new state, including a hidden state that is reversed just
                // below.
                StateChanged?.Invoke(this, newState);

                // A drag or swipe down to hidden while ShouldBeHidden is false is turned into
                // collapsed, so only HideView can keep the sheet hidden.
                if (newState == BottomSheetBehavior.StateHidden && !_view.ShouldBeHidden)
                {
                    _behaviour.State = BottomSheetBehavior.StateCollapsed;
                }

                // Reads the behaviour's current state rather than newState, so it sees the
                // collapsed state just set above. Expanded shows the status bar colour and every
                // other state is transparent.
                if (_behaviour.State == BottomSheetBehavior.StateExpanded)
                {
                    _headerTopCornersBackgroundView.SetBackgroundColor(
                        Color.ParseColor(_statusBarColorHex)
                    );
                }
                else
                {
                    _headerTopCornersBackgroundView.SetBackgroundColor(Color.Transparent);
                }
            }
        }

        #endregion
    }
}
