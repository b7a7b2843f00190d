/*
 * Drives a map bottom sheet that shows the selected asset. Initialize inflates the fragment's
 * layout into a parent CoordinatorLayout, attaches a hideable BottomSheetBehavior and a pricing
 * footer pinned to the bottom, and wires view-model bindings through SetBindings. While the sheet
 * is dragged, the slide callback turns its position into a 0–1 expansion ratio. That ratio moves
 * the asset image, name, plate and fuel/gearbox row between their collapsed and expanded layouts
 * and slides the footer in. View-model property changes decide which pricing items, loading
 * placeholders, parking info and help articles are shown, and restore or hide the sheet when the
 * selected asset changes. Peek height is rebuilt from the measured content height, the footer
 * height and the parking toast.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using System.Threading.Tasks;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Fragment.App;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Map.AssetDrawer;
using MelriFen.Core.ViewModels.Map;
using Google.Android.Material.BottomSheet;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MelriFen.Core.Utils;
using MelriFen.Core.Enum;
using MvvmCross.ViewModels;
using MelriFen.Core.Resources.Localization;
using static Android.Views.ViewTreeObserver;
using AndroidX.Core.Widget;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Android.Views.Map;

public partial class AssetDrawerView : BaseFragment<AssetDrawerViewModel>
{
    /// <summary>
    /// Set by HideView and cleared by RestoreView. The nested callback reads it, so a hide
    /// requested here does not clear the selected asset.
    /// </summary>
    private bool _shouldBeHidden;
    /// <summary>
    /// Footer reveal distance passed to Initialize. UpdateStickyPosition divides a dp height by it,
    /// so it is treated as dp.
    /// </summary>
    private float _collapsedHeight;

    /// <summary>
    /// Parking toast height in pixels. It is computed lazily from ParkingInfoToastHeightDp on first
    /// use, because the conversion needs a Context.
    /// </summary>
    private int? _parkingInfoContainerHeightPx;
    private BottomSheetBehavior _bottomSheetBehavior;
    
    private CardView _payAsYouGoItemSubtitleDotSeparator;
    private CardView _packageItemSubtitleDotSeparator;

    private CachedImage _fuelIcon;
    private CachedImage _assetImage;
    private CachedImage _newArrivalIcon;

    private ImageView _payAsYouGoItemInfoIcon;
    private ImageView _packageItemInfoIcon;
    
    private CoordinatorLayout _parentContainerView;

    private FrameLayout _discountBackground;
    private FrameLayout _payAsYouGoItemBackground;
    private FrameLayout _packageItemBackground;
    private FrameLayout _relocationItemBackground;

    private Group _articlesGroup;
    private Group _parkingInfoGroup;
    private Group _relocationItemGroup;
    private Group _loadingPlaceholderItem1Group;
    private Group _loadingPlaceholderItem2Group;

    private LinearLayout _vignetteWrapper;
    private LinearLayout _intercomArticlesLayout;

    private MvxFluentBindingDescriptionSet<AssetDrawerView, AssetDrawerViewModel> _set;

    private NestedScrollView _assetScrollView;

    private TextView _assetName;
    private TextView _gearboxText;
    private TextView _vignetteText;
    private TextView _fuelDistanceText;
    private TextView _assetLicensePlate;
    private TextView _parkingInfoTextView;
    private TextView _payAsYouGoItemTitle;
    private TextView _payAsYouGoItemSubtitle;
    private TextView _payAsYouGoItemBestPriceTitle;
    private TextView _payAsYouGoItemEstimatedPrice;
    private TextView _payAsYouGoItemSubtitleDuration;
    private TextView _payAsYouGoItemSubtitleDistance;
    private TextView _packageItemTitle;
    private TextView _packageItemSubtitle;
    private TextView _packageItemBestPriceTitle;
    private TextView _packageItemEstimatedPrice;
    private TextView _packageItemSubtitleDuration;
    private TextView _packageItemSubtitleDistance;
    private TextView _relocationDiscountPriceTextView;

    private View _view;
    private View _assetStickyView;
    private View _assetBottomSheetView;
    private View _assetContainerBackground;
    
    /// <summary>
    /// Records the content container's laid-out height; UpdatePeekHeight reads it.
    /// </summary>
    private DrawerScrollContentGlobalLayoutListener _drawerScrollContentGlobalLayoutListener;

    private const int ParkingInfoToastHeightDp = 30;
    
    /// <summary>
    /// Raised with the behaviour's raw slide offset after each drag update, and with 0 when the
    /// parking toast changes the sheet's height.
    /// </summary>
    public EventHandler<float> Slide { get; set; }
    /// <summary>
    /// Distance in pixels from the parent's bottom edge to the sheet's top. It is recomputed on
    /// every slide and shifted by the toast height in UpdateParkingInfo.
    /// </summary>
    public int TopYFromBottom { get; private set; }

    /// <summary>
    /// Display states for the pay-as-you-go and package items: hidden, plain description, or price
    /// estimate with duration and distance.
    /// </summary>
    private enum PricingItemVisibilityMode
    {
        Gone,
        VisibleNormal,
        VisiblePriceEstimation
    }

    /// <summary>
    /// Inflates the layout through MvvmCross so that layout bindings apply, and keeps the root in
    /// _view. Initialize calls this directly with the parent's inflater, so _view and
    /// _assetBottomSheetView end up as the same view.
    /// </summary>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);
        _view = this.BindingInflate(Resource.Layout.fragment_asset_drawer, null);
        return _view;
    }

    /// <summary>
    /// Builds the drawer only while _assetBottomSheetView is null, so later calls just refresh the
    /// parent reference and collapsed height. Each failed precondition logs and returns with
    /// nothing attached, which lets a later call retry. All work is synchronous; the returned task
    /// is always already complete.
    /// </summary>
    public Task Initialize(object parent, int collapsedHeight)
    {
        _parentContainerView = parent as CoordinatorLayout;
        _collapsedHeight = collapsedHeight;

        if (_assetBottomSheetView == null)
        {
            // DataContext is assigned first so that ViewModel and its PricingFooterViewModel can
            // be checked below.
            DataContext = ViewModelLoader.Load<AssetDrawerViewModel>();

            if (_parentContainerView?.Context == null)
            {
                Logger.Error("Parent context. Could not initialize asset drawer");
                return Task.CompletedTask;
            }

            if (ViewModel?.PricingFooterViewModel == null)
            {
                Logger.Error("ViewModel or PricingFooterViewModel is null. Could not initialize asset drawer");
                return Task.CompletedTask;
            }

            var inflater = LayoutInflater.FromContext(_parentContainerView.Context);

            if (inflater == null)
            {
                Logger.Error("Inflater is null. Could not initialize asset drawer");
                return Task.CompletedTask;
            }

            // The drawer root is inflated against the parent and then added to it as a child view.
            _assetBottomSheetView = OnCreateView(inflater, _parentContainerView, null);
            _parentContainerView.AddView(_assetBottomSheetView);

            // Starts hidden and hideable, so the sheet stays off screen until RestoreView
            // collapses it for a selected asset.
            _bottomSheetBehavior = new BottomSheetBehavior(_parentContainerView.Context, null)
            {
                Hideable = true,
                State = BottomSheetBehavior.StateHidden
            };
            var assetDrawerCallback = new AssetDrawerCallback(this);
            assetDrawerCallback.Slide += (_, a) =>
            {
                // Expansion ratio clamped to 0..1, taken from the sheet's top Y over the travel
                // between the peek position and the top. Example: a parent of 2000 px and a peek
                // of 500 px give a travel of 1500. Y = 1500 (at peek) yields 0, Y = 750 yields 0.5
                // and Y = 0 yields 1. Positions below the peek clamp to 0.
                var ratio = Math.Max(Math.Min(1 - _assetBottomSheetView.GetY() / (_parentContainerView.Height - _bottomSheetBehavior.PeekHeight), 1), 0);

                // The image and label updates share this ratio while the footer derives its own,
                // so one drag frame moves image, labels and footer together.
                UpdateAssetImageConstraints(ratio);
                AnimateLabelPosition(ratio);
                UpdateStickyPosition();

                if (_parentContainerView == null || _bottomSheetBehavior == null)
                {
                    TopYFromBottom = 0;
                }
                else
                {
                    // _view and _assetBottomSheetView are the same inflated root, so this is the
                    // sheet's visible height in pixels.
                    TopYFromBottom = _parentContainerView.Height - (int)(_view?.GetY() ?? 0);
                }

                // Outside listeners get the behaviour's own slide offset, not the clamped ratio.
                Slide?.Invoke(this, a);
            };
            // The behaviour is configured here and attached to the sheet through the layout params
            // at the end of this block.
            _bottomSheetBehavior.AddBottomSheetCallback(assetDrawerCallback);

            // The footer is a sibling of the sheet in the CoordinatorLayout, full-width at the
            // bottom, and stays hidden until RestoreView shows it.
            _assetStickyView = new PricingFooterView(_parentContainerView.Context, ViewModel.PricingFooterViewModel);
            _parentContainerView.AddView(_assetStickyView);
            _assetStickyView.LayoutParameters = new CoordinatorLayout.LayoutParams(_assetStickyView.LayoutParameters)
            {
                Width = ViewGroup.LayoutParams.MatchParent,
                Gravity = (int)GravityFlags.Bottom
            };
            _assetStickyView.Visibility = ViewStates.Gone;

            // SetBindings creates _set, so Apply must follow it. The null-conditional covers
            // SetBindings returning early.
            SetBindings(_view);
            _set?.Apply();

            // Setting Behavior in these CoordinatorLayout params is what makes the parent drive
            // this child as a bottom sheet.
            _assetBottomSheetView.LayoutParameters =
                new CoordinatorLayout.LayoutParams(_assetBottomSheetView.LayoutParameters)
                {
                    Height = ViewGroup.LayoutParams.MatchParent,
                    Width = ViewGroup.LayoutParams.MatchParent,
                    Behavior = _bottomSheetBehavior
                };
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Interpolates the asset image between a small image at ratio 0 and a larger one at ratio 1.
    /// Sizes are computed in dp and converted to px for margins and size. Returns without changes
    /// until the sheet has a Context and the image view has been found.
    /// </summary>
    private void UpdateAssetImageConstraints(float ratio)
    {
        if (_assetBottomSheetView?.Context == null || _assetImage == null)
        {
            return;
        }

        // Expanded width is the smaller of the configured maximum and the view width minus the
        // trailing margin on both sides.
        var maxWidth = Math.Min(
            MapDrawersDimensions.AssetImageMaxWidth,
            DensityHelper.PxToDp(_view?.Width ?? 0, _assetBottomSheetView.Context) -
            MapDrawersDimensions.AssetImageTrailing * 2);
        
        var collapsedHeight = 72; // This is calculated to fit same aspect ratio given the collapsed image width
        // collapsedLeft holds the width gained at full expansion, so width runs from
        // AssetImageMinWidth at ratio 0 to maxWidth at ratio 1.
        var collapsedLeft = maxWidth - MapDrawersDimensions.AssetImageMinWidth;
        // Height grows linearly by up to 72 dp; at ratio 0.5 it is AssetImageMinHeight + 36.
        var height = MapDrawersDimensions.AssetImageMinHeight + collapsedHeight * ratio;
        var width = MapDrawersDimensions.AssetImageMinWidth + collapsedLeft * ratio;

        var deviceWidth = DensityHelper.PxToDp(_parentContainerView?.Width ?? 0, _assetBottomSheetView.Context);
        // The right margin moves from AssetImageTrailing to half the width left beside maxWidth.
        // For example, a 400 dp container with maxWidth 300 reaches 50 dp at ratio 1.
        var trailing = MapDrawersDimensions.AssetImageTrailing + ((deviceWidth - maxWidth) / 2 - MapDrawersDimensions.AssetImageTrailing) * ratio;
        var top = (MapDrawersDimensions.AssetImageExpandedTop - MapDrawersDimensions.AssetImageCollapsedTop) * ratio + MapDrawersDimensions.AssetImageCollapsedTop;
        
        var marginLayoutParams = _assetImage.LayoutParameters as ViewGroup.MarginLayoutParams;

        if (marginLayoutParams != null)
        {
            marginLayoutParams.SetMargins(
                left: 0,
                top: DensityHelper.DpToPx(top, _assetBottomSheetView.Context),
                right: DensityHelper.DpToPx(trailing, _assetBottomSheetView.Context),
                bottom: 0);
        }

        _assetImage.LayoutParameters = marginLayoutParams;

        if (_assetImage.LayoutParameters != null)
        {
            _assetImage.LayoutParameters.Height = DensityHelper.DpToPx((int)height, _assetBottomSheetView.Context);
            _assetImage.LayoutParameters.Width = DensityHelper.DpToPx((int)width, _assetBottomSheetView.Context);
        }

        // Height and width were changed on the existing params object, so a layout pass is
        // requested explicitly.
        _assetImage.RequestLayout();
    }

    /// <summary>
    /// Moves the name, license plate, vignette button and fuel/gearbox row toward centered
    /// positions as the ratio rises, and fades the new-arrival badge. Distances are computed in dp
    /// and converted to px. If any of the views is missing, it returns without changes.
    /// </summary>
    private void AnimateLabelPosition(float ratio)
    {
        if (_assetBottomSheetView?.Context == null ||
            _assetName == null ||
            _assetLicensePlate == null ||
            _vignetteText == null ||
            _fuelDistanceText == null ||
            _gearboxText == null ||
            _vignetteWrapper == null ||
            _fuelIcon == null ||
            _newArrivalIcon == null)
        {
            return;
        }
        
        // Measure(0, 0) passes an unspecified spec, so each MeasuredWidth below is the text's
        // natural unconstrained width.
        _assetName.Measure(0, 0);
        _assetLicensePlate.Measure(0, 0);
        _vignetteText.Measure(0, 0);
        _fuelDistanceText.Measure(0, 0);
        _gearboxText.Measure(0, 0);
        var maxWidth = DensityHelper.PxToDp(_view?.Width ?? 0, _assetBottomSheetView.Context) - MapDrawersDimensions.AssetFullNameMargin * 2;
        // textWidth caps this at maxWidth, so a long name fills the row instead of being offset
        // past it.
        var measuredTextWidth = DensityHelper.PxToDp(_assetName.MeasuredWidth, _assetBottomSheetView.Context) + 1;
        var textWidth = Math.Min(maxWidth, measuredTextWidth);
        var top = MapDrawersDimensions.AssetFullNameCollapsedTop + (MapDrawersDimensions.AssetFullNameExpandedTop - MapDrawersDimensions.AssetFullNameCollapsedTop) * ratio;
        // The left margin shifts by half the unused width, which centers the name at ratio 1. For
        // example, maxWidth 300 and textWidth 200 give margin + 50 fully expanded and margin + 25
        // at 0.5.
        var left = MapDrawersDimensions.AssetFullNameMargin + (maxWidth - textWidth) * ratio / 2;
        // The right margin starts at AssetFullNameCollapsedRight and converges on the left margin,
        // so both margins are equal when fully expanded.
        var right = MapDrawersDimensions.AssetFullNameCollapsedRight + (left - MapDrawersDimensions.AssetFullNameCollapsedRight) * ratio;
        
        var assetNameLayoutParameters = _assetName.LayoutParameters as ViewGroup.MarginLayoutParams;

        if (assetNameLayoutParameters != null)
        {
            assetNameLayoutParameters.SetMargins(
                left: DensityHelper.DpToPx(left, _assetBottomSheetView.Context),
                top: DensityHelper.DpToPx(top, _assetBottomSheetView.Context),
                right: DensityHelper.DpToPx(right, _assetBottomSheetView.Context),
                bottom: 0);
        }

        _assetName.LayoutParameters = assetNameLayoutParameters;
        
        // Shrinks the vignette's right margin as the sheet expands. At ratio 0 it equals
        // AssetFullNameCollapsedRight, and it never drops below AssetFullNameMargin.
        var vignetteMargin = Math.Clamp(MapDrawersDimensions.AssetFullNameCollapsedRight * (1 - ratio), MapDrawersDimensions.AssetFullNameMargin, MapDrawersDimensions.AssetFullNameCollapsedRight);
        
        var vignetteWrapperLayoutParameters = _vignetteWrapper.LayoutParameters as ViewGroup.MarginLayoutParams;

        if (vignetteWrapperLayoutParameters != null)
        {
            vignetteWrapperLayoutParameters.SetMargins(
                left: 0,
                top: 0,
                right: DensityHelper.DpToPx(vignetteMargin, _assetBottomSheetView.Context),
                bottom: 0);
        }

        _vignetteWrapper.LayoutParameters = vignetteWrapperLayoutParameters;
        
        // Centers the plate on its own measured width, using the same half-unused-width rule as
        // the name.
        var licensePlateLeft = MapDrawersDimensions.AssetFullNameMargin + (maxWidth - DensityHelper.PxToDp(_assetLicensePlate.MeasuredWidth, _assetBottomSheetView.Context)) * ratio / 2;
        var licensePlateTop = MapDrawersDimensions.AssetLicensePlateCollapsedTop + (MapDrawersDimensions.AssetLicensePlateExpandedTop - MapDrawersDimensions.AssetLicensePlateCollapsedTop) * ratio;
        
        // When the vignette is shown beside the plate, the plate moves left by half the vignette
        // text width plus spacing, so the pair is centered together. The result is floored at
        // AssetFullNameMargin.
        if (_vignetteWrapper.Visibility == ViewStates.Visible)
        {
            licensePlateLeft -= (DensityHelper.PxToDp(_vignetteText.MeasuredWidth, _assetBottomSheetView.Context) + MapDrawersDimensions.VignetteSpacing) / 2f * ratio;
            licensePlateLeft = Math.Max(licensePlateLeft, MapDrawersDimensions.AssetFullNameMargin);
        }

        var licensePlateLayoutParameters = _assetLicensePlate.LayoutParameters as ViewGroup.MarginLayoutParams;

        if (licensePlateLayoutParameters != null)
        {
            licensePlateLayoutParameters.SetMargins(
                left: DensityHelper.DpToPx(licensePlateLeft, _assetBottomSheetView.Context),
                top: DensityHelper.DpToPx(licensePlateTop, _assetBottomSheetView.Context),
                right: 0,
                bottom: 0);
        }

        _assetLicensePlate.LayoutParameters = licensePlateLayoutParameters;

        // The row width counts only the two texts plus FuelGearboxSpacing, capped at maxWidth, and
        // is centered the same way as the name.
        var fuelGearboxContainerWidth = Math.Min(maxWidth, DensityHelper.PxToDp(_fuelDistanceText.MeasuredWidth + _gearboxText.MeasuredWidth, _assetBottomSheetView.Context) + MapDrawersDimensions.FuelGearboxSpacing);
        var fuelGearboxContainerLeft = MapDrawersDimensions.AssetFullNameMargin + (maxWidth - fuelGearboxContainerWidth) * ratio / 2;
        // The right reserve for the row is the margin plus the collapsed image width at ratio 0,
        // shrinking to just the margin at ratio 1.
        var fuelGearboxContainerEnd = MapDrawersDimensions.AssetFullNameMargin + MapDrawersDimensions.AssetImageMinWidth * (1 - ratio);
        
        // The row's left offset is applied to the fuel icon, together with a fixed 8 dp top
        // margin.
        var fuelGearboxContainerLayoutParameters = _fuelIcon.LayoutParameters as ViewGroup.MarginLayoutParams;

        if (fuelGearboxContainerLayoutParameters != null)
        {
            fuelGearboxContainerLayoutParameters.SetMargins(
                left: DensityHelper.DpToPx(fuelGearboxContainerLeft, _assetBottomSheetView.Context),
                top: DensityHelper.DpToPx(8, _assetBottomSheetView.Context),
                right: 0,
                bottom: 0);
        }

        _fuelIcon.LayoutParameters = fuelGearboxContainerLayoutParameters;
        
        // The gearbox text keeps a 4 dp gap on its left and carries the row's right reserve.
        var gearboxContainerLayoutParameters = _gearboxText.LayoutParameters as ViewGroup.MarginLayoutParams;

        if (gearboxContainerLayoutParameters != null)
        {
            gearboxContainerLayoutParameters.SetMargins(
                left: DensityHelper.DpToPx(4, _assetBottomSheetView.Context),
                top: 0,
                right: DensityHelper.DpToPx(fuelGearboxContainerEnd, _assetBottomSheetView.Context),
                bottom: 0);
        }

        _gearboxText.LayoutParameters = gearboxContainerLayoutParameters;

        // The badge is fully opaque when collapsed and invisible when fully expanded.
        var newArrivalProgress = 1 - ratio;
        _newArrivalIcon.Alpha = newArrivalProgress;
    }

    /// <summary>
    /// Slides the pricing footer in from below the parent's bottom edge in step with the sheet. The
    /// ratio is the sheet's visible height in dp over _collapsedHeight, clamped to 0..1. Example:
    /// with _collapsedHeight 200, 100 dp visible gives 0.5, so half the footer is on screen; from
    /// 200 dp up the footer is fully shown.
    /// </summary>
    private void UpdateStickyPosition()
    {
        var ratio = Math.Max(Math.Min((DensityHelper.PxToDp((_parentContainerView?.Height ?? 0) - (int)(_assetBottomSheetView?.GetY() ?? 0), _assetBottomSheetView?.Context) / _collapsedHeight) , 1), 0);
        _assetStickyView?.SetY((_parentContainerView?.Height ?? 0) - (_assetStickyView.Height * ratio));
    }

    /// <summary>
    /// The flag is set before the state change, so the callback's hidden-state check leaves the
    /// selection alone. The footer disappears at once rather than sliding out.
    /// </summary>
    private void HideView()
    {
        _shouldBeHidden = true;

        if (_assetStickyView != null)
        {
            _assetStickyView.Visibility = ViewStates.Gone;
        }

        if (_bottomSheetBehavior != null)
        {
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
        }
    }

    /// <summary>
    /// Peek height is the content height from the layout listener (including its 16 dp extra), plus
    /// the footer height, plus the parking toast when visible; the result is applied with
    /// animation. The method completes once the update is posted to the main thread, before that
    /// update has run.
    /// </summary>
    private async Task UpdatePeekHeight()
    {
        if (ViewModel == null ||
            _bottomSheetBehavior == null)
        {
            return;
        }

        // Also cached in UpdateParkingInfo; whichever runs first computes it.
        _parkingInfoContainerHeightPx ??= DensityHelper.DpToPx(ParkingInfoToastHeightDp, _assetBottomSheetView?.Context);

        // Small delay to make sure all async UI events has already processed and drawer has right height
        await Task.Delay(50);

        // The delay may resume off the UI thread, since RestoreView runs this inside Task.Run, so
        // view access is moved to the main thread.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            var peekHeight =
                (_drawerScrollContentGlobalLayoutListener?.AssetContainerBackgroundHeight ?? 0) +
                (_assetStickyView?.Height ?? 0) +
                (ViewModel.IsParkingInfoVisible
                    ? _parkingInfoContainerHeightPx.Value
                    : 0);

            // Skips the animation when the height has not changed.
            if (_bottomSheetBehavior.PeekHeight == peekHeight)
            {
                return;
            }
            
            _bottomSheetBehavior.SetPeekHeight(peekHeight, true);
        });
    }

    /// <summary>
    /// Shows the footer and clears the hidden flag, then updates the peek height on a worker task.
    /// It collapses the sheet from a continuation on the caller's synchronization context. That
    /// continuation runs whether the peek task succeeds or fails. Returns early when there is no
    /// view model or behaviour.
    /// </summary>
    private void RestoreView()
    {
        if (ViewModel == null ||
            _bottomSheetBehavior == null)
        {
            return;
        }

        _shouldBeHidden = false;
        _assetStickyView?.SetVisibility(ViewStates.Visible);

        _ = Task.Run(async () =>
        {
            await UpdatePeekHeight();
        }).ContinueWith(_ =>
        {
            _bottomSheetBehavior.State = BottomSheetBehavior.StateCollapsed;
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Resolves every view this class drives, creates the binding set and subscribes to view-model
    /// changes; Initialize applies the set afterwards. It must run after inflation. With no view
    /// model or view it returns early and leaves _set null.
    /// </summary>
    private void SetBindings(View view)
    {
        if (ViewModel == null ||
            view == null)
        {
            return;
        }

        _set = this.CreateBindingSet<AssetDrawerView, AssetDrawerViewModel>();
        
        _articlesGroup = view.FindViewById<Group>(Resource.Id.asset_drawer_help_group);
        _assetScrollView = view.FindViewById<NestedScrollView>(Resource.Id.asset_drawer_scroll_view);
        _parkingInfoGroup = view.FindViewById<Group>(Resource.Id.asset_drawer_content_parking_info);
        _parkingInfoTextView = view.FindViewById<TextView>(Resource.Id.asset_drawer_content_parking_info_text_view);
        _assetContainerBackground = view.FindViewById<View>(Resource.Id.asset_drawer_container);
        _intercomArticlesLayout = view.FindViewById<LinearLayout>(Resource.Id.asset_drawer_intercom_articles_container);

        // The listener adds 16 dp to the container height and is re-run on every layout pass of
        // the content ConstraintLayout.
        _drawerScrollContentGlobalLayoutListener =
            new DrawerScrollContentGlobalLayoutListener(
                _assetContainerBackground,
                DensityHelper.DpToPx(16, _parentContainerView?.Context));
        
        view.FindViewById<ConstraintLayout>(Resource.Id.asset_drawer_content)?.ViewTreeObserver?.AddOnGlobalLayoutListener(_drawerScrollContentGlobalLayoutListener);

        _set.Bind(view.FindViewById<ImageButton>(Resource.Id.asset_drawer_close_button))
            .For(t => t.BindClick())
            .To(vm => vm.CloseCommand);

        _assetImage = view.FindViewById<CachedImage>(Resource.Id.asset_drawer_asset_image);

        _set.Bind(_assetImage)
            .For(t => t.ImagePath)
            .To(vm => vm.AssetImage);

        _newArrivalIcon = view.FindViewById<CachedImage>(Resource.Id.asset_drawer_new_arrival);

        _set.Bind(_newArrivalIcon)
            .For(t => t.Visibility)
            .To(vm => vm.IsNewArrival)
            .WithConversion(new BooleanToVisibiltyValueConverter());

        _assetName = view.FindViewById<TextView>(Resource.Id.asset_name_text_view);
        _set.Bind(_assetName)
            .For(t => t.Text)
            .To(vm => vm.AssetName);

        _assetLicensePlate = view.FindViewById<TextView>(Resource.Id.asset_license_plate_text_view);
        _set.Bind(_assetLicensePlate)
            .For(t => t.Text)
            .To(vm => vm.LicencePlate);

        _fuelIcon = view.FindViewById<CachedImage>(Resource.Id.asset_drawer_fuel_icon);

        _set.Bind(_fuelIcon)
            .For(t => t.ImagePath)
            .To(vm => vm.FuelIcon)
            .OneWay();

        _fuelDistanceText = view.FindViewById<TextView>(Resource.Id.asset_drawer_fuel_gearbox_fuel_text);
        _set.Bind(_fuelDistanceText)
            .For(t => t.Text)
            .To(vm => vm.FuelDistanceLabel);

        _set.Bind(view.FindViewById<CachedImage>(Resource.Id.asset_drawer_gearbox_icon))
            .For(t => t.ImagePath)
            .To(vm => vm.GearboxIcon)
            .OneWay();

        _gearboxText = view.FindViewById<TextView>(Resource.Id.asset_drawer_fuel_gearbox_gearbox_text);
        _set.Bind(_gearboxText)
            .For(t => t.Text)
            .To(vm => vm.GearboxLabel);

        _vignetteText = view.FindViewById<TextView>(Resource.Id.asset_drawer_vignette_text);

        // Fixed labels bind to localized resource keys instead of view-model properties.
        _set.Bind(_vignetteText)
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.Vignette));

        _vignetteWrapper = view.FindViewById<LinearLayout>(Resource.Id.vignette_button_wrapper);
        _set.Bind(_vignetteWrapper)
            .For(t => t.BindClick())
            .To(vm => vm.ShowVignetteInfoCommand);
        _set.Bind(_vignetteWrapper)
            .For(t => t.Visibility)
            .To(vm => vm.IsVignetteInfoVisible)
            .WithConversion(new BooleanToVisibiltyValueConverter());

        _set.Bind(view.FindViewById<Group>(Resource.Id.asset_drawer_discounts_group))
            .For(t => t.Visibility)
            .To(vm => vm.DiscountsAvailable)
            .WithConversion(new BooleanToVisibiltyValueConverter());

        _discountBackground = view.FindViewById<FrameLayout>(Resource.Id.asset_drawer_discounts_background);

        _set.Bind(_discountBackground)
            .For(t => t.BindClick())
            .To(vm => vm.OpenDiscountsCommand);

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_discounts_text))
            .For(t => t.Text)
            .To(vm => vm.DiscountsText);

        _relocationItemGroup = view.FindViewById<Group>(Resource.Id.asset_drawer_relocation_package_group);

        _relocationDiscountPriceTextView = view.FindViewById<TextView>(Resource.Id.asset_drawer_relocation_package_discount_price);

        _relocationItemBackground = view.FindViewById<FrameLayout>(Resource.Id.asset_drawer_relocation_package_background);
        // Pricing items use plain click handlers that pass their own PricingType to
        // SelectPricingCommand.
        _relocationItemBackground.Click += async (_, _) => await ViewModel.SelectPricingCommand.ExecuteAsync(PricingType.Relocation);

        var regularPriceTextView = view.FindViewById<TextView>(Resource.Id.asset_drawer_relocation_package_regular_price);
        // The regular price is drawn struck through next to the discounted price.
        regularPriceTextView.PaintFlags = global::Android.Graphics.PaintFlags.StrikeThruText | global::Android.Graphics.PaintFlags.AntiAlias;

        // Bindings without For target the control's default binding property.
        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_relocation_package_title))
            .To(vm => vm.RelocationPackageTitle);

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_relocation_package_subtitle))
            .To(vm => vm.RelocationPackageSubtitle);

        _set.Bind(_relocationDiscountPriceTextView)
            .To(vm => vm.RelocationPackageDiscountPrice);

        _set.Bind(regularPriceTextView)
            .To(vm => vm.RelocationPackageRegularPrice);

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_address))
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.AddressLabel));

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_address_text_view))
            .For(t => t.Text)
            .To(vm => vm.AssetAddress);

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_walktime))
            .For(t => t.Text)
            .To(vm => vm.WalkDistanceText);

        _set.Bind(view.FindViewById<ConstraintLayout>(Resource.Id.asset_drawer_address_go_button))
            .For(t => t.BindClick())
            .To(vm => vm.GoToAddressCommand);

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_help_title))
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.HelpTitle));

        _set.Bind(view.FindViewById<ProgressBar>(Resource.Id.progress_bar))
            .For(t => t.Visibility)
            .To(vm => vm.IsLoadingArticles)
            .WithConversion(new BooleanToVisibiltyValueConverter());

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_faq_title_text_view))
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.FaqTitle));

        _set.Bind(view.FindViewById<TextView>(Resource.Id.asset_drawer_faq_description_text_view))
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.FaqDescription));

        _set.Bind(view.FindViewById<ConstraintLayout>(Resource.Id.asset_drawer_faq_button))
            .For(t => t.BindClick())
            .To(vm => vm.OpenHelpCommand);

        _payAsYouGoItemBackground = view.FindViewById<FrameLayout>(Resource.Id.asset_drawer_pay_as_you_go_item);
        _payAsYouGoItemBackground.Click += async (_, _) =>
            await ViewModel.SelectPricingCommand.ExecuteAsync(PricingType.Default);

        _payAsYouGoItemTitle = view.FindViewById<TextView>(Resource.Id.asset_drawer_pay_as_you_go_item_title);
        _set.Bind(_payAsYouGoItemTitle)
            .For(t => t.Text)
            .To(vm => vm.FirstBlockTitle);

        _payAsYouGoItemSubtitle = view.FindViewById<TextView>(Resource.Id.asset_drawer_pay_as_you_go_item_subtitle);
        _set.Bind(_payAsYouGoItemSubtitle)
            .For(t => t.Text)
            .To(vm => vm.FirstBlockDescription);
        
        _payAsYouGoItemBestPriceTitle = view.FindViewById<TextView>(Resource.Id.asset_drawer_pay_as_you_go_item_best_price_title);
        _set.Bind(_payAsYouGoItemBestPriceTitle)
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.BestPrice));

        _payAsYouGoItemInfoIcon = view.FindViewById<ImageView>(Resource.Id.asset_drawer_pay_as_you_go_item_info);
        _payAsYouGoItemEstimatedPrice = view.FindViewById<TextView>(Resource.Id.asset_drawer_pay_as_you_go_item_estimated_price);
        _payAsYouGoItemSubtitleDuration = view.FindViewById<TextView>(Resource.Id.asset_drawer_pay_as_you_go_item_subtitle_duration);
        _payAsYouGoItemSubtitleDistance = view.FindViewById<TextView>(Resource.Id.asset_drawer_pay_as_you_go_item_subtitle_distance);
        _payAsYouGoItemSubtitleDotSeparator = view.FindViewById<CardView>(Resource.Id.asset_drawer_pay_as_you_go_item_subtitle_dot_separator);

        _packageItemBackground = view.FindViewById<FrameLayout>(Resource.Id.asset_drawer_package_item);
        _packageItemBackground.Click += async (_, _) =>
            await ViewModel.SelectPricingCommand.ExecuteAsync(PricingType.Package);
        _packageItemTitle = view.FindViewById<TextView>(Resource.Id.asset_drawer_package_item_title);
        _set.Bind(_packageItemTitle)
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.PackageItemTitle));

        _packageItemSubtitle = view.FindViewById<TextView>(Resource.Id.asset_drawer_package_item_subtitle);
        _set.Bind(_packageItemSubtitle)
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.PackageItemSubtitle));
        
        _packageItemBestPriceTitle = view.FindViewById<TextView>(Resource.Id.asset_drawer_package_item_best_price_title);
        _set.Bind(_packageItemBestPriceTitle)
            .For(t => t.Text)
            .ToFlyLocalizationId(nameof(ResourcesBase.BestPrice));

        _packageItemInfoIcon = view.FindViewById<ImageView>(Resource.Id.asset_drawer_package_item_info);
        _packageItemEstimatedPrice = view.FindViewById<TextView>(Resource.Id.asset_drawer_package_item_estimated_price);
        _packageItemSubtitleDuration = view.FindViewById<TextView>(Resource.Id.asset_drawer_package_item_subtitle_duration);
        _packageItemSubtitleDistance = view.FindViewById<TextView>(Resource.Id.asset_drawer_package_item_subtitle_distance);
        _packageItemSubtitleDotSeparator = view.FindViewById<CardView>(Resource.Id.asset_drawer_package_item_subtitle_dot_separator);

        _loadingPlaceholderItem1Group = view.FindViewById<Group>(Resource.Id.asset_drawer_loading_placeholder_item_1_group);
        _loadingPlaceholderItem2Group = view.FindViewById<Group>(Resource.Id.asset_drawer_loading_placeholder_item_2_group);

        // Sets the selection backgrounds once for the initial SelectedPricingType; later changes
        // arrive through PropertyChanged.
        AnimatePricingItemSelected();

        // Each handled property maps to one refresh method. All other properties are left to the
        // bindings above.
        ViewModel.PropertyChanged += (s, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsPriceEstimationLoading):
                    SetPriceEstimationLoadingState();
                    break;
                case nameof(AssetDrawerViewModel.SelectedAssetItem):
                    UpdateDrawerStateOnAssetChange();
                    break;
                case nameof(ViewModel.FuelDistanceLabelColor):
                    // Color channels are 0–1 fractions scaled to 0–255 and truncated, so 0.5
                    // becomes 127; alpha stays opaque.
                    _fuelDistanceText?.SetTextColor(new global::Android.Graphics.Color(
                        (int)(ViewModel.FuelDistanceLabelColor.Red * 255),
                        (int)(ViewModel.FuelDistanceLabelColor.Green * 255),
                        (int)(ViewModel.FuelDistanceLabelColor.Blue * 255)));
                    break;
                case nameof(ViewModel.IntercomArticles):
                    UpdateIntercomArticled();
                    break;
                case nameof(ViewModel.SelectedPricingType):
                    AnimatePricingItemSelected();
                    break;
                case nameof(ViewModel.IsParkingInfoVisible):
                    UpdateParkingInfo();
                    break;
            }
        };
    }

    /// <summary>
    /// While loading, both placeholders take the place of the pay-as-you-go and package items. Once
    /// done, the estimate texts are filled and pay-as-you-go switches to estimation mode. The
    /// package item switches only when flagged visible; otherwise it keeps its earlier mode. Peek
    /// height is then recalculated because the content height changed.
    /// </summary>
    private void SetPriceEstimationLoadingState()
    {
        if (ViewModel?.IsPriceEstimationLoading ?? false)
        {
            _loadingPlaceholderItem1Group?.SetVisibility(ViewStates.Visible);
            _loadingPlaceholderItem2Group?.SetVisibility(ViewStates.Visible);
            SetPayAsYouGoItemVisibilityMode(PricingItemVisibilityMode.Gone);
            SetPackageItemVisibilityMode(PricingItemVisibilityMode.Gone);
        }
        else
        {
            _loadingPlaceholderItem1Group?.SetVisibility(ViewStates.Gone);
            _loadingPlaceholderItem2Group?.SetVisibility(ViewStates.Gone);
            _payAsYouGoItemEstimatedPrice?.SetText(ViewModel?.PriceEstimationPayAsYouGoPriceFormatted);
            _packageItemEstimatedPrice?.SetText(ViewModel?.PriceEstimationPackagePriceFormatted);
            _payAsYouGoItemSubtitleDuration?.SetText(ViewModel?.PriceEstimationDurationFormatted);
            _packageItemSubtitleDuration?.SetText(ViewModel?.PriceEstimationDurationFormatted);
            _payAsYouGoItemSubtitleDistance?.SetText(ViewModel?.PriceEstimationDistanceFormatted);
            _packageItemSubtitleDistance?.SetText(ViewModel?.PriceEstimationDistanceFormatted);

            if (ViewModel?.IsPriceEstimationPackageItemVisible ?? false)
            {
                SetPackageItemVisibilityMode(PricingItemVisibilityMode.VisiblePriceEstimation);
            }

            SetPayAsYouGoItemVisibilityMode(PricingItemVisibilityMode.VisiblePriceEstimation);
        }

        // Not awaited, so the peek update finishes in the background after its delay.
        UpdatePeekHeight();
    }

    /// <summary>
    /// Selecting an asset resets the pricing area, scrolls to the top and restores the sheet;
    /// clearing the selection hides it. In the price-estimation flow, placeholders stand in until
    /// IsPriceEstimationLoading changes. Otherwise both items show their normal description, and
    /// relocation appears only when HasRelocationPackage is true.
    /// </summary>
    private void UpdateDrawerStateOnAssetChange()
    {
        if (AssetDrawerViewModel.SelectedAssetItem != null)
        {
            if (ViewModel?.IsPriceEstimationFlow ?? false)
            {
                _relocationItemGroup?.SetVisibility(ViewStates.Gone);
                _loadingPlaceholderItem1Group?.SetVisibility(ViewStates.Visible);
                _loadingPlaceholderItem2Group?.SetVisibility(ViewStates.Visible);
                SetPayAsYouGoItemVisibilityMode(PricingItemVisibilityMode.Gone);
                SetPackageItemVisibilityMode(PricingItemVisibilityMode.Gone);
            }
            else
            {
                _loadingPlaceholderItem1Group?.SetVisibility(ViewStates.Gone);
                _loadingPlaceholderItem2Group?.SetVisibility(ViewStates.Gone);
                SetPackageItemVisibilityMode(PricingItemVisibilityMode.VisibleNormal);
                SetPayAsYouGoItemVisibilityMode(PricingItemVisibilityMode.VisibleNormal);
                _relocationItemGroup?.SetVisibility((ViewModel?.HasRelocationPackage ?? false)
                    ? ViewStates.Visible
                    : ViewStates.Gone);
            }
            
            if (_assetScrollView != null)
            {
                // Each newly selected asset starts with its content scrolled to the top.
                _assetScrollView.ScrollY = 0;
            }
        
            RestoreView();
        }
        else
        {
            HideView();
        }
    }

    /// <summary>
    /// Rebuilds the help article list when there are articles, otherwise hides the help group.
    /// </summary>
    private void UpdateIntercomArticled()
    {
        if (ViewModel?.IntercomArticles.Any() == true)
        {
            PopulateIntercomArticles();
        }
        else
        {
            if (_articlesGroup != null)
            {
                _articlesGroup.Visibility = ViewStates.Gone;
            }
        }
    }

    /// <summary>
    /// Shows or hides the parking toast and moves the peek height and TopYFromBottom by the toast
    /// height. These changes are relative, so they stay balanced only while visible and hidden
    /// notifications alternate. An expanded sheet is not moved by peek changes, so TopYFromBottom
    /// is left alone in that state.
    /// </summary>
    private void UpdateParkingInfo()
    {
        if (_bottomSheetBehavior == null ||
            _parkingInfoTextView == null ||
            _parkingInfoGroup == null)
        {
            return;
        }
        
        _parkingInfoContainerHeightPx ??= DensityHelper.DpToPx(ParkingInfoToastHeightDp, _assetBottomSheetView?.Context);

        if (ViewModel?.IsParkingInfoVisible == true)
        {
            _parkingInfoTextView.Text = ViewModel.ParkingInfoMessage;

            if (_bottomSheetBehavior.State != BottomSheetBehavior.StateExpanded)
            {
                TopYFromBottom += _parkingInfoContainerHeightPx.Value;
            }

            _parkingInfoGroup.Visibility = ViewStates.Visible;
            _bottomSheetBehavior.PeekHeight += _parkingInfoContainerHeightPx.Value;
            
            // Raising Slide with 0 lets listeners reread TopYFromBottom after the height change.
            Slide?.Invoke(this, 0);

            return;
        }

        if (_bottomSheetBehavior.State != BottomSheetBehavior.StateExpanded)
        {
            TopYFromBottom -= _parkingInfoContainerHeightPx.Value;
        }

        _parkingInfoGroup.Visibility = ViewStates.Gone;
        _bottomSheetBehavior.PeekHeight -= _parkingInfoContainerHeightPx.Value;
        
        Slide?.Invoke(this, 0);
    }

    /// <summary>
    /// The item whose PricingType matches SelectedPricingType gets the selected background and the
    /// others the normal one; all three items share the same two drawables. The relocation item's
    /// discounted price color follows its own selection.
    /// </summary>
    private void AnimatePricingItemSelected()
    {
        if (ViewModel == null)
        {
            return;
        }

        _payAsYouGoItemBackground?.SetBackgroundResource(ViewModel.SelectedPricingType == PricingType.Default
            ? Resource.Drawable.map_drawer_pay_as_you_go_item_selected_background
            : Resource.Drawable.map_drawer_pay_as_you_go_item_background);
        _packageItemBackground?.SetBackgroundResource(ViewModel.SelectedPricingType == PricingType.Package
            ? Resource.Drawable.map_drawer_pay_as_you_go_item_selected_background
            : Resource.Drawable.map_drawer_pay_as_you_go_item_background);
        _relocationItemBackground?.SetBackgroundResource(
            ViewModel.SelectedPricingType == PricingType.Relocation
                ? Resource.Drawable.map_drawer_pay_as_you_go_item_selected_background
                : Resource.Drawable.map_drawer_pay_as_you_go_item_background);
        SetRelocationPackageDiscountPriceColor(ViewModel.SelectedPricingType == PricingType.Relocation);
    }

    /// <summary>
    /// Uses darkPrimary when selected and medium otherwise. The color resource is read as a string
    /// and parsed by Color.ParseColor.
    /// </summary>
    private void SetRelocationPackageDiscountPriceColor(bool isSelected)
    {
        if (_relocationDiscountPriceTextView?.Context == null)
        {
            return;
        }
        
        var colorHex = AndroidX.Core.Content.ContextCompat.GetString(_relocationDiscountPriceTextView.Context,
            isSelected
                ? Resource.Color.darkPrimary
                : Resource.Color.medium);

        _relocationDiscountPriceTextView.SetTextColor(global::Android.Graphics.Color.ParseColor(colorHex));
    }

    /// <summary>
    /// Clears the layout first so repeated article updates do not stack duplicates. Each item's
    /// click opens that article through the command. Without a view model or layout context, only
    /// the clearing happens.
    /// </summary>
    private void PopulateIntercomArticles()
    {
        _intercomArticlesLayout?.RemoveAllViews();

        if (ViewModel == null || _intercomArticlesLayout?.Context == null)
        {
            return;
        }

        foreach (var item in ViewModel.IntercomArticles)
        {
            var articleItemView = new IntercomArticleItemView(_intercomArticlesLayout.Context, item);
            articleItemView.Click += async (_, _) => await ViewModel.OpenIntercomArticleCommand.ExecuteAsync(item);

            _intercomArticlesLayout.AddView(articleItemView);
        }

        if (_articlesGroup != null)
        {
            _articlesGroup.Visibility = ViewStates.Visible;
        }
    }

    /// <summary>
    /// Top margin is 16 dp when the discounts row is shown and 18 dp otherwise.
    /// </summary>
    private void SetPayAsYouGoItemTopMargin()
    {
        if (_payAsYouGoItemBackground == null)
        {
            return;
        }
        
        var layoutParams = _payAsYouGoItemBackground.LayoutParameters as ConstraintLayout.LayoutParams;

        if (layoutParams == null)
        {
            return;
        }

        layoutParams.TopMargin = DensityHelper.DpToPx(ViewModel?.DiscountsAvailable ?? false ? 16 : 18, Context);
        _payAsYouGoItemBackground.LayoutParameters = layoutParams;
    }

    /// <summary>
    /// Gone hides every part of the item. VisibleNormal shows title, description and info icon.
    /// VisiblePriceEstimation replaces the description with estimated price, duration and distance.
    /// Both visible modes refresh the top margin first.
    /// </summary>
    private void SetPayAsYouGoItemVisibilityMode(PricingItemVisibilityMode mode)
    {
        switch (mode)
        {
            case PricingItemVisibilityMode.Gone:
                _payAsYouGoItemBackground?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemTitle?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitle?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemInfoIcon?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemBestPriceTitle?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemEstimatedPrice?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitleDuration?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitleDistance?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitleDotSeparator?.SetVisibility(ViewStates.Gone);
                break;
            case PricingItemVisibilityMode.VisibleNormal:
                SetPayAsYouGoItemTopMargin();
                _payAsYouGoItemBackground?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemTitle?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemSubtitle?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemInfoIcon?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemBestPriceTitle?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemEstimatedPrice?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitleDuration?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitleDistance?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemSubtitleDotSeparator?.SetVisibility(ViewStates.Gone);
                break;
            case PricingItemVisibilityMode.VisiblePriceEstimation:
                SetPayAsYouGoItemTopMargin();
                _payAsYouGoItemBackground?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemTitle?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemSubtitle?.SetVisibility(ViewStates.Gone);
                _payAsYouGoItemInfoIcon?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemEstimatedPrice?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemSubtitleDuration?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemSubtitleDistance?.SetVisibility(ViewStates.Visible);
                _payAsYouGoItemSubtitleDotSeparator?.SetVisibility(ViewStates.Visible);
                // The best-price label shows here only when the package item is hidden, so it
                // appears on just one item.
                _payAsYouGoItemBestPriceTitle?.SetVisibility((ViewModel?.IsPriceEstimationPackageItemVisible ?? false)
                    ? ViewStates.Gone
                    : ViewStates.Visible);
                break;
        }
    }

    /// <summary>
    /// Uses the same modes as the pay-as-you-go item, but without the top-margin refresh, and the
    /// best-price label always shows in estimation mode.
    /// </summary>
    private void SetPackageItemVisibilityMode(PricingItemVisibilityMode mode)
    {
        switch (mode)
        {
            case PricingItemVisibilityMode.Gone:
                _packageItemBackground?.SetVisibility(ViewStates.Gone);
                _packageItemTitle?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitle?.SetVisibility(ViewStates.Gone);
                _packageItemInfoIcon?.SetVisibility(ViewStates.Gone);
                _packageItemBestPriceTitle?.SetVisibility(ViewStates.Gone);
                _packageItemEstimatedPrice?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitleDuration?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitleDistance?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitleDotSeparator?.SetVisibility(ViewStates.Gone);
                break;
            case PricingItemVisibilityMode.VisibleNormal:
                _packageItemBackground?.SetVisibility(ViewStates.Visible);
                _packageItemTitle?.SetVisibility(ViewStates.Visible);
                _packageItemSubtitle?.SetVisibility(ViewStates.Visible);
                _packageItemInfoIcon?.SetVisibility(ViewStates.Visible);
                _packageItemBestPriceTitle?.SetVisibility(ViewStates.Gone);
                _packageItemEstimatedPrice?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitleDuration?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitleDistance?.SetVisibility(ViewStates.Gone);
                _packageItemSubtitleDotSeparator?.SetVisibility(ViewStates.Gone);
                break;
            case PricingItemVisibilityMode.VisiblePriceEstimation:
                _packageItemBackground?.SetVisibility(ViewStates.Visible);
                _packageItemTitle?.SetVisibility(ViewStates.Visible);
                _packageItemSubtitle?.SetVisibility(ViewStates.Gone);
                _packageItemInfoIcon?.SetVisibility(ViewStates.Visible);
                _packageItemBestPriceTitle?.SetVisibility(ViewStates.Visible);
                _packageItemEstimatedPrice?.SetVisibility(ViewStates.Visible);
                _packageItemSubtitleDuration?.SetVisibility(ViewStates.Visible);
                _packageItemSubtitleDistance?.SetVisibility(ViewStates.Visible);
                _packageItemSubtitleDotSeparator?.SetVisibility(ViewStates.Visible);
                break;
        }
    }

    /// <summary>
    /// Base-class hook left empty; this view's bindings are created in SetBindings(View), called
    /// from Initialize.
    /// </summary>
    protected override void SetBindings()
    {
    }
    
    /// <summary>
    /// Derives from Java.Lang.Object, as Android listener implementations require, and records the
    /// container height plus a fixed pixel margin after each global layout.
    /// </summary>
    private sealed class DrawerScrollContentGlobalLayoutListener
        : Java.Lang.Object, IOnGlobalLayoutListener
    {
        private readonly View _assetContainerBackground;
        private readonly int _bottomMarginInPx;

        public DrawerScrollContentGlobalLayoutListener(View assetContainerBackground, int bottomMarginInPx)
        {
            _assetContainerBackground = assetContainerBackground;
            _bottomMarginInPx = bottomMarginInPx;
        }

        public int AssetContainerBackgroundHeight { get; private set; }
        
        public void OnGlobalLayout()
        {
            // Holds 0 until the first layout pass, then is refreshed on every pass.
            AssetContainerBackgroundHeight = _assetContainerBackground.Height + _bottomMarginInPx;
        }
    }
}
