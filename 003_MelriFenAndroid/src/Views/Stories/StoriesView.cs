/*
 * A full-screen story player fragment. Each StoryPageViewModel becomes a StoryPageView paired with
 * a StoryProgressBar, and only one page at a time is placed in _storyViewContainer. SetBindings
 * builds all pages and bars, pins the bars in a row along the top, and posts the first page; each
 * bar's Completed swaps in the next page, and the last bar's Completed runs BackCommand. A page's
 * bar starts only once its image is loaded, otherwise it waits on that page model's IsImageLoaded
 * change. Taps on the left third go back, other taps end the current bar, a long press pauses it
 * until release, a downward fling closes, and app background and foreground events pause and
 * resume the active bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bumptech.Glide;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Android.Controls;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using GestureDetector = Android.Views.GestureDetector;
using AndroidX.ConstraintLayout.Widget;
using Microsoft.Maui.ApplicationModel;
using Glide = Bumptech.Glide.Glide;
using MvvmCross.Binding.Bindings;
using Bumptech.Glide.Load.Model;
using Bumptech.Glide.Request;
using Bumptech.Glide.Load.Engine;
using Android.Text.Style;

namespace MelriFen.Android.Views.Stories
{
    /// <summary>
    /// Added to the back stack, so popping the fragment plays the PopEnter and PopExit slides.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_from_right,
        ExitAnimation = Resource.Animation.slide_to_left,
        PopEnterAnimation = Resource.Animation.slide_from_left,
        PopExitAnimation = Resource.Animation.slide_to_right)]
    public class StoriesView : BaseFragment<StoriesViewModel>, View.IOnTouchListener
    {
        /// <summary>
        /// Top offset in dp for the story container; the status bar height is subtracted from it in
        /// SetBindings.
        /// </summary>
        private const int StoryViewBackgroundTopHeight = 44;

        /// <summary>
        /// Index into _stories of the page whose bar is running; set when a bar actually starts and
        /// when a back tap moves to an earlier page.
        /// </summary>
        private int _activeStoryIndex;
        /// <summary>
        /// Page index waiting for its image. The property-changed handler reads it, so a later call
        /// to StartProgressOnImageLoaded overwrites which page is watched.
        /// </summary>
        private int _tempIndexForDelayedProgressStart;
        /// <summary>
        /// Set by a long press so that the next Up touch resumes the paused bar.
        /// </summary>
        private bool _isLongClick;
        /// <summary>
        /// X of the latest Down touch, read by the click handler to choose between going back and
        /// going forward.
        /// </summary>
        private float _storyClickX;
        private FrameLayout _storyViewContainer;
        private ConstraintLayout _storiesRootView;
        private GestureDetector _gestureDetector;
        /// <summary>
        /// Item1 is the page view and Item2 its progress bar; positions match
        /// ViewModel.StoryViewModels.
        /// </summary>
        private List<(MvxConstraintLayout, StoryProgressBar)> _stories;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.story_view, null);
            // Glide requests are started as soon as the view is inflated.
            PreloadStoryImages();
            return view;
        }

        public override void OnDestroyView()
        {
            // Removes the handlers added at the end of SetBindings, so the view model no longer
            // reaches into bars after ClearStories empties the list.
            ViewModel.OnBackgroundEntered -= ViewModelOnBackgroundEntered;
            ViewModel.OnForegroundEntered -= ViewModelOnForegroundEntered;
            ClearStories();
            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            MvxFluentBindingDescriptionSet<StoriesView, StoriesViewModel> set = this.CreateBindingSet<StoriesView, StoriesViewModel>();

            var titleTextView = View.FindViewById<TextView>(Resource.Id.storyTitleTextView);
            set.Bind(titleTextView).For(t => t.Text).To(vm => vm.Title);

            _storiesRootView = View.FindViewById<ConstraintLayout>(Resource.Id.storyContentConstraintLayout);
            _storyViewContainer = View.FindViewById<FrameLayout>(Resource.Id.storyViewContainer);
            _storyViewContainer.ClipToOutline = true;

            ConstraintLayout.LayoutParams lp = (ConstraintLayout.LayoutParams)_storyViewContainer.LayoutParameters;
            // The top margin mixes the dp constant converted to px with the status bar height in
            // px, so both sides are in px units.
            lp.TopMargin = DensityHelper.DpToPx(StoryViewBackgroundTopHeight, Context) - GetStatusBarHeight();
            _storyViewContainer.LayoutParameters = lp;

            var closeButton = View.FindViewById<ImageButton>(MelriFen.Android.Resource.Id.closeButton);
            closeButton.Click += (_, __) => ViewModel.BackCommand?.Execute();

            set.Apply();

            ConfigureAndAddStoryViews();
            SetStoryProgressBarsConstraints();

            // Posted to run after the current layout pass. Only the first page is added here;
            // later pages are added by the previous bar's Completed handler.
            View.Post(() =>
            {
                _storyViewContainer.AddView(_stories[0].Item1);
                StartProgressOnImageLoaded(0);
            });

            /* SWIPING  */
            var gestureListener = new GestureListener();
            gestureListener.SwipeDown += (_, __) =>
            {
                ViewModel.BackCommand?.Execute();
            };
            _gestureDetector = new GestureDetector(Context, gestureListener);
            _storyViewContainer.SetOnTouchListener(this);
            _storyViewContainer.Click += StoryViewContainerOnClick;
            // A long press pauses the active bar, and OnTouch resumes it on the following Up.
            _storyViewContainer.LongClick += (s, e) =>
            {
                _isLongClick = true;
                _stories[_activeStoryIndex].Item2.PauseProgress();
            };
            ViewModel.OnBackgroundEntered += ViewModelOnBackgroundEntered;
            ViewModel.OnForegroundEntered += ViewModelOnForegroundEntered;
        }

        private void ViewModelOnBackgroundEntered(object sender, EventArgs e)
        {
            // Dispatched through MainThread so the bar, which is a view, is touched on the UI
            // thread whatever thread raised the event.
            MainThread.BeginInvokeOnMainThread(() => _stories[_activeStoryIndex].Item2.PauseProgress());
        }

        private void ViewModelOnForegroundEntered(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() => _stories[_activeStoryIndex].Item2.ResumeProgress());
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // The Up that ends a long press resumes the bar, and the event still goes on to the
            // gesture detector.
            if (e.Action == MotionEventActions.Up && _isLongClick)
            {
                _isLongClick = false;
                _stories[_activeStoryIndex].Item2.ResumeProgress();
            }
            else if (e.Action == MotionEventActions.Down)
            {
                _storyClickX = e.GetX();
            }

            // The detector returns true only for gestures it handles, such as a recognised
            // downward fling. Otherwise false lets the container's own click and long-click
            // handling see the event.
            return _gestureDetector.OnTouchEvent(e);
        }

        /// <summary>
        /// Preload images using Glide.
        /// </summary>
        private void PreloadStoryImages()
        {
            try
            {
                if (ViewModel == null)
                {
                    return;
                }

                // DiskCacheStrategy.All keeps both the source and the transformed images on disk.
                var cache = RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All);
                LazyHeaders.Builder builder = new LazyHeaders.Builder();
                // The appContract header is added only when a value is configured; the same
                // headers object serves every URL.
                if (!String.IsNullOrEmpty(AppSettingsViewModel.Instance.AppContractHeaderValue))
                {
                    builder.AddHeader("appContract", AppSettingsViewModel.Instance.AppContractHeaderValue);
                }
                LazyHeaders headers = builder.Build();

                foreach (var ss in ViewModel.StoryViewModels)
                {
                    if (String.IsNullOrEmpty(ss.ImageName))
                    {
                        continue;
                    }

                    // Submit starts each download without a display target, so the image only
                    // lands in Glide's cache for later use.
                    GlideUrl url = new GlideUrl(ss.ImageName, headers);
                    Glide.With(this)
                        .Load(url)
                        .Apply(cache)
                        .Submit();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void ConfigureAndAddStoryViews()
        {
            if (ViewModel.StoryViewModels == null)
            {
                return;
            }

            // Every page view is created up front, one per view model.
            _stories = new List<(MvxConstraintLayout, StoryProgressBar)>();

            for (int i = 0; i < ViewModel.StoryViewModels.Count; i++)
            {
                // Copy of i captured by the Completed lambda so each handler refers to its own
                // page.
                int index = i;
                var storyView = new StoryPageView(Context, ViewModel.StoryViewModels[i]);
                // The two flags tell the bar whether it is the first or the last in the row.
                var storyProgressView = new StoryProgressBar(Context, index == 0, index == ViewModel.StoryViewModels.Count - 1);

                if (i > 0)
                {
                    // Links each page to the previous bar: when that bar completes, this page
                    // replaces the container content and its progress starts or waits for its
                    // image. With 3 stories, bar 0 shows page 1, bar 1 shows page 2, and bar 2
                    // runs BackCommand.
                    _stories[index - 1].Item2.Completed += (_, __) =>
                    {
                        _storyViewContainer.RemoveAllViews();
                        _storyViewContainer.AddView(storyView);
                        StartProgressOnImageLoaded(index);
                    };
                }

                if (i == ViewModel.StoryViewModels.Count - 1)
                {
                    storyProgressView.Completed += (_, __) => ViewModel.BackCommand?.Execute();
                }

                _stories.Add((storyView, storyProgressView));
                // Bars go into the root layout and are positioned later by
                // SetStoryProgressBarsConstraints.
                _storiesRootView.AddView(storyProgressView);
            }
        }

        private void StoryViewContainerOnClick(object sender, EventArgs e)
        {
            // Integer division sets the left zone. With a width of 900 px, a tap below x 300 goes
            // back; any other tap calls EndProgress on the current bar.
            if (_storyClickX < _storyViewContainer.Width / 3)
            {
                _stories[_activeStoryIndex].Item2.ResetProgress();

                // On the first story, a back tap only restarts it.
                if (_activeStoryIndex == 0)
                {
                    _stories[_activeStoryIndex].Item2.StartProgress();
                    return;
                }
                else
                {
                    // Moves back one page and resets that page's bar too, so it restarts from
                    // zero. This path starts the bar without waiting for the image.
                    _activeStoryIndex--;
                    _stories[_activeStoryIndex].Item2.ResetProgress();
                    _storyViewContainer.RemoveAllViews();
                    _storyViewContainer.AddView(_stories[_activeStoryIndex].Item1);
                    _stories[_activeStoryIndex].Item2.StartProgress();
                }
            }
            else
            {
                _stories[_activeStoryIndex].Item2.EndProgress();
            }
        }

        private int GetStatusBarHeight()
        {
            int output = 0;
            // Reads the platform's status_bar_height dimension; the result stays 0 when the
            // identifier is not found.
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                output = Resources.GetDimensionPixelSize(resourceId);
            }
            return output;
        }

        private void SetStoryProgressBarsConstraints()
        {
            if (ViewModel?.StoryViewModels == null || ViewModel?.StoryViewModels?.Count == 0)
            {
                return;
            }

            ConstraintSet set = new ConstraintSet();
            // Clone copies the current constraints of the root's children, including the bars just
            // added, so the connections below add to them.
            set.Clone(_storiesRootView);

            foreach (var story in _stories)
            {
                // Every bar is pinned 9 dp below the container's top edge.
                set.Connect(story.Item2.Id, ConstraintSet.Top, _storyViewContainer.Id, ConstraintSet.Top, DensityHelper.DpToPx(9, Context));
            }

            // With several bars, a spread chain across the parent width shares the space between
            // them. A single bar is stretched between the container's left and right edges
            // instead.
            if (ViewModel.StoryViewModels.Count > 1)
            {
                set.CreateHorizontalChain(ConstraintSet.ParentId, ConstraintSet.Left, ConstraintSet.ParentId, ConstraintSet.Right, _stories.Select(x => x.Item2.Id).ToArray(), null, ConstraintSet.ChainSpread);
            }
            else
            {
                set.Connect(_stories[0].Item2.Id, ConstraintSet.Left, _storyViewContainer.Id, ConstraintSet.Left);
                set.Connect(_stories[0].Item2.Id, ConstraintSet.Right, _storyViewContainer.Id, ConstraintSet.Right);
            }

            set.ApplyTo(_storiesRootView);
        }

        private void StartProgressOnImageLoaded(int index)
        {
            // An index past the end of the list does nothing.
            if (ViewModel.StoryViewModels.Count <= index)
            {
                return;
            }

            // Entering the last page logs it as seen, whether or not its image has loaded yet.
            if (ViewModel.StoryViewModels.Count - 1 == index)
            {
                ViewModel.LogLastStoryPageSeen.Execute();
            }

            if (ViewModel.StoryViewModels[index].IsImageLoaded)
            {
                _activeStoryIndex = index;
                _stories[_activeStoryIndex].Item2.StartProgress();
            }
            else
            {
                _tempIndexForDelayedProgressStart = index;
                // The index is stored so the handler knows which page to watch. _activeStoryIndex
                // stays on the previous page until the image arrives.
                ViewModel.StoryViewModels[_tempIndexForDelayedProgressStart].PropertyChanged += OnCurrenntStoryPageViewModelsPropertyChanged;
            }
        }

        private void OnCurrenntStoryPageViewModelsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var storyPageViewModel = ViewModel.StoryViewModels[_tempIndexForDelayedProgressStart];
            // Other property changes are ignored. Once the image loads, the handler starts the bar
            // and unsubscribes, so each wait starts progress only once.
            if (e.PropertyName == nameof(StoryPageViewModel.IsImageLoaded) && storyPageViewModel.IsImageLoaded)
            {
                _activeStoryIndex = _tempIndexForDelayedProgressStart;
                _stories[_activeStoryIndex].Item2.StartProgress();
                ViewModel.StoryViewModels[_tempIndexForDelayedProgressStart].PropertyChanged -= OnCurrenntStoryPageViewModelsPropertyChanged;
            }
        }

        private void ClearStories()
        {
            foreach (var s in _stories)
            {
                // Each bar is cancelled before the list is emptied so none keeps progressing after
                // the view is destroyed.
                s.Item2.CancelProgress();
            }

            _stories.Clear();
        }

        private sealed class GestureListener : GestureDetector.SimpleOnGestureListener
        {
            /// <summary>
            /// Both thresholds are compared with raw values, distance in px and fling velocity in
            /// px per second.
            /// </summary>
            private const int SwipeThreshold = 100;
            private const int SwipeVelocityThreshold = 100;

            public event EventHandler SwipeDown;

            public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                float distanceX = e2.GetX() - e1.GetX();
                float distanceY = e2.GetY() - e1.GetY();

                // A swipe down needs vertical movement larger than horizontal, over 100 px, faster
                // than 100, and downward (positive Y). For example, dx 30, dy 250 and vy 800 fires
                // SwipeDown.
                if (Math.Abs(distanceX) < Math.Abs(distanceY) && Math.Abs(distanceY) > SwipeThreshold && Math.Abs(velocityY) > SwipeVelocityThreshold && distanceY > 0)
                {
                    SwipeDown?.Invoke(this, EventArgs.Empty);
                    return true;
                }

                return false;
            }
        }
    }

    /* PAGE VIEW */
    public class StoryPageView : MvxConstraintLayout
    {
        private readonly StoryPageViewModel _pageViewModel;

        public StoryPageView(Context context, StoryPageViewModel pageViewModel) : base(context, null)
        {
            // The binding context is set before Initialize so the bindings created there resolve
            // against this page model.
            DataContext = _pageViewModel = pageViewModel;
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.story_view_page, this);
            MvxFluentBindingDescriptionSet<StoryPageView, StoryPageViewModel> set = this.CreateBindingSet<StoryPageView, StoryPageViewModel>();

            var titleTextView = view.FindViewById<TextView>(Resource.Id.storyTitleTextView);
            set.Bind(titleTextView).For(t => t.Text).To(vm => vm.Title);

            var subtitleTextView = view.FindViewById<TextView>(Resource.Id.storySubtitleTextView);
            set.Bind(subtitleTextView).For(t => t.Text).To(vm => vm.Subtitle);

            var lottieAnimation = view.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.storyLottieImage);
            // The Lottie view's visibility follows IsImageLoaded through the converter, with true
            // passed as the converter parameter.
            set.Bind(lottieAnimation)
            .For(t => t.Visibility)
            .To(vm => vm.IsImageLoaded)
            .WithConversion<BooleanToVisibiltyValueConverter>(true);

            // A page without an image counts as loaded at once, so StartProgressOnImageLoaded
            // starts its bar immediately.
            if (String.IsNullOrEmpty(_pageViewModel.ImageName))
            {
                _pageViewModel.IsImageLoaded = true;
            }
            else
            {
                var image = view.FindViewById<CachedImage>(Resource.Id.storyBackgroundImage);
                set.Bind(image).For(t => t.ImagePath).To(vm => vm.ImageName);
                if (image != null)
                {
                    // OnFinish marks the page as loaded, which is the flag StoriesView checks and
                    // waits on before starting this page's bar.
                    image.OnFinish += (_, __) => _pageViewModel.IsImageLoaded = true;
                }
            }

            set.Apply();
        }
    }
}
