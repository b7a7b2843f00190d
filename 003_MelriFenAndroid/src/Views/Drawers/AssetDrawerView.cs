/*
 * Shows the selected asset in a bottom sheet that is added at runtime to a caller-supplied
 * CoordinatorLayout, along with a separate sticky panel pinned to the bottom that holds the action
 * button and the payment card row. Initialize inflates both views once, registers MvvmCross
 * bindings in one shared binding set and attaches a BottomSheetBehavior. The behavior's slide
 * callback turns the sheet's position into a 0–1 ratio that drives the image size, the label
 * margins and the sticky panel's offset. An AssetSelectedMessage hides the sheet when its
 * parameter is null and otherwise restores it, sizing the peek height from heights measured once
 * in OnGlobalLayout.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Transitions;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Map;
using MelriFen.Android.Views.Map.AssetDrawer;
using MelriFen.Android.Views.Navigation;
using MelriFen.Api.Dto;
using MelriFen.Core.Dependency;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Map;
using Google.Android.Material.BottomSheet;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Visibility;
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Android.Views.Drawers
{
    /// <summary>
    /// Also serves as its own global-layout listener so it can read real heights after layout.
    /// Initialize calls OnCreateView directly and adds the result to the parent container itself.
    /// </summary>
    public class AssetDrawerView : BaseFragment<AssetDrawerViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
    {
        #region Private members

        /// <summary>
        /// Margins in dp that OnGlobalLayout adds to the measured background heights, converted to
        /// pixels with the container's density.
        /// </summary>
        private const float DiscountBackgroundTopMargin = 18;
        private const float AssetBackgroundBottomMargin = 20;
        /// <summary>
        /// Length in milliseconds of the action button's text fade, used by
        /// GetButtonTextFadeObjectAnimator.
        /// </summary>
        private const long ButtonTextAnimationDuration = 500;
        /// <summary>
        /// Collapsed height in dp as passed to Initialize; UpdateStickyPosition divides the sheet's
        /// visible height in dp by it.
        /// </summary>
        private float _collapsedHeight;
        /// <summary>
        /// Pixel height of the discount row plus its top margin; RestoreView subtracts it from the
        /// peek height when no discounts are available. It stays 0 until OnGlobalLayout has seen
        /// both backgrounds laid out.
        /// </summary>
        private int _discountHeight;
        /// <summary>
        /// Pixel height of the asset container plus its bottom margin, the base of the peek height
        /// computed in RestoreView and on sticky height changes.
        /// </summary>
        private int _assetContainerBackgroundHeight;
        private BottomSheetBehavior _bottomSheetBehavior;
        private ConstraintLayout _cardWrapper;
        private CoordinatorLayout _parentContainerView;
        private FrameLayout _pAYGItemBackground;
        private FrameLayout _discountBackground;
        private FrameLayout _packageItemBackground;
        private AndroidX.ConstraintLayout.Widget.Group _discountGroup;
        private LinearLayout _vignetteWrapper;
        private LinearLayout _intercomArticlesLayout;
        private MainButton _reserveBtn;
        private MainCachedImage _fuelIcon;
        private FFImageLoading.Cross.MvxCachedImageView _assetImage;
        private FFImageLoading.Cross.MvxCachedImageView _newArrivalIcon;
        private FFImageLoading.Cross.MvxCachedImageView _vignetteIcon;
        private FFImageLoading.Cross.MvxCachedImageView _vignetteChevron;
        private FFImageLoading.Cross.MvxCachedImageView _pAYGItemInfoIcon;
        private FFImageLoading.Cross.MvxCachedImageView _packageItemInfoIcon;
        /// <summary>
        /// One binding set shared by SetBindings and SetStickyBindings; Initialize applies it once,
        /// after both have added their bindings.
        /// </summary>
        private MvxFluentBindingDescriptionSet<AssetDrawerView, AssetDrawerViewModel> _set;
        private NestedScrollView _assetScollView;
        private TextView _assetName;
        private TextView _gearboxText;
        private TextView _vignetteText;
        private TextView _fuelDistanceText;
        private TextView _assetLicensePlate;
        /// <summary>
        /// Root of the inflated drawer layout. OnCreateView returns it, so it is the same view that
        /// Initialize stores in _assetBottomSheetView.
        /// </summary>
        private View _view;
        /// <summary>
        /// Panel created by AssetDrawerStickyView; it sits outside the bottom sheet and
        /// UpdateStickyPosition moves it.
        /// </summary>
        private View _assetStickyView;
        private View _assetBottomSheetView;
        private View _assetContainerBackground;
        /// <summary>
        /// Created lazily by GetButtonTextFadeObjectAnimator and reused on every pricing change.
        /// </summary>
        private ObjectAnimator _buttonTextFadeObjectAnimator;

        #endregion

        #region Public members
        public Drawer Type => Drawer.Asset;
        /// <summary>
        /// HideView sets it to true and RestoreView sets it to false. AssetDrawerCallback reads it
        /// to tell a hide done from code from one the user caused, and sticky height changes are
        /// ignored while it is true.
        /// </summary>
        public bool ShouldBeHidden { get; set; }
        /// <summary>
        /// Raised with the behavior's slide offset on each slide, and with 0 after a peek height
        /// change, posted to the view's message queue.
        /// </summary>
        public EventHandler<float> Slide { get; set; }

        /// <summary>
        /// Pixel distance from the drawer's top edge to the bottom of the container. For a 2000 px
        /// container with the sheet at Y 1400 it returns 600. It returns 0 until Initialize has set
        /// the container and the behavior.
        /// </summary>
        public int TopYFromBottom
        {
            get
            {
                if (_parentContainerView == null || _bottomSheetBehavior == null)
                {
                    return 0;
                }
                return _parentContainerView.Height - (int)_view.GetY();
            }
        }
        
        #endregion
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflating with a null root drops the layout parameters from the XML; Initialize
            // replaces them after adding the view to the CoordinatorLayout.
            _view = this.BindingInflate(Resource.Layout.view_select_scooter, null);
            // Lets OnGlobalLayout read the real heights of the discount and asset backgrounds once
            // they have been laid out.
            _view.ViewTreeObserver.AddOnGlobalLayoutListener(this);
            return _view;
        }

        public void OnGlobalLayout()
        {
            // SetBindings assigns the background fields during Initialize, so passing this guard
            // also means _parentContainerView is set for the density conversions below.
            if (_view == null || _assetContainerBackground == null || _discountBackground == null)
            {
                return;
            }
            // Layout passes in which either background still has zero height are ignored, and the
            // listener stays registered for the next pass.
            if (_discountBackground.Height > 0 && _assetContainerBackground.Height > 0)
            {
                // Example: a 120 px discount row plus 18 dp at a density of 3 (54 px) gives 174
                // px.
                _discountHeight = _discountBackground.Height + DensityHelper.DpToPx(DiscountBackgroundTopMargin, _parentContainerView.Context);
                _assetContainerBackgroundHeight =
                    _assetContainerBackground.Height + DensityHelper.DpToPx(AssetBackgroundBottomMargin, _parentContainerView.Context);
                // Removing the listener after the first complete measurement fixes these heights;
                // later size changes of the backgrounds are not read here.
                _view.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            }
        }

        /// <summary>
        /// Must run before any AssetSelectedMessage is handled, because HideView and RestoreView
        /// use the views and the behavior created here.
        /// </summary>
        public Task Initialize(object parent, int collapsedHeight)
        {
            _parentContainerView = parent as CoordinatorLayout;
            _collapsedHeight = collapsedHeight;
            // Guards the one-time construction, so the drawer and sticky views are inflated and
            // added to the container only once; later calls go straight to the peek height setup.
            if (_assetBottomSheetView == null)
            {
                // SetBindings, SetStickyBindings and the peek height below all read ViewModel, so
                // the data context is loaded first.
                DataContext = ViewModelLoader.Load<AssetDrawerViewModel>();
                var inflater = LayoutInflater.FromContext(_parentContainerView.Context);
                _assetBottomSheetView = OnCreateView(inflater, _parentContainerView, null);
                _parentContainerView.AddView(_assetBottomSheetView);
                _bottomSheetBehavior = new BottomSheetBehavior(_assetBottomSheetView.Context, null);
                // The sticky view has to exist before SetBindings runs, because SetBindings looks
                // up the action button and the card row inside it.
                var stickyView = new AssetDrawerStickyView();
                // Height changes of the panel feed back into the peek height through
                // AssetDrawerStickyView_HeightChanged.
                stickyView.HeightChanged += AssetDrawerStickyView_HeightChanged;
                _assetStickyView = stickyView.OnCreateView(inflater, _parentContainerView, null);
                _parentContainerView.AddView(_assetStickyView);
                // Bottom gravity pins the panel to the container's lower edge;
                // UpdateStickyPosition then shifts it with SetY.
                var layoutParams = _assetStickyView.LayoutParameters as CoordinatorLayout.LayoutParams;
                layoutParams.Width = ViewGroup.LayoutParams.MatchParent;
                layoutParams.Gravity = (int)GravityFlags.Bottom;
                _assetStickyView.LayoutParameters = layoutParams;
                // Stays hidden until RestoreView shows it for a selected asset.
                _assetStickyView.Visibility = ViewStates.Gone;
                SetBindings(_view);
                SetStickyBindings(_assetStickyView);
                // Applies the bindings added by both methods together.
                _set.Apply();

                // Assigning the behavior to the sheet's CoordinatorLayout parameters attaches it.
                // The sheet fills the container so it can expand to full height.
                CoordinatorLayout.LayoutParams bottomSheetLayoutParams = _assetBottomSheetView.LayoutParameters as CoordinatorLayout.LayoutParams;
                bottomSheetLayoutParams.Height = ViewGroup.LayoutParams.MatchParent;
                bottomSheetLayoutParams.Width = ViewGroup.LayoutParams.MatchParent;
                bottomSheetLayoutParams.Behavior = _bottomSheetBehavior;
            }

            // Initial peek height in pixels: collapsedHeight in dp plus the sticky discount height
            // when discounts exist. With collapsedHeight 100, no discounts and a density of 2,
            // this gives 200 px. RestoreView later replaces it with a value built from measured
            // heights.
            _bottomSheetBehavior.PeekHeight =
                DensityHelper.DpToPx(_collapsedHeight + (ViewModel.DiscountsAvailable ? MapDrawersDimensions.AssetStickyDiscountHeight : 0), _parentContainerView.Context);
            // Hideable lets the sheet reach StateHidden, which is both its starting state and the
            // state HideView sets.
            _bottomSheetBehavior.Hideable = true;
            var callback = new AssetDrawerCallback(this);
            _bottomSheetBehavior.AddBottomSheetCallback(callback);
            // Each slide recomputes the expansion ratio from the sheet's Y. The slide offset a is
            // only passed on to Slide listeners.
            callback.Slide += (s, a) =>
                                  {
                                      // The ratio is 0 with the sheet at its peek position and 1
                                      // when its top reaches the container's top. Example: with a
                                      // 2000 px container and a 400 px peek, Y 1600 gives 0, Y 800
                                      // gives 0.5 and Y 0 gives 1. Positions below the peek, as
                                      // during hiding, would give a negative value and are clamped
                                      // to 0.
                                      var currentRatio = Math.Max(Math.Min(
                                          1 - _assetBottomSheetView.GetY() /
                                          (_parentContainerView.Height - _bottomSheetBehavior.PeekHeight), 1), 0);
                                      UpdateAssetImageConstraints(currentRatio);
                                      AnimateLabelPosition(currentRatio);
                                      UpdateStickyPosition();
                                      Slide?.Invoke(this, a);
                                  };
            // Selection messages drive hiding and restoring through AssetSelectedMessageBehaviour.
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<AssetSelectedMessage>(AssetSelectedMessageBehaviour, MvxReference.Strong);
            // The drawer starts hidden until a selection message restores it.
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
            return Task.CompletedTask;
        }

        #region AssetDrawer animations

        /// <summary>
        /// Moves the asset image between a collapsed 126 x 88 dp size near the trailing edge and an
        /// expanded size centred horizontally as ratio goes from 0 to 1. The width grows to
        /// imageMaxWidth, which is at most 229 dp and never wider than the view minus both trailing
        /// margins. The height grows by 72 dp, to 160 dp.
        /// </summary>
        private void UpdateAssetImageConstraints(float ratio)
        {
            var imageMaxWidth = Math.Min(229f,
                DensityHelper.PxToDp(_view.Width, _assetBottomSheetView.Context) - MapDrawersDimensions.AssetImageTrailing * 2);
            var imageHeightDiffRatio = 72f;
            var imageWidthDiffRatio = (imageMaxWidth - 126f);
            var imageHeight = 88f + imageHeightDiffRatio * ratio;
            var imageWidth = 126f + imageWidthDiffRatio * ratio;
            var rootWidth = DensityHelper.PxToDp(_parentContainerView.Width, _assetBottomSheetView.Context);
            // The trailing margin moves from AssetImageTrailing to the margin that centres the
            // widest image. Example: with a 360 dp container and view, a 16 dp trailing constant
            // and ratio 0.5, the max width is 229, the width 177.5 (cast to 177), the height 124
            // and the trailing margin 16 + (65.5 - 16) * 0.5 = 40.75 dp.
            var imageTrailingDiffRatio = MapDrawersDimensions.AssetImageTrailing + ((rootWidth - imageMaxWidth) / 2 - MapDrawersDimensions.AssetImageTrailing) * ratio;
            var imageTopOffset = (MapDrawersDimensions.AssetImageExpandedTop - MapDrawersDimensions.AssetImageCollapsedTop) * ratio + MapDrawersDimensions.AssetImageCollapsedTop;
            var layoutParams = (ViewGroup.MarginLayoutParams)_assetImage.LayoutParameters;
            layoutParams.SetMargins(0, DensityHelper.DpToPx(imageTopOffset, _assetBottomSheetView.Context), DensityHelper.DpToPx(imageTrailingDiffRatio, _assetBottomSheetView.Context), 0);

            _assetImage.LayoutParameters = layoutParams;
            _assetImage.LayoutParameters.Height = DensityHelper.DpToPx((int)imageHeight, _assetBottomSheetView.Context);
            _assetImage.LayoutParameters.Width = DensityHelper.DpToPx((int)imageWidth, _assetBottomSheetView.Context);
            _assetImage.RequestLayout();
        }

        private void AnimateLabelPosition(float ratio)
        {
            // Measuring with 0 specs (unspecified) makes each label report its natural width,
            // whatever margins earlier slide frames set.
            _assetName.Measure(0, 0);
            _assetLicensePlate.Measure(0, 0);
            _vignetteText.Measure(0, 0);
            _fuelDistanceText.Measure(0, 0);
            _gearboxText.Measure(0, 0);

            // Width in dp between the two full-name margins; the horizontal offsets below centre
            // items within it as ratio approaches 1.
            var screenWidth = DensityHelper.PxToDp(_view.Width, _assetBottomSheetView.Context) - MapDrawersDimensions.AssetFullNameMargin * 2;
            var assetNameWidth = DensityHelper.PxToDp((_assetName.MeasuredWidth), _assetBottomSheetView.Context) + 1;
            var diffWidth = Math.Min(screenWidth, assetNameWidth);
            var topOffset = MapDrawersDimensions.AssetFullNameCollapsedTop + (MapDrawersDimensions.AssetFullNameExpandedTop - MapDrawersDimensions.AssetFullNameCollapsedTop) * ratio;
            // The name is left-aligned at the margin when collapsed and centred when expanded.
            // Example: with 328 dp available and a 199 dp name (+1 gives 200), the left offset at
            // ratio 1 is the margin plus 64 dp. Names wider than the space keep the plain margin.
            var leftOffset = MapDrawersDimensions.AssetFullNameMargin + (screenWidth - diffWidth) * ratio / 2;
            // The right margin moves from the collapsed value until it equals the left margin, so
            // at ratio 1 both sides match.
            var rightOffset = MapDrawersDimensions.AssetFullNameCollapsedRight + (leftOffset - MapDrawersDimensions.AssetFullNameCollapsedRight) * ratio;
            var layoutParams = (ViewGroup.MarginLayoutParams)_assetName.LayoutParameters;
            layoutParams.SetMargins(DensityHelper.DpToPx(leftOffset, _assetBottomSheetView.Context), DensityHelper.DpToPx(topOffset, _assetBottomSheetView.Context),
                DensityHelper.DpToPx(rightOffset, _assetBottomSheetView.Context), 0);

            _assetName.LayoutParameters = layoutParams;

            // Shrinks the vignette wrapper's right margin from AssetFullNameCollapsedRight toward
            // zero, but never below AssetFullNameMargin. Math.Clamp throws if AssetFullNameMargin
            // is greater than AssetFullNameCollapsedRight.
            var vignetteRightOffset = Math.Clamp(MapDrawersDimensions.AssetFullNameCollapsedRight * (1 - ratio), MapDrawersDimensions.AssetFullNameMargin,
                MapDrawersDimensions.AssetFullNameCollapsedRight);
            var layoutParamsVignette = (ViewGroup.MarginLayoutParams)_vignetteWrapper.LayoutParameters;
            layoutParamsVignette.SetMargins(0, 0, DensityHelper.DpToPx(vignetteRightOffset, _assetBottomSheetView.Context), 0);
            _vignetteWrapper.LayoutParameters = layoutParamsVignette;

            // Centres the licence plate the same way as the name, while its top margin moves
            // between the collapsed and expanded offsets.
            var leftOffsetLicensePlate = MapDrawersDimensions.AssetFullNameMargin +
                                         (screenWidth - DensityHelper.PxToDp(_assetLicensePlate.MeasuredWidth, _assetBottomSheetView.Context)) * ratio / 2;
            var topOffsetLicensePlate = MapDrawersDimensions.AssetLicensePlateCollapsedTop + (MapDrawersDimensions.AssetLicensePlateExpandedTop - MapDrawersDimensions.AssetLicensePlateCollapsedTop) * ratio;
            // With the vignette link visible, the plate moves left by half of the link's width
            // plus 48 dp at full ratio, and never past the margin.
            if (_vignetteText.Visibility == ViewStates.Visible)
            {
                leftOffsetLicensePlate -= (DensityHelper.PxToDp(_vignetteText.MeasuredWidth, _assetBottomSheetView.Context) + 48f) / 2 * ratio;
                leftOffsetLicensePlate = Math.Max(leftOffsetLicensePlate, MapDrawersDimensions.AssetFullNameMargin);
            }

            var layoutParamsLicensePlate = (ViewGroup.MarginLayoutParams)_assetLicensePlate.LayoutParameters;
            layoutParamsLicensePlate.SetMargins(DensityHelper.DpToPx(leftOffsetLicensePlate, _assetBottomSheetView.Context), DensityHelper.DpToPx(topOffsetLicensePlate, _assetBottomSheetView.Context), 0, 0);
            _assetLicensePlate.LayoutParameters = layoutParamsLicensePlate;

            // The combined natural width of the fuel and transmission labels plus 60 dp, capped at
            // the available width, is centred as one block as ratio approaches 1.
            var gearboxTextWidth = DensityHelper.PxToDp(_fuelDistanceText.MeasuredWidth + _gearboxText.MeasuredWidth, _assetBottomSheetView.Context);
            var iconsMinDiffWidth = Math.Min(screenWidth, gearboxTextWidth + 60);
            var leftOffsetGearbox = MapDrawersDimensions.AssetFullNameMargin + (screenWidth - iconsMinDiffWidth) * ratio / 2;
            // Used as the transmission label's right margin: the margin plus 126 dp when
            // collapsed, shrinking to the plain margin when expanded. 126 dp is also the collapsed
            // image width in UpdateAssetImageConstraints.
            var leftOffsetGearboxIcon = MapDrawersDimensions.AssetFullNameMargin + 126f * (1 - ratio);

            var layoutParamsGearboxIcon = (ViewGroup.MarginLayoutParams)_fuelIcon.LayoutParameters;
            // Only the fuel icon's left margin moves; its 8 dp top margin stays fixed.
            layoutParamsGearboxIcon.SetMargins(DensityHelper.DpToPx(leftOffsetGearbox, _assetBottomSheetView.Context),
                                                DensityHelper.DpToPx(8, _assetBottomSheetView.Context),
                                                0,
                                                0);
            _fuelIcon.LayoutParameters = layoutParamsGearboxIcon;

            var layoutParamsGearboxText = (ViewGroup.MarginLayoutParams)_gearboxText.LayoutParameters;
            layoutParamsGearboxText.SetMargins(DensityHelper.DpToPx(4, _assetBottomSheetView.Context),
                                                0,
                                                DensityHelper.DpToPx(leftOffsetGearboxIcon, _assetBottomSheetView.Context),
                                                0);
            _gearboxText.LayoutParameters = layoutParamsGearboxText;

            // The new-arrival tag fades out as the sheet expands: fully opaque at ratio 0,
            // invisible at 1.
            var newArrivalIconAlpha = 1 - ratio;
            _newArrivalIcon.Alpha = newArrivalIconAlpha;
        }

        /// <summary>
        /// Slides the sticky panel up as the sheet rises into view. The sheet's visible height in
        /// dp divided by _collapsedHeight gives a 0–1 ratio, and the panel is placed so that this
        /// fraction of its height shows above the container bottom. Example: with collapsedHeight
        /// 100 dp and 50 dp visible, half the panel shows; from 100 dp up it is fully shown.
        /// </summary>
        private void UpdateStickyPosition()
        {
            var yPosition = DensityHelper.PxToDp(_parentContainerView.Height - (int)_assetBottomSheetView.GetY(), _assetBottomSheetView.Context);
            var ratio = Math.Max(Math.Min(yPosition / _collapsedHeight, 1), 0);
            _assetStickyView.SetY(_parentContainerView.Height - _assetStickyView.Height * ratio);
        }

        #endregion

        /// <summary>
        /// A null parameter means no asset is selected and hides the drawer. Any other parameter
        /// restores it using the current view model values.
        /// </summary>
        private void AssetSelectedMessageBehaviour(AssetSelectedMessage obj)
        {
            if (obj.Parameter == null)
            {
                HideView();
                return;
            }
            RestoreView();
        }

        private void HideView()
        {
            // Must be set before the state change so that AssetDrawerCallback.OnStateChanged
            // treats the hide as coming from code and does not clear the selection.
            ShouldBeHidden = true;
            _assetStickyView.Visibility = ViewStates.Gone;
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
        }

        private void RestoreView()
        {
            // Cleared first so that sticky height changes raised while restoring are applied to
            // the peek height.
            ShouldBeHidden = false;
            // Each newly shown asset starts scrolled to the top.
            _assetScollView.ScrollY = 0;
            _discountGroup.Visibility = ViewModel.DiscountsAvailable ? ViewStates.Visible : ViewStates.Gone;
            // Peek height in pixels: the measured asset container height, minus the discount row
            // when no discounts are available, plus the sticky panel height. Example: 900 - 174 +
            // 300 = 1026 px without discounts, 1200 px with them.
            var newPeekHeight = _assetContainerBackgroundHeight - (ViewModel.DiscountsAvailable ? 0 : _discountHeight) + _assetStickyView.Height;
            if (_bottomSheetBehavior.PeekHeight != newPeekHeight)
            {
                _bottomSheetBehavior.PeekHeight = newPeekHeight;
                // Posted to the view's message queue so Slide listeners run after this method
                // returns, and only when the peek height actually changed.
                _view.Post(() => Slide?.Invoke(this, 0));
            }
            // Collapsed places the sheet at its peek height, where the slide ratio is 0.
            _bottomSheetBehavior.State = BottomSheetBehavior.StateCollapsed;
            _assetStickyView.Visibility = ViewStates.Visible;
            // Only the red, green and blue channels are copied; the three-argument Color
            // constructor gives an opaque colour. Without a colour from the view model, the label
            // keeps its current one.
            if (ViewModel.FuelDistanceLabelColor != null)
            {
                _fuelDistanceText.SetTextColor(
                    new Color(ViewModel.FuelDistanceLabelColor.Value.R,
                        ViewModel.FuelDistanceLabelColor.Value.G,
                        ViewModel.FuelDistanceLabelColor.Value.B));
            }
        }

        /// <summary>
        /// Keeps the peek height in step with the sticky panel using the same formula as
        /// RestoreView. While the drawer is hidden the change is ignored, and the next RestoreView
        /// recalculates the height.
        /// </summary>
        private void AssetDrawerStickyView_HeightChanged(object sender, EventArgs e)
        {
            if (ShouldBeHidden)
            {
                return;
            }
            var newPeekHeight = _assetContainerBackgroundHeight - (ViewModel.DiscountsAvailable ? 0 : _discountHeight) + _assetStickyView.Height;
            if (_bottomSheetBehavior.PeekHeight != newPeekHeight)
            {
                _bottomSheetBehavior.PeekHeight = newPeekHeight;
                _view.Post(() => Slide?.Invoke(this, 0));
            }
        }

        #region Bindings

        /// <summary>
        /// Looks up the drawer's views and registers their bindings on _set without applying them;
        /// Initialize applies the set. The action button and the card row come from the sticky
        /// view, so that view must already exist.
        /// </summary>
        private void SetBindings(View view)
        {
            _set = this.CreateBindingSet<AssetDrawerView, AssetDrawerViewModel>();
            _assetScollView = view.FindViewById<NestedScrollView>(Resource.Id.scrollView);
            _assetContainerBackground = view.FindViewById<View>(Resource.Id.assetContainer);
            _discountGroup = view.FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.discount_group);
            _pAYGItemInfoIcon = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.pay_contract_container_info_icon);
            _packageItemInfoIcon = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.contract_container_info_icon);
            _reserveBtn = _assetStickyView.FindViewById<MainButton>(Resource.Id.selectButton);
            _cardWrapper = _assetStickyView.FindViewById<ConstraintLayout>(Resource.Id.assetPaymentCardLayout);

            //Discounts
            _set.Bind(view.FindViewById<TextView>(Resource.Id.discounts_label))
                .For(t => t.Text)
                .To(vm => vm.PAYGItemSubtitle);
            _set.Bind(view.FindViewById<TextView>(Resource.Id.discount_value_label))
                .For(t => t.Text)
                .To(vm => vm.DiscountsText);
            _discountBackground = view.FindViewById<FrameLayout>(Resource.Id.asset_discount_background);
            _set.Bind(this._discountBackground)
                .For("Click")
                .To(vm => vm.OpenDiscountsCommand);

            _pAYGItemBackground = view.FindViewById<FrameLayout>(Resource.Id.pay_as_you_go_container);
            // The pricing rows run SelectPricingCommand directly with a fixed pricing type. The
            // cast requires the command to be an MvxAsyncCommand of PricingType; otherwise the
            // click throws InvalidCastException.
            _pAYGItemBackground.Click += async (_, __) =>
            {
                await ((MvxAsyncCommand<AssetDrawerViewModel.PricingType>)ViewModel.SelectPricingCommand).ExecuteAsync(AssetDrawerViewModel.PricingType.PAYG);
            };
            _packageItemBackground = view.FindViewById<FrameLayout>(Resource.Id.contract_container);
            _packageItemBackground.Click += async (_, __) =>
            {
                await ((MvxAsyncCommand<AssetDrawerViewModel.PricingType>)ViewModel.SelectPricingCommand).ExecuteAsync(AssetDrawerViewModel.PricingType.Contract);
            };
            _set.Bind(view.FindViewById<TextView>(Resource.Id.pay_as_you_go_container_label))
                .For(t => t.Text)
                .ToFlyLocalizationId("PAYGItemTitle");
            _set.Bind(view.FindViewById<TextView>(Resource.Id.pay_as_you_go_container_value_label))
                .For(t => t.Text)
                .ToFlyLocalizationId("PackageItemTitle");

            _set.Bind(view.FindViewById<TextView>(Resource.Id.pay_as_you_go_container_sublabel))
                .For(t => t.Text)
                .ToFlyLocalizationId("PackageItemSubtitle");

            _assetImage = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.assetImage);
            _set.Bind(this._assetImage)
                .For(t => t.ImagePath)
                .To(vm => vm.SelectedAssetItem.ImageUri);

            _newArrivalIcon = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.new_arrival_tag);
            _set.Bind(_newArrivalIcon)
                .For(t => t.Visibility)
                .To(vm => vm.SelectedAssetItem.IsNewArrival)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            _set.Bind(view.FindViewById<ConstraintLayout>(Resource.Id.llLocationContainer))
                .For("Click")
                .To(vm => vm.GoToAddressCommand);
            _assetName = view.FindViewById<TextView>(Resource.Id.assetName);
            _set.Bind(this._assetName)
                .For(t => t.Text)
                .To(vm => vm.AssetName);
            _assetLicensePlate = view.FindViewById<TextView>(Resource.Id.assetLicensePlate);
            _set.Bind(this._assetLicensePlate)
                .For(t => t.Text)
                .To(vm => vm.SelectedAssetItem.LicensePlate);

            _vignetteIcon = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.vignetteLinkIcon);
            _set.Bind(this._vignetteIcon)
                .For(t => t.Visibility)
                .To(vm => vm.VignetteInfoVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            _vignetteText = view.FindViewById<TextView>(Resource.Id.vignetteLink);
            _set.Bind(this._vignetteText)
                .For(t => t.Text)
                .ToFlyLocalizationId("Vignette");
            _set.Bind(this._vignetteText)
                .For(t => t.Visibility)
                .To(vm => vm.VignetteInfoVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            _vignetteChevron = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.vignetteChevron);
            _set.Bind(this._vignetteChevron)
                .For(t => t.Visibility)
                .To(vm => vm.VignetteInfoVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            _fuelIcon = view.FindViewById<MainCachedImage>(Resource.Id.gearboxIcon);
            _set.Bind(this._fuelIcon)
                .For(t => t.LocalPath).To(vm => vm.FuelIcon).OneWay();
            _fuelDistanceText = view.FindViewById<TextView>(Resource.Id.gearboxLabel);
            _set.Bind(this._fuelDistanceText)
                .For(t => t.Text)
                .To(vm => vm.FuelDistanceLabel);

            var gearboxIcon = view.FindViewById<MainCachedImage>(Resource.Id.transmission_icon);
            _set.Bind(gearboxIcon)
                .For(t => t.LocalPath).To(vm => vm.GearboxIcon).OneWay();
            _gearboxText = view.FindViewById<TextView>(Resource.Id.transmission_label);
            _set.Bind(this._gearboxText)
                .For(t => t.Text)
                .To(vm => vm.GearboxLabel);

            _set.Bind(view.FindViewById<TextView>(Resource.Id.pickUpLocationText))
                .For(t => t.Text)
                .ToFlyLocalizationId("AddressLabel");

            _set.Bind(view.FindViewById<TextView>(Resource.Id.smallGoToText))
                .For(t => t.Text)
                .To(vm => vm.SelectedAssetItem.Address);

            _set.Bind(view.FindViewById<TextView>(Resource.Id.helpTextLabel))
                .For(t => t.Text)
                .To(vm => vm.WalkDistanceText);

            _set.Bind(view.FindViewById<TextView>(Resource.Id.textView9))
                .For(t => t.Text)
                .ToFlyLocalizationId("HelpTitle");

            _set.Bind(view.FindViewById<ConstraintLayout>(Resource.Id.contactContainer))
                .For("Click")
                .To(vm => vm.OpenHelpCommand);

            _set.Bind(view.FindViewById<TextView>(Resource.Id.textView8))
                .For(t => t.Text)
                .ToFlyLocalizationId("FaqTitle");

            _set.Bind(view.FindViewById<TextView>(Resource.Id.textFaqDescription))
                .For(t => t.Text)
                .ToFlyLocalizationId("FaqDescription");

            _set.Bind(view.FindViewById<ProgressBar>(Resource.Id.intercomProgressBar))
                .For(t => t.Visibility)
                .To(vm => vm.IsLoadingArticles)
                .WithConversion("Visibility");

            _intercomArticlesLayout = view.FindViewById<LinearLayout>(Resource.Id.articles_layout);
            // Shown or hidden by the PropertyChanged handler below rather than through a binding.
            var articlesGroup = view.FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.articles_group);

            _vignetteWrapper = view.FindViewById<LinearLayout>(Resource.Id.vignetteWrapper);
            _set.Bind(_vignetteWrapper)
                .For("Click")
                .To(vm => vm.ShowVignetteInfoCommand);

            // Sets the first pricing highlight before any SelectedPricingType change arrives. It
            // needs _parentContainerView plus the sticky view's button and card row.
            AnimatePricingItemSelected();
            // Handles view model changes that need direct view work rather than bindings.
            ViewModel.PropertyChanged += (_, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(AssetDrawerViewModel.IntercomArticles):
                        {
                            // Article changes are ignored while no asset is selected, and the
                            // group keeps its current visibility.
                            if (ViewModel.SelectedAssetItem != null)
                            {
                                // A non-empty list shows the articles group; an empty or null list
                                // hides it.
                                if (ViewModel.IntercomArticles != null && ViewModel.IntercomArticles.Count != 0)
                                {
                                    PopulateIntercomArticles();
                                    articlesGroup.Visibility = ViewStates.Visible;
                                    return;
                                }
                                articlesGroup.Visibility = ViewStates.Gone;
                            }
                            break;
                        }
                    case nameof(AssetDrawerViewModel.SelectedPricingType):
                        {
                            AnimatePricingItemSelected();
                            break;
                        }
                    case nameof(AssetDrawerViewModel.NoCardMode):
                        {
                            // Only PAYG pricing can show the card row; with the contract type,
                            // AnimatePricingItemSelected keeps it hidden whatever NoCardMode says.
                            if (ViewModel.SelectedPricingType == AssetDrawerViewModel.PricingType.PAYG)
                            {
                                _cardWrapper.Visibility = ViewModel.NoCardMode ? ViewStates.Gone : ViewStates.Visible;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            };

            //Go Back Arrow
            var goBackBackArrow = view.FindViewById<ImageButton>(Resource.Id.selectScooterBackArrow);
            goBackBackArrow.Click += (s, e) =>
            {
                // The back arrow only clears the map's selected asset; this handler does not hide
                // the drawer itself.
                MapViewModel.Instance.SelectedAssetItem = null;
            };
        }

        /// <summary>
        /// Gives the chosen pricing option the bordered background and the other the grey one,
        /// shows only the chosen option's info icon, and updates the card row and the button text.
        /// BeginDelayedTransition is called before the card row's visibility changes, so that
        /// change animates over 150 ms within the sticky panel.
        /// </summary>
        private void AnimatePricingItemSelected()
        {
            if (ViewModel.SelectedPricingType == AssetDrawerViewModel.PricingType.PAYG)
            {
                _pAYGItemBackground.Background = _parentContainerView.Context.GetDrawable(Resource.Drawable.on_background_shape_with_border);
                _packageItemBackground.Background = _parentContainerView.Context.GetDrawable(Resource.Drawable.on_background_light_gray_shape);
                _pAYGItemInfoIcon.Visibility = ViewStates.Visible;
                _packageItemInfoIcon.Visibility = ViewStates.Gone;
                TransitionManager.BeginDelayedTransition(_assetStickyView as ViewGroup, new AutoTransition().SetDuration(150));
                _cardWrapper.Visibility = ViewModel.NoCardMode ? ViewStates.Gone : ViewStates.Visible;
            }
            else
            {
                _packageItemBackground.Background = _parentContainerView.Context.GetDrawable(Resource.Drawable.on_background_shape_with_border);
                _pAYGItemBackground.Background = _parentContainerView.Context.GetDrawable(Resource.Drawable.on_background_light_gray_shape);
                _packageItemInfoIcon.Visibility = ViewStates.Visible;
                _pAYGItemInfoIcon.Visibility = ViewStates.Gone;
                TransitionManager.BeginDelayedTransition(_assetStickyView as ViewGroup, new AutoTransition().SetDuration(150));
                _cardWrapper.Visibility = ViewStates.Gone;
            }
            AnimateActionButtonText();
        }

        private void AnimateActionButtonText()
        {
            // The text colour fades from transparent to white while the new label is set, so the
            // new text fades in.
            GetButtonTextFadeObjectAnimator().Start();
            _reserveBtn.Text = ViewModel.ReserveButtonLabel;
        }

        /// <summary>
        /// Builds the fade animator once and returns the same instance afterwards; each Start runs
        /// the fade from transparent again.
        /// </summary>
        private ObjectAnimator GetButtonTextFadeObjectAnimator()
        {
            if (_buttonTextFadeObjectAnimator != null)
            {
                return _buttonTextFadeObjectAnimator;
            }
            _buttonTextFadeObjectAnimator = ObjectAnimator.OfInt(_reserveBtn, "textColor", Color.Transparent, Color.White);
            _buttonTextFadeObjectAnimator.SetDuration(ButtonTextAnimationDuration);
            _buttonTextFadeObjectAnimator.SetInterpolator(new AccelerateInterpolator());
            // ArgbEvaluator blends each colour channel separately; without it, OfInt would step
            // through the packed integer values and pass through unrelated colours.
            _buttonTextFadeObjectAnimator.SetEvaluator(new ArgbEvaluator());
            return _buttonTextFadeObjectAnimator;
        }

        /// <summary>
        /// Adds the sticky panel's bindings to the same set: the action button and its running
        /// state, the payment card row and the company labels. It runs after SetBindings, which has
        /// already found _reserveBtn and _cardWrapper.
        /// </summary>
        private void SetStickyBindings(View view)
        {
            _set.Bind(this._reserveBtn)
                .For("Click")
                .To(vm => vm.ActionCommand);
            _set.Bind(this._reserveBtn)
                .For(t => t.IsRunning)
                .To(vm => vm.ActionCommand.IsCommandRunning);
            // The button text is set directly rather than bound; AnimateActionButtonText updates
            // it when the pricing type changes.
            _reserveBtn.Text = ViewModel.ReserveButtonLabel;

            _set.Bind(_cardWrapper)
                .For("Click")
                .To(vm => vm.NavigateToPaymentCardsCommand);
            var cardImage = view.FindViewById<MainCachedImage>(Resource.Id.card_image);
            _set.Bind(cardImage)
                .For(t => t.LocalPath)
                .To(vm => vm.CardIcon);
            _set.Bind(cardImage)
                .For(t => t.Visibility)
                .To(vm => vm.NoCardMode)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            var cardNumbers = view.FindViewById<TextView>(Resource.Id.payment_card);
            _set.Bind(cardNumbers)
                .For(t => t.Text)
                .To(vm => vm.CardDescription);
            _set.Bind(cardNumbers)
                .For(t => t.Visibility)
                .To(vm => vm.CardNumbersVisible)
                .WithConversion("Visibility");
            // The variable is reused for the payment label; HasToSelectCard controls the
            // visibility of both this label and the select label.
            cardNumbers = view.FindViewById<TextView>(Resource.Id.payment_label);
            _set.Bind(cardNumbers)
                .For(t => t.Text)
                .ToFlyLocalizationId("PaymentLabel");
            _set.Bind(cardNumbers)
                .For(t => t.Visibility)
                .To(vm => vm.HasToSelectCard)
                .WithConversion("Visibility");
            var paymentSelectLabel = view.FindViewById<TextView>(Resource.Id.payment_select_label);
            _set.Bind(paymentSelectLabel)
                .For(t => t.Text)
                .ToFlyLocalizationId("PaymentSelectLabel");
            _set.Bind(paymentSelectLabel)
                .For(t => t.Visibility)
                .To(vm => vm.HasToSelectCard)
                .WithConversion("Visibility");
            var companyNameText = view.FindViewById<TextView>(Resource.Id.company_name);
            _set.Bind(companyNameText)
                .For(t => t.Text)
                .To(vm => vm.CompanyName);
            _set.Bind(companyNameText)
                .For(t => t.Visibility)
                .To(vm => vm.IsCompany)
                .WithConversion("Visibility");
            _set.Bind(view.FindViewById<ImageView>(Resource.Id.company_image))
                .For(t => t.Visibility)
                .To(vm => vm.IsCompany)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);
        }

        /// <summary>
        /// Rebuilds the article list on each change: existing rows are removed, then one row is
        /// added per article, in list order.
        /// </summary>
        private void PopulateIntercomArticles()
        {
            _intercomArticlesLayout.RemoveAllViews();
            foreach (var item in ViewModel.IntercomArticles)
            {
                var view = new IntercomArticleItemView(_intercomArticlesLayout.Context, item);
                view.Click += async (_, __) =>
                {
                    // Each handler captures its own article. A null OpenIntercomArticleCommand
                    // makes the expression fall back to a completed task, so the click does
                    // nothing, and a command of another type throws on the cast.
                    await (((MvxAsyncCommand<UserInformationItemViewModel>)ViewModel.OpenIntercomArticleCommand)?.ExecuteAsync(item) ?? Task.CompletedTask);
                };
                _intercomArticlesLayout.AddView(view);
            }
        }
        #endregion
        /// <summary>
        /// Bindings are created during Initialize through SetBindings(View) and SetStickyBindings,
        /// so this override adds none.
        /// </summary>
        protected override void SetBindings()
        {
        }

        /// <summary>
        /// Turns BottomSheetBehavior callbacks into C# events and clears the map selection when the
        /// user dismisses the sheet.
        /// </summary>
        private sealed class AssetDrawerCallback : BottomSheetBehavior.BottomSheetCallback
        {
            private readonly AssetDrawerView _view;

            public AssetDrawerCallback(AssetDrawerView view) => _view = view;

            public event EventHandler<float> Slide;

            public event EventHandler<int> StateChanged;

            /// <summary>
            /// newState carries the slide offset reported by the behavior and is passed through
            /// unchanged to Slide.
            /// </summary>
            public override void OnSlide(View bottomSheet, float newState)
            {
                Slide?.Invoke(this, newState);
            }

            public override void OnStateChanged(View bottomSheet, int newState)
            {
                StateChanged?.Invoke(this, newState);
                // && binds before ||, so the selection is cleared when the sheet becomes hidden
                // while ShouldBeHidden is false, or whenever it becomes half expanded.
                if (newState is BottomSheetBehavior.StateHidden && !_view.ShouldBeHidden || newState is
                        BottomSheetBehavior.StateHalfExpanded)
                {
                    MapViewModel.Instance.SelectedAssetItem = null;
                }
            }
        }
    }
}
