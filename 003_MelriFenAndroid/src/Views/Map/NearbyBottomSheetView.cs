/*
 * Shows the nearby-assets list as a bottom sheet inside a CoordinatorLayout and keeps the map's
 * bottom padding in step with how far the sheet is open. Initialize must run before anything else
 * touches the sheet. It inflates the view, attaches a BottomSheetBehavior, sets the peek height
 * and half-expanded ratio, forwards callback events to Slide and StateChange, and subscribes to
 * messenger messages. Asset-selection and radar-drawer messages hide the sheet and save its state,
 * or restore that saved state. When view model properties change, the half-expanded height is
 * recomputed as the base height plus the discount and no-GPS offsets, and the ratio and map
 * padding are recomputed from it.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.CoordinatorLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Map;
using Google.Android.Material.BottomSheet;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Android.Views.Map
{
    public class NearbyBottomSheetView : BaseFragment<NearbyDrawerViewModel>
    {
        private const float BottomPaddingForFitToContents = 28f; //28dp is a height of container with labels at the bottom of bottom sheet. It was added to improve ux and avoid overlapping of list items by bottom sheet labels.

        /// <summary>
        /// Kept as object and cast to CoordinatorLayout, ViewGroup or View where it is used;
        /// GetMaxHeight reads its height.
        /// </summary>
        private object _parentContainerView;
        private View _nearbyBottomSheetView;
        private BottomSheetBehavior _bottomSheetBehavior;

        private NearbyAssetsListView _assetList;

        /// <summary>
        /// HideView sets this and RestoreView reads and clears it; null means there is nothing to
        /// restore, so RestoreView returns at once.
        /// </summary>
        private int? _stateBeforeMinimize;
        private MvxSubscriptionToken _assetSelectedToken;
        private MvxSubscriptionToken _radarDrawerStateToken;
        /// <summary>
        /// In dp, uncorrected; GetHalfExpandedHeightWithCorrection adds the discount and no-GPS
        /// offsets to it.
        /// </summary>
        private float _halfExpandedHeight;
        /// <summary>
        /// Peek height converted to pixels in Initialize, used as the lower threshold in
        /// UpdateMapBottomPadding.
        /// </summary>
        private int _peekHeightPixels;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated without a root, so the view gets its layout params only when Initialize
            // adds it to the CoordinatorLayout; Initialize casts them after AddView.
            var view = this.BindingInflate(Resource.Layout.nearby_bottom_sheet_view, null);

            SetBindings(view);

            return view;
        }

        /// <summary>
        /// HideView sets this to true and ResetView and RestoreView set it to false; the callback
        /// reads it to decide whether a hidden sheet is pushed back to collapsed.
        /// </summary>
        public bool ShouldBeHidden { get; set; }

        /// <summary>
        /// Reads the behavior, which is null until Initialize has run.
        /// </summary>
        public int CurrentState => _bottomSheetBehavior.State;

        /// <summary>
        /// RestoreView sets this to true only when the state it restores is expanded.
        /// </summary>
        public bool IsRestoreToPreviousState { get; set; }

        /// <summary>
        /// Raised with the callback's slide offset after the map padding is updated, and raised
        /// again with the last offset when heights change in SetBindings.
        /// </summary>
        public EventHandler<float> Slide { get; set; }

        /// <summary>
        /// Receives every state the behavior reports, with this view as sender.
        /// </summary>
        public EventHandler<int> StateChange { get; set; }

        /// <summary>
        /// The view and behavior are created only on the first call; peek height, ratio, callback
        /// and subscriptions are applied on every call, so a second call adds another callback and
        /// new subscriptions.
        /// </summary>
        public Task Initialize(object parent, float peekHeight, float halfExpandedHeight)
        {
            _parentContainerView = parent;
            _halfExpandedHeight = halfExpandedHeight;
            if (_nearbyBottomSheetView == null)
            {
                // The view model is loaded before OnCreateView so that SetBindings, reached
                // through it, has a ViewModel to bind to.
                DataContext = ViewModelLoader.Load<NearbyDrawerViewModel>();

                var inflater = LayoutInflater.FromContext(MapView.Instance.Context);
                _nearbyBottomSheetView = OnCreateView(inflater, _parentContainerView as ViewGroup, null);
                (_parentContainerView as CoordinatorLayout).AddView(_nearbyBottomSheetView);
                // The behavior is created in code and attached through the layout params below
                // instead of the layout XML.
                _bottomSheetBehavior = new BottomSheetBehavior(_nearbyBottomSheetView.Context, null);

                var layoutParams = (_nearbyBottomSheetView.LayoutParameters as CoordinatorLayout.LayoutParams);
                // -1 is MATCH_PARENT for both sides: the sheet fills the coordinator, and the
                // behavior decides how much of it is on screen.
                layoutParams.Height = -1;
                layoutParams.Width = -1;
                layoutParams.Behavior = _bottomSheetBehavior;
            }

            _peekHeightPixels = DensityHelper.DpToPx(peekHeight, MapView.Instance.Context);
            _bottomSheetBehavior.PeekHeight = _peekHeightPixels;
            // FitToContents must be false for HalfExpandedRatio and the half-expanded state to
            // take effect.
            _bottomSheetBehavior.FitToContents = false;
            _bottomSheetBehavior.Hideable = true;
            // Example: 225 dp at density 2 is 450 px; in an 1800 px container the ratio is 0.25.
            var ratio = GetRatioFromHeight(GetHalfExpandedHeightWithCorrection());
            _bottomSheetBehavior.HalfExpandedRatio = ratio;

            var callback = new NearbyBottomSheetCallback(_bottomSheetBehavior, this);
            callback.StateChanged += (s, a) => StateChange?.Invoke(this, a);

            _bottomSheetBehavior.AddBottomSheetCallback(callback);

            // The handler is added after the callback is registered, but it subscribes to the same
            // callback object, so it still fires; padding is updated before Slide so listeners see
            // the new padding.
            callback.Slide += (s, a) =>
            {
                UpdateMapBottomPadding();
                Slide?.Invoke(this, a);
            };

            // Strong references keep both handlers alive in the messenger; the tokens are kept in
            // fields.
            _assetSelectedToken = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<AssetSelectedMessage>(AssetSelectedMessageBehaviour, MvxReference.Strong);
            _radarDrawerStateToken = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<RadarDrawerStateChangedMessage>(OnRadarDrawerStateChanged, MvxReference.Strong);

            // The sheet always starts half-expanded after Initialize.
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Visible height is the container height minus the sheet's Y. At or above the
        /// half-expanded height minus 10 px, padding is that height plus 20 dp; at or above the
        /// peek height minus 10 px, padding is the peek height; below that, padding is left
        /// unchanged. Example: half-expanded 225 dp at density 2 is 450 px; a visible height of 445
        /// px is at least 440, so padding becomes DpToPx(245) = 490 px.
        /// </summary>
        public void UpdateMapBottomPadding()
        {
            if (_parentContainerView == null || _nearbyBottomSheetView == null)
                return;
            var topY = (_parentContainerView as CoordinatorLayout).Height - _nearbyBottomSheetView.GetY();
            var mainMapController = Mvx.IoCProvider.Resolve<IMainMapController>() as MainMapController;
            // A tolerance in pixels, so a sheet resting a few pixels below a threshold still
            // counts as having reached it.
            var errorCorrection = 10;
            if (topY >= DensityHelper.DpToPx(GetHalfExpandedHeightWithCorrection(), MapView.Instance.Context) - errorCorrection)
            {
                mainMapController.SetBottomPadding(DensityHelper.DpToPx(GetHalfExpandedHeightWithCorrection() + 20f, MapView.Instance.Context));
            }
            else if (topY >= _peekHeightPixels - errorCorrection)
            {
                mainMapController.SetBottomPadding(_peekHeightPixels);
            }
        }

        /// <summary>
        /// Same measure as in UpdateMapBottomPadding, truncated to int; 0 before Initialize has
        /// stored the views.
        /// </summary>
        public int TopYFromBottom
        {
            get
            {
                if (_parentContainerView == null || _nearbyBottomSheetView == null)
                    return 0;
                return (_parentContainerView as CoordinatorLayout).Height - (int)_nearbyBottomSheetView.GetY();
            }
        }

        /// <summary>
        /// Called from OnCreateView. It binds the list, the buttons, the localized texts and the
        /// empty-state views, then hooks property-change handlers that keep the sheet height in
        /// step.
        /// </summary>
        private void SetBindings(View view)
        {
            var set = this.CreateBindingSet<NearbyBottomSheetView, NearbyDrawerViewModel>();

            _assetList = view.FindViewById<NearbyAssetsListView>(Resource.Id.radarAssets_listView1);
            _assetList.ItemTemplateId = Resource.Layout.nearby_asset_vehicle_item;
            set.Bind(_assetList).For(t => t.ItemsSource).To(vm => vm.NearbyAssets);
            // Assigned directly rather than through the binding set, so the list keeps the command
            // instance it holds at this moment.
            _assetList.ItemClick = ViewModel.OpenItemCommand;
            set.Bind(_assetList).For(t => t.Visibility).To(vm => vm.NoNearbyAssets).WithConversion<BooleanToVisibiltyValueConverter>(true);

            set.Bind(view.FindViewById<TextView>(Resource.Id.sheet_to_text)).For(t => t.Text).ToFlyLocalizationId("PriceEstimationTitle");

            set.Bind(view.FindViewById<CardView>(Resource.Id.sheet_from_container)).For(t => t.BindClick()).To(vm => vm.OpenSearchAddressCommand);

            set.Bind(view.FindViewById(Resource.Id.bottom_sheet_radar_button)).For(t => t.BindClick()).To(vm => vm.OpenRadarCommand);
            set.Bind(view.FindViewById(Resource.Id.bottom_sheet_filter_button)).For(t => t.BindClick()).To(vm => vm.OpenServiceFilterCommand);
            set.Bind(view.FindViewById(Resource.Id.bottom_sheet_help_button)).For(t => t.BindClick()).To(vm => vm.OpenHelpCommand);

            set.Bind(view.FindViewById<TextView>(Resource.Id.bottom_sheet_radar_button_text)).For(t => t.Text).ToFlyLocalizationId("RadarButtonTitle");
            set.Bind(view.FindViewById<TextView>(Resource.Id.bottom_sheet_filter_button_text)).For(t => t.Text).ToFlyLocalizationId("FilterButtonTitle");
            set.Bind(view.FindViewById<TextView>(Resource.Id.bottom_sheet_help_button_text)).For(t => t.Text).ToFlyLocalizationId("HelpButtonTitle");

            // Each dot is shown while its bool is true: radar active, or filter applied.
            set.Bind(view.FindViewById(Resource.Id.bottom_sheet_radar_dot)).For(t => t.Visibility).To(vm => vm.IsRadarActive).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(view.FindViewById(Resource.Id.bottom_sheet_filter_dot)).For(t => t.Visibility).To(vm => vm.IsFilterApplied).WithConversion<BooleanToVisibiltyValueConverter>();

            //no nearby assets binding
            var noNearbyAssetsButton = view.FindViewById<MainButton>(Resource.Id.btnNearAssetsEmptyState);
            set.Bind(noNearbyAssetsButton).For(t => t.BindClick()).To(vm => vm.NoNearbyAssetsActionCommand);
            set.Bind(noNearbyAssetsButton).For(p => p.Text).To(vm => vm.NoNearbyAssetsActionText);
            set.Bind(noNearbyAssetsButton).For(t => t.Visibility).To(vm => vm.NoNearbyAssetsBtnVisible).WithConversion<BooleanToVisibiltyValueConverter>().OneWay();

            //no location enabled binding
            var noGpsEnabledButton = view.FindViewById<MainButton>(Resource.Id.btnNearNoSignal);
            set.Bind(noGpsEnabledButton).For(t => t.BindClick()).To(vm => vm.NoGpsEnabledActionCommand);
            set.Bind(noGpsEnabledButton).For(p => p.Text).ToFlyLocalizationId("EnableGpsActionText");
            set.Bind(noGpsEnabledButton).For(t => t.Visibility).To(vm => vm.NoGpsBtnVisible).WithConversion<BooleanToVisibiltyValueConverter>().OneWay();

            //empty list binding
            var noNearbyAssetsLayout = view.FindViewById<FrameLayout>(Resource.Id.no_nearby_assets_view);
            // The empty-state layout, title and image follow NoNearbyAssets; the list above is
            // bound to the same property with converter parameter true.
            set.Bind(noNearbyAssetsLayout).For(t => t.Visibility).To(vm => vm.NoNearbyAssets).WithConversion<BooleanToVisibiltyValueConverter>().OneWay();

            var noNearbyAssetstitle = view.FindViewById<TextView>(Resource.Id.tvEmpty_title);
            set.Bind(noNearbyAssetstitle).For(p => p.Text).To(vm => vm.NoNearbyAssetsText);
            set.Bind(noNearbyAssetstitle).For(t => t.Visibility).To(vm => vm.NoNearbyAssets).WithConversion<BooleanToVisibiltyValueConverter>().OneWay();

            var image = view.FindViewById<CachedImage>(Resource.Id.nearby_assets_empty_image);
            set.Bind(image).For(t => t.Visibility).To(vm => vm.NoNearbyAssets).WithConversion<BooleanToVisibiltyValueConverter>().OneWay();

            // None of the bindings above take effect until Apply runs.
            set.Apply();

            // Captured local holding the last slide offset, so the handlers below can raise Slide
            // again with it after a height change.
            float offsetY = 0;
            Slide += (s, a) => offsetY = a;

            ViewModel.PropertyChanged += async (s, a) =>
            {
                // A change of NoNearbyAssets resizes the sheet through UpdateNoNearbyAssets.
                if (a.PropertyName == "NoNearbyAssets")
                    await UpdateNoNearbyAssets();
                else if (a.PropertyName == nameof(ViewModel.NoNearbyAssetsBtnVisible) || a.PropertyName == nameof(ViewModel.NoGpsBtnVisible))
                {
                    // Button visibility adds or removes NoGpsDrawerOffset, so the ratio and
                    // padding are recomputed.
                    RecalculateHalfExpandedRatio();
                    Slide?.Invoke(this, offsetY);
                }
            };

            // The discount text adds NearbyDiscountOffset to the half-expanded height, so its
            // visibility changes the ratio too.
            MapViewModel.Instance.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName != nameof(MapViewModel.UserDiscountTextVisible))
                    return;
                RecalculateHalfExpandedRatio();
                // Post runs the Slide notification later on the UI thread, after the current
                // message has been handled.
                _nearbyBottomSheetView.Post(() =>
                {
                    Slide?.Invoke(this, offsetY);
                });
            };
        }

        /// <summary>
        /// Recomputes the ratio from the corrected height and then updates the map padding to
        /// match.
        /// </summary>
        private void RecalculateHalfExpandedRatio()
        {
            var ratio = GetRatioFromHeight(GetHalfExpandedHeightWithCorrection());
            _bottomSheetBehavior.HalfExpandedRatio = ratio;
            UpdateMapBottomPadding();
        }

        /// <summary>
        /// A null parameter restores the sheet; any selected asset hides it.
        /// </summary>
        private void AssetSelectedMessageBehaviour(AssetSelectedMessage message)
        {
            if (message.Parameter == null)
            {
                RestoreView();
                return;
            }

            HideView();
        }

        /// <summary>
        /// Only the Closed radar state restores the sheet; every other state hides it.
        /// </summary>
        private void OnRadarDrawerStateChanged(RadarDrawerStateChangedMessage message)
        {
            if (message.Parameter == DrawerState.Closed)
            {
                RestoreView();
                return;
            }

            HideView();
        }

        /// <summary>
        /// Does nothing while an asset is selected on the map; otherwise clears ShouldBeHidden,
        /// half-expands the sheet and scrolls the list to the top.
        /// </summary>
        private void ResetView()
        {
            if (MapViewModel.Instance.SelectedAssetItem != null)
                return;

            ShouldBeHidden = false;
            if (_bottomSheetBehavior.State != BottomSheetBehavior.StateHalfExpanded)
                _bottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;
            _assetList?.ScrollToPosition(0);
        }

        private void HideView()
        {
            // Dragging and list touches stay disabled for 1000 ms, restored by a delayed action on
            // the main looper.
            _bottomSheetBehavior.Draggable = false;
            _assetList.DisabledTouch = true;

            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                _bottomSheetBehavior.Draggable = true;
                _assetList.DisabledTouch = false;
            }, 1000);

            ShouldBeHidden = true;

            //save user state
            if (_bottomSheetBehavior.State == BottomSheetBehavior.StateDragging || _bottomSheetBehavior.State == BottomSheetBehavior.StateSettling)
            {
                // Dragging and settling are in-between states, so half-expanded is saved in their
                // place.
                _stateBeforeMinimize = BottomSheetBehavior.StateHalfExpanded;
            }
            else
            {
                _stateBeforeMinimize = _bottomSheetBehavior.State;
            }

            // ShouldBeHidden is already true here, so the callback leaves the hidden state as it
            // is instead of collapsing the sheet.
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
        }

        private void RestoreView()
        {
            if (!_stateBeforeMinimize.HasValue)
                return;

            ShouldBeHidden = false;

            // A saved hidden state is restored as half-expanded rather than hidden again.
            if (_stateBeforeMinimize == BottomSheetBehavior.StateHidden)
                _stateBeforeMinimize = BottomSheetBehavior.StateHalfExpanded;

            //fixing crashes about unexpected navigation in corner state
            if (_stateBeforeMinimize == BottomSheetBehavior.StateExpanded)
            {
                IsRestoreToPreviousState = true;
            }

            _bottomSheetBehavior.State = _stateBeforeMinimize.Value;
            // Cleared so that further restore messages do nothing until HideView saves a state
            // again.
            _stateBeforeMinimize = null;
        }

        /// <summary>
        /// With no assets, the sheet is shrunk to its half-expanded height; when assets return, it
        /// goes back to full height. Both paths hide the sheet, wait 200 ms, then reset it.
        /// </summary>
        private async Task UpdateNoNearbyAssets()
        {
            if (ViewModel.NoNearbyAssets) //no nearby assets UI
            {
                HideView();
                await Task.Delay(200);
                // The flag can change during the delay; if assets are back, the sheet only resets.
                if (!ViewModel.NoNearbyAssets)
                {
                    ResetView();
                    return;
                }

                var expandedHeightDp = GetHalfExpandedHeightWithCorrection();
                var height = DensityHelper.DpToPx(expandedHeightDp, MapView.Instance.Context);

                var layoutParams = _nearbyBottomSheetView.LayoutParameters;
                if (layoutParams != null)
                {
                    // The sheet is shrunk to the half-expanded height in pixels, and
                    // ExpandedOffset is then set to the container height minus that height, e.g.
                    // 1800 − 450 = 1350, so expanded and half-expanded end at the same place. With
                    // null params, the nullable subtraction gives null and the offset falls back
                    // to the height itself.
                    layoutParams.Height = height;
                    _nearbyBottomSheetView.LayoutParameters = layoutParams;
                }

                //workaround to connect the offset between the sheet halfExpanded and the end of sheet container.
                _bottomSheetBehavior.ExpandedOffset = GetMaxHeight() - (_nearbyBottomSheetView.LayoutParameters?.Height) ?? height;

                ResetView();
            }
            else //it allows expansion view to half expanded state 
            {
                // An offset of 0 lets the sheet expand to the top of the container again.
                _bottomSheetBehavior.ExpandedOffset = 0;

                // The height differs from MatchParent only after the no-assets branch has shrunk
                // it.
                if (_nearbyBottomSheetView.LayoutParameters.Height != ViewGroup.LayoutParams.MatchParent)
                {
                    HideView();
                    await Task.Delay(200);
                    // The view stays invisible while its height is set back to MatchParent and
                    // FitToContents is turned off again.
                    _nearbyBottomSheetView.Visibility = ViewStates.Invisible;
                    _nearbyBottomSheetView.LayoutParameters.Height = ViewGroup.LayoutParams.MatchParent;
                    _bottomSheetBehavior.FitToContents = false;
                    _nearbyBottomSheetView.Visibility = ViewStates.Visible;
                    ResetView();
                }
            }
        }

        ///<summary>
        ///This method allows to set the height of the view without taking into account the size of the parent container, this allows to give a clear understanding of what is happening on the screen.
        ///</summary>
        private float GetRatioFromHeight(float height)
        {
            // Example: 1000 px of height over an 800 px container gives 1.25, which is outside
            // 0–1, so 0.5 is used.
            var ratio = (float)DensityHelper.DpToPx(height, MapView.Instance?.Context) / (float)GetMaxHeight();
            if (ratio > 1 || ratio < 0)
                ratio = 0.5f;
            return ratio;
        }

        private int GetMaxHeight()
        {
            // The parent reports 0 before layout, so the screen height in pixels is used instead.
            var height = ((View)_parentContainerView).Height;
            if (height == 0)
                height = MapView.Instance?.Context?.Resources?.DisplayMetrics?.HeightPixels ?? height;

            return height;
        }

        private float GetHalfExpandedHeightWithCorrection()
        {
            // Example: with a base of 225, this returns 251 while the discount text shows; a
            // visible no-GPS or no-assets button then adds 130, giving 381.
            float correction()
            {
                if (MapViewModel.Instance.UserDiscountTextVisible)
                {
                    return _halfExpandedHeight + MapDrawersDimensions.NearbyDiscountOffset;
                }
                return _halfExpandedHeight;
            }

            var correctedHeight = correction();

            // Without a view model the button offset cannot be checked, so only the discount
            // correction applies.
            if (ViewModel == null)
                return correctedHeight;

            if (ViewModel.NoGpsBtnVisible || ViewModel.NoNearbyAssetsBtnVisible)
            {
                correctedHeight += MapDrawersDimensions.NoGpsDrawerOffset;
            }

            return correctedHeight;
        }

        /// <summary>
        /// Left empty; the bindings are made in SetBindings(View), which needs the inflated view.
        /// </summary>
        protected override void SetBindings() { }

        #region Internal
        /// <summary>
        /// Passes the behavior's slide and state events on to the view and keeps the sheet from
        /// staying hidden unless the view asked to hide it.
        /// </summary>
        class NearbyBottomSheetCallback : BottomSheetBehavior.BottomSheetCallback
        {
            private readonly BottomSheetBehavior _behaviour;
            private readonly NearbyBottomSheetView _view;

            public NearbyBottomSheetCallback(BottomSheetBehavior behaviour, NearbyBottomSheetView view)
            {
                _behaviour = behaviour;
                _view = view;
            }

            public event EventHandler<float> Slide;
            public event EventHandler<int> StateChanged;

            public override void OnSlide(View bottomSheet, float newState)
            {
                Slide?.Invoke(this, newState);
            }

            public override void OnStateChanged(View bottomSheet, int newState)
            {
                StateChanged?.Invoke(this, newState);

                if (newState == BottomSheetBehavior.StateHidden)
                {
                    //fix to not allow overscrolling of bottom sheet after hidding it
                    if (!_view.ShouldBeHidden)
                    {
                        // A sheet hidden by the user rather than by HideView is set back to
                        // collapsed.
                        _behaviour.State = BottomSheetBehavior.StateCollapsed;
                    }
                }
            }
        }
        #endregion
    }
}
