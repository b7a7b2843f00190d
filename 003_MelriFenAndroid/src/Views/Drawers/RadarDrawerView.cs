/*
 * Builds a radar settings bottom sheet inside a host CoordinatorLayout, together with a separate
 * sticky footer that holds the start and stop buttons. Initialize must run before RestoreView or
 * HideView. On its first call it inflates both views, binds them to RadarDrawerViewModel and
 * attaches a BottomSheetBehavior. Every call installs a fresh sheet callback and hides the sheet.
 * Sheet slides move the footer and raise Slide, while state changes swap the collapsed summary and
 * recompute the peek height from laid-out offsets. Tapping the start time chains a date picker
 * into a time picker that writes RadarStartDateTime.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Transitions;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Drawers;
using Google.Android.Material.BottomSheet;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using Java.Util;

namespace MelriFen.Android.Views.Drawers
{
    /// <summary>
    /// A binding host shaped as a fragment: Initialize calls OnCreateView itself and adds the
    /// result to the supplied parent, so no fragment transaction places these views.
    /// </summary>
    public class RadarDrawerView : BaseFragment<RadarDrawerViewModel>
    {
        private const int AnimationDuration = 150;
        
        /// <summary>
        /// Root of the inflated sheet, set by OnCreateView; it is also the context for the picker
        /// dialogs and the Y source for TopYFromBottom.
        /// </summary>
        private View? _view;
        /// <summary>
        /// Holds the day chosen in OnDateSet until OnTimeSet adds the hour and minute.
        /// </summary>
        private DateTime _currentDateTime;
        private CoordinatorLayout? _parentContainerView;
        /// <summary>
        /// Created in Initialize; SetBindings and SetStickyBindings add to it before a single
        /// Apply.
        /// </summary>
        private MvxFluentBindingDescriptionSet<RadarDrawerView, RadarDrawerViewModel>? _set;
        private View? _radarBottomSheetView;
        private BottomSheetBehavior? _bottomSheetBehavior;
        private AppCompatSeekBar? _seekBar;
        /// <summary>
        /// A sibling of the sheet in the coordinator, not a child of it, so UpdateStickyPosition
        /// has to move it by hand as the sheet slides.
        /// </summary>
        private View? _radarStickyView;
        private TextView? _collapsedContent;
        private ConstraintLayout? _wrapperLayout;
        private ImageView? _settingsImage;
        private MainMapController? _mainMapController;
        private TextView? _startFrom;
        /// <summary>
        /// Carries a copy of the summary text so it can still be measured while _collapsedContent
        /// is Gone.
        /// </summary>
        private TextView? _collapsedContentHeightView;
        private NestedScrollView? _mainScrollView;
        private TextView? _settingsToggleText;
        /// <summary>
        /// Kept so a later Initialize can detach the previous callback before adding a new one.
        /// </summary>
        private RadarDrawerCallback? _sheetCallback;

        /// <summary>
        /// Raised on each sheet slide and again after each peek height update, so listeners can
        /// follow the sheet.
        /// </summary>
        public EventHandler? Slide { get; set; }

        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The null root means the view has no layout params until AddView in Initialize
            // supplies the coordinator's defaults.
            _view = this.BindingInflate(Resource.Layout.composite_radar_drawer_view, null);

            return _view;
        }
        
        /// <summary>
        /// Distance from the parent's bottom edge to the top of the sheet. For example, a parent
        /// height of 2000 and a sheet Y of 1400 give 600. Returns 0 before Initialize has run.
        /// </summary>
        public int TopYFromBottom
        {
            get
            {
                if (_parentContainerView == null || _bottomSheetBehavior == null) return 0;
                return _parentContainerView.Height - (int)_view.GetY();
            }
        }

        public void Initialize(CoordinatorLayout parentView)
        {
            _parentContainerView = parentView;

            // The views, bindings and behavior are built only once; later calls skip to the
            // callback reset and hide.
            if (_radarBottomSheetView == null)
            {
                if (_mainMapController == null)
                {
                    // The as cast yields null if the registered implementation is another type.
                    _mainMapController = Mvx.IoCProvider.Resolve<IMainMapController>() as MainMapController;
                }
                // The view model is loaded before binding because SetBindings reads ViewModel, for
                // example AndroidMaximumZoom.
                DataContext = ViewModelLoader.Load<RadarDrawerViewModel>();

                LayoutInflater? inflater = LayoutInflater.FromContext(_parentContainerView.Context);
                if (inflater == null)
                {
                    Logger.Error("inflater is null");
                    return;
                }
                
                _set = this.CreateBindingSet<RadarDrawerView, RadarDrawerViewModel>();

                // This call also assigns _view, so _view and _radarBottomSheetView refer to the
                // same view.
                _radarBottomSheetView = OnCreateView(inflater, _parentContainerView, Bundle.Empty);
                _parentContainerView.AddView(_radarBottomSheetView);

                _bottomSheetBehavior = new BottomSheetBehavior(_radarBottomSheetView.Context, null);

                // The fragment is used only to inflate its layout; it is never attached through a
                // fragment manager.
                var fragment = new RadarDrawerStickyView();

                _radarStickyView = fragment.OnCreateView(inflater, _parentContainerView, Bundle.Empty);

                _parentContainerView.AddView(_radarStickyView);

                // This type test comes after AddView, which is what gives the view coordinator
                // layout params.
                if (_radarStickyView.LayoutParameters is CoordinatorLayout.LayoutParams stickyViewParams)
                {
                    stickyViewParams.Width = ViewGroup.LayoutParams.MatchParent;
                    stickyViewParams.Gravity = (int)GravityFlags.Bottom;
                    _radarStickyView.LayoutParameters = stickyViewParams;
                }
                // The footer starts invisible and takes no space until RestoreView shows it.
                _radarStickyView.Alpha = 0;
                _radarStickyView.Visibility = ViewStates.Gone;

                // Both binding passes must finish before Apply. SetBindings also fills the fields
                // that CalculateAndSetPeekHeight reads.
                SetBindings(_view);
                SetStickyBindings(_radarStickyView);
                _set.Apply();

                if (_radarBottomSheetView.LayoutParameters is CoordinatorLayout.LayoutParams radarViewParams)
                {
                    radarViewParams.Height = ViewGroup.LayoutParams.MatchParent;
                    radarViewParams.Width = ViewGroup.LayoutParams.MatchParent;
                    // Attaching the behavior through layout params is what makes the coordinator
                    // treat this view as a bottom sheet.
                    radarViewParams.Behavior = _bottomSheetBehavior;
                }
            }

            // Props to BottomSheet
            _bottomSheetBehavior.Hideable = true;

            // Setup callback in sheet
            if (_sheetCallback != null)
            {
                // Without this removal, repeated Initialize calls would stack callbacks, each
                // firing the close command and its own handlers.
                _bottomSheetBehavior.RemoveBottomSheetCallback(_sheetCallback);
            }
            var callback = new RadarDrawerCallback(ViewModel.CloseRadarCommand);
            _sheetCallback = callback;
            _bottomSheetBehavior.AddBottomSheetCallback(callback);
            // The slide offset argument is ignored; UpdateStickyPosition recomputes the position
            // from the sheet's actual Y.
            callback.Slide += (s, a) =>
            {
                UpdateStickyPosition();
                Slide?.Invoke(this, EventArgs.Empty);
            };

            // OnSheet state changed
            callback.StateChanged += (s, newState) =>
            {
                AdjustContent(newState);
            };

            // The peek height is computed from post-layout offsets, so this call defers its work
            // with Post.
            CalculateAndSetPeekHeight(_radarStickyView);
            // The sheet starts hidden; RestoreView brings it to the collapsed state.
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
        }

        /// <summary>
        /// Collapses the sheet and shows the footer. Both fields are null until Initialize has run.
        /// </summary>
        public void RestoreView()
        {
            _bottomSheetBehavior.State = BottomSheetBehavior.StateCollapsed;
            _radarStickyView.Alpha = 1;
            _radarStickyView.Visibility = ViewStates.Visible;
        }

        public void HideView()
        {
            // The guard avoids reassigning the hidden state when the sheet is already hidden.
            if (_bottomSheetBehavior.State != BottomSheetBehavior.StateHidden)
            {
                _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
            }
            _radarStickyView.Alpha = 0;
            _radarStickyView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Measure(0, 0) is an unspecified measure spec, so MeasuredHeight gives the natural
        /// height. Top offsets are only valid after layout, which is why the reads are posted.
        /// Example: start label Top 40, wrapper Top 0, scroll Top 120 and footer 200 give 360; if
        /// the summary is Gone and its copy measures 60, the peek becomes 420.
        /// </summary>
        private void CalculateAndSetPeekHeight(View view)
        {
            _collapsedContentHeightView.Measure(0, 0);
            _radarStickyView.Measure(0, 0);

            view.Post(() =>
            {
                int startFromViewHeight = _startFrom.Top;
                int wrapperLayoutHeight = _wrapperLayout.Top;
                int scrollViewHeight = _mainScrollView.Top;
                int stickyViewHeight = _radarStickyView.MeasuredHeight;
                var currentState = _collapsedContent.Visibility;
                int collapsedContentViewHeight = _collapsedContentHeightView.MeasuredHeight;

                int resultPeekHeight = startFromViewHeight +
                                       wrapperLayoutHeight +
                                       scrollViewHeight +
                                       stickyViewHeight;

                if (currentState == ViewStates.Gone)
                {
                    resultPeekHeight += collapsedContentViewHeight;
                }

                _bottomSheetBehavior.PeekHeight = resultPeekHeight;
                // A second post lets listeners of Slide read layout that already reflects the new
                // peek height.
                _wrapperLayout.Post(() =>
                {
                    Slide?.Invoke(this, EventArgs.Empty);
                });
            });
        }

        /// <summary>
        /// Looks up the sheet's views and stores those needed later in fields. It adds their
        /// bindings to _set and hooks view-model changes that MvvmCross bindings do not cover.
        /// </summary>
        private void SetBindings(View view)
        {
            _settingsImage = view.FindViewById<ImageView>(Resource.Id.settings_image);
            _settingsToggleText = view.FindViewById<TextView>(Resource.Id.settings_toggle_text);
            _collapsedContent = view.FindViewById<TextView>(Resource.Id.collapsed_content);
            _collapsedContentHeightView = view.FindViewById<TextView>(Resource.Id.collapsed_content_height);
            _wrapperLayout = view.FindViewById<ConstraintLayout>(Resource.Id.drawer_wrapper);
            
            ImageButton? back = view.FindViewById<ImageButton>(Resource.Id.back_button);
            _set.Bind(back).For(t => t.BindClick()).To(vm => vm.CloseRadarCommand);
            
            _set.Bind(_collapsedContent).For(t => t.Text!).To(vm => vm.RadarSummaryText);

            TextView? startFrom = view.FindViewById<TextView>(Resource.Id.start_from);
            _startFrom = startFrom;
            _set.Bind(startFrom).For(t => t.Text!).ToFlyLocalizationId("StartFrom").OneWay();

            TextView? radarDistanceText = view.FindViewById<TextView>(Resource.Id.radar_distance_text);
            _set.Bind(radarDistanceText).For(t => t.Text!).ToFlyLocalizationId("Distance").OneWay();

            TextView? reserveAutomaticallyLabel = view.FindViewById<TextView>(Resource.Id.reserve_cars_label);
            _set.Bind(reserveAutomaticallyLabel).For(t => t.Text!).ToFlyLocalizationId("ReserveAutomatically").OneWay();
            
            SwitchCompat? reserveAutomaticallySwitch = view.FindViewById<SwitchCompat>(Resource.Id.reserve_cars_switch);
            _set.Bind(reserveAutomaticallySwitch).For(t => t.Checked).To(vm => vm.AutoReserveCar);

            TextView? radarStartTimeText = view.FindViewById<TextView>(Resource.Id.radar_start_time);
            _set.Bind(radarStartTimeText).For(t => t.Text!).To(vm => vm.RadarStartDateTimeText);
            radarStartTimeText.Click += RadarDate_Click;
            
            view.FindViewById<CachedImage>(Resource.Id.ic_calendar)!.Click += RadarDate_Click;

            TextView? tvRadarRadius = view.FindViewById<TextView>(Resource.Id.seekbar_radar_radius);
            _set.Bind(tvRadarRadius).For(x => x.Enabled!).To(vm => vm.IsEnableButtonActive);
            _set.Bind(tvRadarRadius).For(x => x.Text!).To(vm => vm.RadiusText);
            
            _seekBar = view.FindViewById<AppCompatSeekBar>(Resource.Id.seekbar_radar_radius_progress)!;
            // Max is set before Progress is bound, because a seek bar clamps progress to its
            // current maximum.
            _seekBar.Max = ViewModel.AndroidMaximumZoom;
            _set.Bind(_seekBar).For(x => x.Progress).To(vm => vm.AndroidZoom);
            _set.Bind(_seekBar).For(x => x.Alpha).To(vm => vm.IsEnableButtonActive).WithConversion<BooleanToFloatValueConverter>().OneWay();
            // Blocks dragging while the radius cannot be edited; see SeekBarTouchListener.
            _seekBar.SetOnTouchListener(new SeekBarTouchListener(ViewModel));
            
            // Collapsed goes to expanded; any other state, including expanded or settling, goes to
            // collapsed.
            view.FindViewById<View>(Resource.Id.collapsed_toggle)!.Click += (_, _) =>
            {
                if(_bottomSheetBehavior.State == BottomSheetBehavior.StateCollapsed)
                    _bottomSheetBehavior.State = BottomSheetBehavior.StateExpanded;
                else
                    _bottomSheetBehavior.State = BottomSheetBehavior.StateCollapsed;
            };

            TextView? settingsText = view.FindViewById<TextView>(Resource.Id.settings_text);
            _set.Bind(settingsText).For(t => t.Text!).ToFlyLocalizationId("Title");
            
            TextView? description = view.FindViewById<TextView>(Resource.Id.description_text);
            _set.Bind(description).For(t => t.Text!).ToFlyLocalizationId("Settings");

            TextView? labelTime = view.FindViewById<TextView>(Resource.Id.label_time);
            _set.Bind(labelTime).For(t => t.Text!).To(vm => vm.RadarActiveDurationDetailsLabel);
            
            TextView? labelFilters = view.FindViewById<TextView>(Resource.Id.label_filters);
            _set.Bind(labelFilters).For(t => t.Text!).To(vm => vm.FiltersAppliedText);
            
            TextView? filtersAction = view.FindViewById<TextView>(Resource.Id.open_filters);
            _set.Bind(filtersAction).For(t => t.BindClick()).To(vm => vm.OpenFiltersCommand);
            _set.Bind(filtersAction).For(t => t.Text!).To(vm => vm.FiltersActionText);
            _set.Bind(filtersAction).For(t => t.Visibility).To(vm => vm.IsRadarActive).WithConversion<BooleanToVisibiltyValueConverter>(true);
            
            TextView? reserveAutoDescription = view.FindViewById<TextView>(Resource.Id.reserve_auto_description);
            _set.Bind(reserveAutoDescription).For(t => t.Text!).To(vm => vm.AutoReserveDescription);
            
            _mainScrollView = view.FindViewById<NestedScrollView>(Resource.Id.main_scroll_view)!;
            
            // The handler is a local function so it can reach the local
            // reserveAutomaticallySwitch.
            ViewModel.PropertyChanged += OnPropertyChanged;

            return;

            void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == nameof(ViewModel.IsEnableButtonActive))
                {
                    // Instead of a binding, the switch takes its clickability and 0.7 alpha
                    // dimming from the same flag that enables the seek bar.
                    reserveAutomaticallySwitch!.Clickable = ViewModel.IsEnableButtonActive;
                    reserveAutomaticallySwitch.Alpha = ViewModel.IsEnableButtonActive ? 1 : 0.7f;
                }

                if (e.PropertyName == nameof(ViewModel.RadarSummaryText))
                {
                    // The measuring copy is updated first so the recomputed peek height includes
                    // the new summary's height.
                    _collapsedContentHeightView.Text = ViewModel.RadarSummaryText;
                    CalculateAndSetPeekHeight(_collapsedContentHeightView);
                }
            }
        }
        
        /// <summary>
        /// Binds the footer's buttons into the same set as the sheet. Both buttons change
        /// Visibility from IsRadarActive, but the start button passes true to the converter and the
        /// stop button does not.
        /// </summary>
        private void SetStickyBindings(View view)
        {
            MainButton? radarStart = view.FindViewById<MainButton>(Resource.Id.enable_radar_button);
            _set.Bind(radarStart).For(t => t.BindClick()).To(vm => vm.StartCommand);
            _set.Bind(radarStart).For(t => t.Visibility).To(vm => vm.IsRadarActive).WithConversion<BooleanToVisibiltyValueConverter>(true);
            _set.Bind(radarStart).For(t => t.IsRunning).To(vm => vm.StartCommand.IsCommandRunning);
            _set.Bind(radarStart).For(t => t.Text!).ToFlyLocalizationId("EnableRadar").OneWay();
            _set.Bind(radarStart).For(t => t.IsRunning).To(vm => vm.StartCommand.IsCommandRunning);
            _set.Bind(radarStart).For(t => t.Enabled).To(vm => vm.IsEnableButtonActive);

            MainButton? radarStop = view.FindViewById<MainButton>(Resource.Id.disable_radar_button);
            _set.Bind(radarStop).For(t => t.BindClick()).To(vm => vm.StopCommand);
            _set.Bind(radarStop).For(t => t.IsRunning).To(vm => vm.StartCommand.IsCommandRunning);
            _set.Bind(radarStop).For(t => t.Visibility).To(vm => vm.IsRadarActive).WithConversion(new BooleanToVisibiltyValueConverter());
            _set.Bind(radarStop).For(t => t.Text!).ToFlyLocalizationId("DisableRadar").OneWay();
            _set.Bind(radarStop).For(t => t.IsRunning).To(vm => vm.StopCommand.IsCommandRunning);
            _set.Bind(radarStop).For(t => t.Enabled).To(vm => vm.IsDisableButtonActive);
        }

        /// <summary>
        /// Only the collapsed and expanded states change the content; dragging, settling and hidden
        /// are ignored here.
        /// </summary>
        private void AdjustContent(int newState)
        {
            const int animationDuration = 150;
            if (newState == BottomSheetBehavior.StateCollapsed)
            {
                TransitionManager.BeginDelayedTransition(_wrapperLayout!, new AutoTransition().SetDuration(animationDuration));
                _collapsedContent!.Visibility = ViewStates.Visible;
                _settingsImage!.Rotation = 180;
                _settingsToggleText!.Text = "RadarDrawerViewModel.DrawerExpand".GetTranslated();
                // Reports the collapsed drawer's footprint to the map: the summary's bottom plus
                // the footer height.
                _mainMapController!.RadarDrawerHeight = _collapsedContent.Bottom + _radarStickyView!.Height;
                // Waiting for the transition duration means the peek is recomputed from the
                // offsets after the animation ends.
                _wrapperLayout.PostDelayed(() =>
                {
                    CalculateAndSetPeekHeight(_wrapperLayout);
                }, animationDuration);
                return;
            }
            
            if(newState == BottomSheetBehavior.StateExpanded)
            {
                TransitionManager.BeginDelayedTransition(_wrapperLayout!, new AutoTransition().SetDuration(animationDuration));
                _collapsedContent!.Visibility = ViewStates.Gone;
                _settingsImage!.Rotation = 0;
                _settingsToggleText!.Text = "RadarDrawerViewModel.DrawerCollapse".GetTranslated();
            }
        }

        /// <summary>
        /// Runs again when a view model is assigned, so the seek bar maximum follows the new model.
        /// It expects SetBindings to have set _seekBar.
        /// </summary>
        public override void OnViewModelSet()
        {
            _seekBar!.Max = ViewModel.AndroidMaximumZoom;
            base.OnViewModelSet();
        }
        
        /// <summary>
        /// Does nothing while editing is disabled. Java dates count months from 0, so 15 March
        /// opens with month 2. The picker range comes from MinDateTime and MaxDateTime.
        /// </summary>
        private void RadarDate_Click(object? sender, EventArgs e)
        {
            if (!ViewModel.IsEnableButtonActive)
            {
                return;
            }
            DateTime from = ViewModel.RadarStartDateTime!.Value;
            new DatePickerDialog(_view?.Context, OnDateSet, from.Year, from.Month - 1, from.Day)
            {
                DatePicker =
                {
                    MinDate = ConvertToCalendar(ViewModel.MinDateTime).TimeInMillis,
                    MaxDate = ConvertToCalendar(ViewModel.MaxDateTime).TimeInMillis,
                }
            }.Show();
        }

        /// <summary>
        /// The time picker uses the 24-hour clock and starts from the current start time's hour and
        /// minute.
        /// </summary>
        private void OnDateSet(object? sender, DatePickerDialog.DateSetEventArgs e)
        {
            _currentDateTime = e.Date;
            DateTime from = ViewModel.RadarStartDateTime!.Value;
            new TimePickerDialog(_view?.Context, OnTimeSet, from.Hour, from.Minute, true).Show();
        }

        /// <summary>
        /// The share of the peek height that is visible, clamped to 0..1, sets how far the footer
        /// rises. Example: parent 2000, sheet Y 1700 and peek 400 give 0.75; a 200 tall footer then
        /// sits at Y 1850. Above the peek it stays flush at the bottom.
        /// </summary>
        private void UpdateStickyPosition()
        {
            float radarDrawerOffset = Math.Max(
                Math.Min(
                    (_parentContainerView.Height - _radarBottomSheetView!.GetY()) / _bottomSheetBehavior.PeekHeight,
                    1), 0);

            _radarStickyView.SetY(_parentContainerView.Height - _radarStickyView.Height * radarDrawerOffset);
        }

        private void OnTimeSet(object? sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Seconds are always zero; the day comes from the date picker step.
            ViewModel.RadarStartDateTime = new DateTime(_currentDateTime.Year, _currentDateTime.Month, _currentDateTime.Day, e.HourOfDay, e.Minute, 0);
        }

        /// <summary>
        /// Calendar.Instance starts at the current moment in the default time zone, and Set leaves
        /// its milliseconds unchanged.
        /// </summary>
        private Calendar ConvertToCalendar(DateTime date)
        {
            Calendar calendar = Calendar.Instance;
            calendar.Set(date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second); // one minus month => counting from [0 - 11]
            return calendar;
        }

        /// <summary>
        /// Left empty because all binding happens in the private overloads that Initialize calls.
        /// </summary>
        protected override void SetBindings()
        {
            
        }

        /// <summary>
        /// Turns BottomSheetBehavior callbacks into .NET events and runs the close command when the
        /// sheet becomes hidden.
        /// </summary>
        private sealed class RadarDrawerCallback : BottomSheetBehavior.BottomSheetCallback
        {
            private readonly MvvmCross.Commands.IMvxCommand _closeCommand;

            public RadarDrawerCallback(MvvmCross.Commands.IMvxCommand closeCommand)
            {
                _closeCommand = closeCommand;
            }

            public event EventHandler<float> Slide;
            public event EventHandler<int> StateChanged;

            /// <summary>
            /// The value named newState here is the slide offset reported by the behavior.
            /// </summary>
            public override void OnSlide(View bottomSheet, float newState)
            {
                Slide?.Invoke(this, newState);
            }

            public override void OnStateChanged(View bottomSheet, int newState)
            {
                // StateChanged subscribers run before the close command executes.
                StateChanged?.Invoke(this, newState);

                if (newState == BottomSheetBehavior.StateHidden)
                {
                    _closeCommand?.Execute();
                }
            }
        }

        /// <summary>
        /// Returning true consumes the touch, so the seek bar ignores input while
        /// IsEnableButtonActive is false.
        /// </summary>
        private sealed class SeekBarTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly RadarDrawerViewModel _viewModel;
            
            public SeekBarTouchListener(RadarDrawerViewModel vm) 
            {
                _viewModel = vm;
            }

            public bool OnTouch(View? v, MotionEvent? e)
            {
                return !_viewModel.IsEnableButtonActive;
            }
        }

        /// <summary>
        /// Exists only to inflate the footer layout with MvvmCross binding support for Initialize.
        /// </summary>
        public class RadarDrawerStickyView : MvxFragment
        {
            public override View OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                return this.BindingInflate(Resource.Layout.composite_radar_drawer_sticky_view, null);
            } 
        }
    }
}
