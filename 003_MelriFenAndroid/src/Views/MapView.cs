/*
 * Runs the map tab: it hosts a Google map and lays the nearby bottom sheet, vehicle and radar
 * drawers, toast carousel, location button, error, account status and discount overlays, and
 * additional service icons over it. OnCreateView inflates the layout, resolves the map controller
 * and messenger, wires bindings and starts the map asynchronously; OnMapReady later hands the map
 * to the controller. Bottom sheet slides and state changes, view model property changes and radar
 * drawer messages all feed the same helpers, which reposition the location button, toasts and
 * account info view and show or hide overlays from the sheet's current state. The static Instance
 * always points at the most recently created view, and the shared toast handler updates that one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.Content;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Drawers;
using MelriFen.Android.Views.Map;
using MelriFen.Android.Views.Misc.Toast;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business.Toast;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Map;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;
using Google.Android.Material.BottomSheet;
using MvvmCross;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Plugin.Visibility;
using Math = System.Math;

namespace MelriFen.Android.Views
{
    [MvxTabLayoutPresentation(TabLayoutResourceId = Resource.Id.navigation, ViewPagerResourceId = Resource.Id.viewpager, Title = "Tab", ActivityHostViewModelType = typeof(MainViewModel))]
    [Register("melriFen.android.views.MapView")]
    public class MapView : BaseFragment<MapViewModel>, IOnMapReadyCallback
    {
        private IMvxMessenger _messenger;
        private MainMapController _mainMapController;
        private RadarFocus _radarFocus;
        private ErrorMessageWidget _errorMessage;
        private AccountStatusMessageWidget _accountStatusMessage;
        private Button _myLocationButton;
        private NearbyBottomSheetView _nearbyBottomSheet;
        private ToastCarouselView _nearbyToasts;
        private ActiveDiscountLabel _discountLabel;
        private ActiveAccountInfoView _activeAccountInfoView;
        private AssetDrawerView _assetDrawer;
        private RadarDrawerView _radarDrawer;
        private CoordinatorLayout _mapLayout;
        private MvxSubscriptionToken _radarDrawerStateChangedToken;
        /// <summary>
        /// Set at the start of each OnCreateView; the toast handler and
        /// UpdateAttachedDrawerViewsPositions read the view and its Context through it.
        /// </summary>
        public static MapView Instance { get; private set; }
        /// <summary>
        /// The toast service whose ToastsChanged already has a handler, so each service gets one
        /// handler no matter how many views are created.
        /// </summary>
        private static IToastService _toastsChangedSubscribedService;
        /// <summary>
        /// Set from each RadarDrawerStateChangedMessage; the IsRadarActive change handler uses it
        /// to choose between showing and hiding the radar mask.
        /// </summary>
        public bool IsRadarOpen { get; private set; }

        /// <summary>
        /// Called back by GetMapAsync once the map exists, after OnCreateView has built the bottom
        /// sheet and toast carousel that the last two calls use.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            // OnCreateView normally resolves the controller already; this resolves it again only
            // if it is still null.
            if (_mainMapController == null)
            {
                _mainMapController = Mvx.IoCProvider.Resolve<IMainMapController>() as MainMapController;
            }

            _mainMapController.SetMapInstance(googleMap, Context);
            // From here on, camera moves scale the location button in or out through
            // AnimateMyLocationButton.
            _mainMapController.CameraPositionWillChange += AnimateMyLocationButton;
            // The map needs its bottom padding and the attached views their positions now that the
            // map instance exists.
            _nearbyBottomSheet.UpdateMapBottomPadding();
            UpdateAttachedDrawerViewsPositions();
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Static flag on the view model; it is set on every attach and is never cleared here.
            MapViewModel.IsAndroidFragmentAttached = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before the base call so code that reaches for MapView.Instance during creation
            // already sees this view.
            Instance = this;
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = this.BindingInflate(Resource.Layout.fragment_map, null);

            _mainMapController = Mvx.IoCProvider.Resolve<IMainMapController>() as MainMapController;
            _messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

            SetBindings(view);

            // Fully qualified because this class is also named MapView; the embedded map's
            // lifecycle is forwarded by hand: created with the saved state, resumed at once, then
            // asked for the map, which arrives in OnMapReady.
            var mapView = view.FindViewById<global::Android.Gms.Maps.MapView>(Resource.Id.map);
            if (mapView != null)
            {
                mapView.OnCreate(savedInstanceState);
                mapView.OnResume();
                mapView.GetMapAsync(this);
            }

            _errorMessage = view.FindViewById<ErrorMessageWidget>(Resource.Id.error_message);
            _accountStatusMessage = view.FindViewById<AccountStatusMessageWidget>(Resource.Id.account_status_message);
            // The click runs the command only when the view model exposes one, and awaits it.
            _accountStatusMessage.Click += async (_, __) => 
            {
                if (ViewModel.OpenAccountStatusWizardCommand is not null)
                {
                    await ViewModel.OpenAccountStatusWizardCommand.ExecuteAsync();
                }
            };

            // The messenger calls OnRadarButtonClicked for every radar drawer state change until
            // the token is disposed.
            _radarFocus = view.FindViewById<RadarFocus>(Resource.Id.map_radar_focus);
            // Strong reference keeps the subscription alive until the view is destroyed
            // (OnDestroyView), so a view made again does not add a second handler.
            _radarDrawerStateChangedToken = _messenger.Subscribe<RadarDrawerStateChangedMessage>(OnRadarButtonClicked, MvxReference.Strong);

            var toastService = Mvx.IoCProvider.Resolve<IToastService>();
            _nearbyToasts = new ToastCarouselView(Context);
            (view as CoordinatorLayout)?.AddView(_nearbyToasts);
            // The carousel is filled from a snapshot of the service's current nearby toasts; later
            // changes arrive through ToastsChanged.
            _nearbyToasts.UpdateData(toastService.NearbyToasts.ToList());

            _nearbyBottomSheet = new NearbyBottomSheetView();
            // Heights are in dp: the sheet peeks 164 dp and stops half-expanded at 225 dp.
            _nearbyBottomSheet.Initialize(view, peekHeight: MapDrawersDimensions.NearbyPeekHeight, halfExpandedHeight: MapDrawersDimensions.NearbyHalfExpandedHeight);
            // Each slide step moves the toasts, location button and account info view so they stay
            // above the sheet's top edge.
            _nearbyBottomSheet.Slide += (s, a) => UpdateAttachedDrawerViewsPositions();
            _nearbyBottomSheet.StateChange += (s, state) =>
            {
                // Read before it is cleared: the flag survives the Settling state and is cleared
                // on the next non-settling state, so the landing state of a restore still sees it
                // as true.
                var restoreToPreviousState = _nearbyBottomSheet.IsRestoreToPreviousState;
                if (state != BottomSheetBehavior.StateSettling)
                {
                    _nearbyBottomSheet.IsRestoreToPreviousState = false;
                }

                // Only an expand the user caused is tracked; an expand that restores the previous
                // state is not.
                if (!restoreToPreviousState && state == BottomSheetBehavior.StateExpanded)
                {
                    ViewModel.TrackDrawerExpandedEventCommand?.Execute();
                }

                // All three overlays depend on the sheet's current state, so each state change
                // re-evaluates them.
                ShowOrHideUserDiscount();
                ShowOrHideUserError(view);
                ToggleAccountStatusMessageWidget(view);
            };

            // The vehicle drawer opens on a selected vehicle, the radar drawer on the radar messages.
            _assetDrawer = new AssetDrawerView();
            _assetDrawer.Initialize(view, MapDrawersDimensions.AssetCollapsedHeight);
            // Kept so the radar drawer, created later on first open, can attach to the same
            // coordinator layout.
            _mapLayout = view as CoordinatorLayout;

            _discountLabel = new ActiveDiscountLabel(Context);
            _discountLabel.Click += async (_, __) => 
            {
                if (ViewModel.NavigateToDiscountsCommand is not null)
                {
                    await ViewModel.NavigateToDiscountsCommand.ExecuteAsync();
                }
            };
            (view as CoordinatorLayout)?.AddView(_discountLabel);
            // Starts hidden; ShowOrHideUserDiscount shows it only while the sheet is half expanded
            // and the view model allows it.
            _discountLabel.Visibility = ViewStates.Gone;

            // Places the attached views once before the map is ready, from the sheet's initial
            // position.
            UpdateAttachedDrawerViewsPositions();

            // The handler is added once per service and updates the current Instance.
            if (_toastsChangedSubscribedService != toastService)
            {
                _toastsChangedSubscribedService = toastService;
                toastService.ToastsChanged += (s, a) =>
                {
                    // The event is marshalled to the main thread because it touches views; both
                    // the carousel data and the positions depending on its height are refreshed.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        var current = Instance;
                        current._nearbyToasts.UpdateData(toastService.NearbyToasts.ToList());
                        current.UpdateAttachedDrawerViewsPositions();
                    });
                };
            }

            return view;
        }

        public override void OnDestroyView()
        {
            // Disposing the token ends the radar drawer subscription; the null check covers a view
            // that never reached OnCreateView.
            _radarDrawerStateChangedToken?.Dispose();
            base.OnDestroyView();
        }

        private async Task OnParkingMessageClick()
        {
            // Returns when the view model or command is missing (the null chain falls back to
            // true) or when the command is already running, so runs never overlap.
            if (ViewModel?.OpenParkingZonesStoryCommand?.IsCommandRunning ?? true)
            {
                return;
            }

            await (ViewModel?.OpenParkingZonesStoryCommand?.ExecuteAsync(false) ?? Task.CompletedTask);
        }

        /// <summary>
        /// Opening creates or restores the radar drawer, pads the map above its collapsed height
        /// and shows the mask; closing hides both.
        /// </summary>
        private void OnRadarButtonClicked(RadarDrawerStateChangedMessage obj)
        {
            // Any drawer state other than Closed counts as open.
            IsRadarOpen = obj.Parameter != DrawerState.Closed;
            if (IsRadarOpen)
            {
                // The radar drawer is made when the radar first opens: its view model starts as an
                // opened radar drawer, on the map that is there by then.
                if (_radarDrawer == null)
                {
                    _radarDrawer = new RadarDrawerView();
                    _radarDrawer.Initialize(_mapLayout);
                }
                _radarDrawer.RestoreView();
                // Until the drawer reports a new height, the map's bottom padding matches the
                // radar drawer's collapsed height.
                _mainMapController.SetBottomPadding(MapDrawersDimensions.RadarCollapsedHeight);
                ShowRadarMask();
            }
            else
            {
                _radarDrawer?.HideView();
                HideRadarMask();
            }
        }

        /// <summary>
        /// Properties that only toggle or click go through the binding set; those needing layout
        /// work are handled by hand in one PropertyChanged handler that dispatches on the property
        /// name.
        /// </summary>
        private void SetBindings(View view)
        {
            var bindingSet = this.CreateBindingSet<MapView, MapViewModel>();

            // configure containers
            LinearLayout additionalServicesIconsContainer = view.FindViewById<LinearLayout>(Resource.Id.additional_services_container);
            bindingSet.Bind(additionalServicesIconsContainer).For(t => t.Visibility).To(vm => vm.IsAdditionalServicesAreaVisible).WithConversion<BooleanToVisibiltyValueConverter>();
            // Builds the icons once from the current list; the AdditionalServicesIcons branch
            // below rebuilds them on change.
            PopulateAdditionalServicesIcons(view);

            _myLocationButton = view.FindViewById<Button>(Resource.Id.pin);
            bindingSet.Bind(_myLocationButton).For(t => t.BindClick()).To(vm => vm.ShowMyLocationFromMapCommand);

            ProgressBar assetsLoadingProgressBar = view.FindViewById<ProgressBar>(Resource.Id.assetsLoading);
            // Convert.ToSingle turns the bool into 1 or 0, so the progress bar fades fully in or
            // fully out.
            assetsLoadingProgressBar.Animate().Alpha(Convert.ToSingle(ViewModel.IsLoadingBarActive));

            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.IsLoadingBarActive))
                {
                    assetsLoadingProgressBar.Animate().Alpha(Convert.ToSingle(ViewModel.IsLoadingBarActive));
                }
                else if (e.PropertyName == nameof(ViewModel.IsRadarActive))
                {
                    // ShowRadarMask itself shows nothing while IsRadarActive is true, so an active
                    // radar hides the focus only through this branch when the drawer is closed.
                    if (IsRadarOpen)
                    {
                        ShowRadarMask();
                    }
                    else
                    {
                        HideRadarMask();
                    }
                }
                else if (e.PropertyName == nameof(ViewModel.AdditionalServicesIcons))
                {
                    PopulateAdditionalServicesIcons(view);
                }
                else if (e.PropertyName == nameof(ViewModel.ErrorMessageText))
                {
                    // The error widget gets the new text and click action before visibility is
                    // decided, so a shown message has current content.
                    _errorMessage.SetContent(ViewModel.ErrorMessageText, ViewModel.ErrorMessageClickAction);
                    ShowOrHideUserError(view);
                }
                else if (e.PropertyName == nameof(ViewModel.UserDiscountText))
                {
                    _discountLabel.SetText(ViewModel.UserDiscountText);
                    ShowOrHideUserDiscount();
                }
                else if (e.PropertyName == nameof(ViewModel.UserDiscountTextVisible))
                {
                    ShowOrHideUserDiscount();
                }
                else if (e.PropertyName == nameof(ViewModel.ShowAccountStatusMessage))
                {
                    ToggleAccountStatusMessageWidget(view);
                }
                else if (e.PropertyName == nameof(ViewModel.AccountStatusMessage))
                {
                    _accountStatusMessage.SetMessage(ViewModel.AccountStatusMessage);
                }
                else if (e.PropertyName == nameof(ViewModel.IsActiveAccountInfoVisible))
                {
                    // Hiding removes the view and drops the reference, so the next show creates a
                    // new one with the view model's current values.
                    var parentView = view as CoordinatorLayout;
                    if (parentView != null && Context != null)
                    {
                        if (!ViewModel.IsActiveAccountInfoVisible)
                        {
                            parentView.RemoveView(_activeAccountInfoView);
                            _activeAccountInfoView = null;
                            return;
                        }
                        
                        ShowActiveAccountInfoView(Context, parentView);
                    }
                }
            };

            // Apply is needed for the two bindings above to take effect; the PropertyChanged
            // handler works without it.
            bindingSet.Apply();
        }

        /// <summary>
        /// Creates the account info view only when none exists, with the view model's icon, message
        /// and switch command at that moment, then adds it to the bottom of the layout.
        /// </summary>
        private void ShowActiveAccountInfoView(Context context, CoordinatorLayout parentView)
        {
            if (ViewModel == null)
            {
                return;
            }
            
            if (_activeAccountInfoView == null)
            {
                _activeAccountInfoView = new ActiveAccountInfoView(context,
                    ViewModel.ActiveAccountIconName, 
                    ViewModel.ActiveAccountMessage,
                    ViewModel.SwitchAccountCommand);
            }

            // 14 dp side margins and a 64 dp height; the bottom margin is the sheet's top edge
            // plus 16 dp, the same offset UpdateAttachedDrawerViewsPositions keeps while the sheet
            // moves.
            var sideMarginDp = DensityHelper.DpToPx(14f, Context);
            var lp = new CoordinatorLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, 
                DensityHelper.DpToPx(64f, Context));
            lp.Gravity = (int)GravityFlags.Bottom;
            lp.SetMargins(
                sideMarginDp,
                0,
                sideMarginDp, 
                _nearbyBottomSheet.TopYFromBottom + DensityHelper.DpToPx(16f, Context));
            parentView.AddView(_activeAccountInfoView, lp);
        }

        private void ShowRadarMask()
        {
            // The focus overlay and height tracking are used only while the radar is not active.
            if (!ViewModel.IsRadarActive)
            {
                // Subscribe only while the mask is shown; HideRadarMask unsubscribes so the
                // handler is not left attached. A repeated open state removes the earlier handler
                // first, so one removal is enough.
                _mainMapController.RadarDrawerHeightChanged -= _mainMapController_RadarDrawerHeightChanged;
                _mainMapController.RadarDrawerHeightChanged += _mainMapController_RadarDrawerHeightChanged;
                _radarFocus.Visibility = ViewStates.Visible;
            }
        }

        private void HideRadarMask()
        {
            _radarFocus.Visibility = ViewStates.Gone;
            _mainMapController.RadarDrawerHeightChanged -= _mainMapController_RadarDrawerHeightChanged;
        }

        /// <summary>
        /// The event argument is ignored; the padding is read back from the controller's
        /// RadarDrawerHeight.
        /// </summary>
        private void _mainMapController_RadarDrawerHeightChanged(object sender, int e)
        {
            _mainMapController.SetBottomPadding(_mainMapController.RadarDrawerHeight); 
        }

        private void ShowOrHideUserDiscount()
        {
            // Posted to the main thread because the view model may raise its changes from another
            // thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Visible only in the half-expanded sheet state; expanded, collapsed, dragging or
                // settling all hide the label.
                if (ViewModel.UserDiscountTextVisible && _nearbyBottomSheet.CurrentState == BottomSheetBehavior.StateHalfExpanded)
                {
                    _discountLabel.Visibility = ViewStates.Visible;
                }
                else
                {
                    _discountLabel.Visibility = ViewStates.Gone;
                }
            });
        }
        
        private void ShowOrHideUserError(View view)
        {
            // 8 dp is the icons' top margin when no message sits above them.
            int serviceIconMarginTop = DensityHelper.DpToPx(8, Context);
            // With no text or a fully expanded sheet, a visible message is hidden and the service
            // icons move back up to the 8 dp margin.
            if (string.IsNullOrEmpty(ViewModel.ErrorMessageText) || _nearbyBottomSheet.CurrentState == BottomSheetBehavior.StateExpanded)
            {
                if (_errorMessage.Visibility == ViewStates.Visible)
                {
                    _errorMessage.Hide();
                    UpdateAdditionalServicesPosition(view, serviceIconMarginTop);
                    return;
                }
            }

            // A message is shown only when there is text, the sheet is not being dragged and it is
            // not already visible.
            if (!string.IsNullOrEmpty(ViewModel.ErrorMessageText) 
                && _nearbyBottomSheet.CurrentState != BottomSheetBehavior.StateDragging 
                && _errorMessage.Visibility != ViewStates.Visible)
            {

                _errorMessage.Show(() =>
                {
                    // Runs after Show so the widget's height is known; the icons sit that height
                    // plus 8 dp from the top.
                    UpdateAdditionalServicesPosition(view, _errorMessage.Height + serviceIconMarginTop);
                });
            }
        }

        private void ToggleAccountStatusMessageWidget(View view)
        {
            int serviceIconMarginTop = DensityHelper.DpToPx(8, Context);
            // A null view model makes both conditions false, so nothing changes; an expanded sheet
            // hides the widget only once its top reaches the full height of the view.
            if (ViewModel?.ShowAccountStatusMessage == false 
                || (_nearbyBottomSheet.CurrentState == BottomSheetBehavior.StateExpanded 
                    && _nearbyBottomSheet.TopYFromBottom >= view.Height))
            {
                if (_accountStatusMessage.Visibility == ViewStates.Visible)
                {
                    _accountStatusMessage.Hide();
                    UpdateAdditionalServicesPosition(view, serviceIconMarginTop);
                    return;
                }
            }

            if ((ViewModel?.ShowAccountStatusMessage ?? false) 
                && _nearbyBottomSheet.CurrentState != BottomSheetBehavior.StateDragging 
                && _accountStatusMessage.Visibility != ViewStates.Visible)
            {
                _accountStatusMessage.Show(() =>
                {
                    // Same placement as the error message: icons pushed below the widget's height
                    // plus 8 dp.
                    UpdateAdditionalServicesPosition(view, _accountStatusMessage.Height + serviceIconMarginTop);
                });
            }
        }

        private void AnimateMyLocationButton(object sender, bool mapMovedToDeviceLocation)
        {
            // Despite its name, duration holds the target scale: 0 hides the button when the
            // camera moved to the device location, 1 shows it.
            float duration = mapMovedToDeviceLocation ? 0f : 1f;

            // Already at the target scale on both axes, so no animation is started.
            if (Math.Abs(_myLocationButton.ScaleX - duration) < 0.000001f && 
                Math.Abs(_myLocationButton.ScaleY - duration) < 0.000001f)
            {
                return;
            }

            var viewPropertyAnimator = _myLocationButton.Animate();
            if (viewPropertyAnimator != null)
            {
                // A 200 ms scale animation; SetListener(null) drops any listener left on the
                // shared animator.
                viewPropertyAnimator.ScaleX(duration)
                                 .ScaleY(duration)
                                 .SetDuration(200)
                                 .SetListener(null);
            }
        }

        /// <summary>
        /// Stacks the views from the sheet's top edge upward: toasts directly above the sheet, then
        /// the location button above the toasts' visible height. For example, a top edge 500 px
        /// from the bottom and 200 px of visible toasts give the button a bottom margin of 700 px
        /// plus LocationButtonBotton in pixels.
        /// </summary>
        private void UpdateAttachedDrawerViewsPositions()
        {
            _nearbyToasts.UpdateBottomMargin(_nearbyBottomSheet.TopYFromBottom);
            
            var locationButtonPaddingBottom = _nearbyBottomSheet.TopYFromBottom +
                                              _nearbyToasts.GetVisibleHeight();

            var locationButtonLayoutParams = _myLocationButton.LayoutParameters as RelativeLayout.LayoutParams;
            locationButtonLayoutParams.SetMargins(0, 0,
                DensityHelper.DpToPx(MapDrawersDimensions.MapButtonsSideMargin, Instance.Context),
                locationButtonPaddingBottom + DensityHelper.DpToPx(MapDrawersDimensions.LocationButtonBotton, Instance.Context));
            _myLocationButton.LayoutParameters = locationButtonLayoutParams;

            if (_activeAccountInfoView != null)
            {
                // The account info view sits 16 dp above the same line as the location button,
                // keeping its side margins.
                CoordinatorLayout.LayoutParams activeAccountInfoViewLayoutParams = (CoordinatorLayout.LayoutParams)_activeAccountInfoView.LayoutParameters;
                if (activeAccountInfoViewLayoutParams != null)
                {
                    activeAccountInfoViewLayoutParams.SetMargins(
                        activeAccountInfoViewLayoutParams.LeftMargin,
                        0,
                        activeAccountInfoViewLayoutParams.RightMargin,
                        locationButtonPaddingBottom + DensityHelper.DpToPx(16f, Instance.Context));
                }

                // Assigning the parameters back makes the view lay out again with the new margins.
                _activeAccountInfoView.LayoutParameters = activeAccountInfoViewLayoutParams;
            }
            
            // When the sheet says it should be hidden, the location button and toasts are hidden
            // too.
            var viewStates = _nearbyBottomSheet.ShouldBeHidden ? ViewStates.Gone : ViewStates.Visible;
            _myLocationButton.Visibility = _nearbyToasts.Visibility = viewStates;
        }

        /// <summary>
        /// Left empty because bindings need the inflated view and are made by SetBindings(View)
        /// from OnCreateView.
        /// </summary>
        protected override void SetBindings()
        { }

        /// <summary>
        /// Sets the icons' top margin and a fixed 12 dp right margin, then lays out both the
        /// container and the root.
        /// </summary>
        private void UpdateAdditionalServicesPosition(View view, int topMargin)
        {
            LinearLayout additionalServicesIconsContainer = view.FindViewById<LinearLayout>(Resource.Id.additional_services_container);
            ViewGroup.MarginLayoutParams additionalServicesIconsContainerLayoutParams = additionalServicesIconsContainer.LayoutParameters as ViewGroup.MarginLayoutParams;

            additionalServicesIconsContainerLayoutParams.TopMargin = topMargin;
            additionalServicesIconsContainerLayoutParams.RightMargin = DensityHelper.DpToPx(12, Context);
            additionalServicesIconsContainer.RequestLayout();
            view.RequestLayout();
        }
        
        /// <summary>
        /// Rebuilds the icon column from scratch each time: 52 dp square buttons, with a 4 dp gap
        /// above every button after the first.
        /// </summary>
        private void PopulateAdditionalServicesIcons(View view)
        {
            LinearLayout container = view.FindViewById<LinearLayout>(Resource.Id.additional_services_container);
            container.RemoveAllViews();

            for (var i = 0; i < ViewModel.AdditionalServicesIcons.Count; i++)
            {
                var button = new Button(view.Context);
                var layoutParams = new LinearLayout.LayoutParams(
                    DensityHelper.DpToPx(52f, view.Context),
                    DensityHelper.DpToPx(52f, view.Context));

                
                if (i > 0)
                {
                    layoutParams.SetMargins(0, DensityHelper.DpToPx(4, view.Context), 0, 0);
                }
                
                // A local per iteration so each click handler captures its own item.
                AdditionalServiceItemViewModel viewModel = ViewModel.AdditionalServicesIcons[i];
                if (viewModel.Command != null)
                {
                    button.Click += (_, __) => viewModel.Command?.Execute();
                }
                // The icon name is looked up as a mipmap resource of the app package; a name that
                // is not found gives id 0, which leaves the button without a background.
                button.SetBackgroundResource(
                    button.Context.Resources.GetIdentifier(viewModel.Icon, "mipmap", button.Context.PackageName));
                button.LayoutParameters = layoutParams;
                container.AddView(button);
            }
        }
    }
}
