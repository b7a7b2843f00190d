/*
 * Android screen for work profile onboarding. It binds localized texts and three commands (close,
 * main, secondary) to the view model, and the main button shows a running state while its command
 * executes. It also watches the scroll view to show or hide a header separator and a bottom
 * separator, with a short animation.
 */
using Android.OS;
using AndroidX.Core.Widget;
using Android.App;
using Android.Content.PM;
using Android.Text.Method;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Profile.WorkProfile;
using FFImageLoading.Cross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Droid.Views.WorkProfile
{
    /// <summary>
    /// With these config changes declared, Android does not recreate the activity on rotation or
    /// screen-size changes, and the screen stays locked to portrait.
    /// </summary>
    [Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [MvxActivityPresentation]
    public class WorkProfileOnboardingView : BaseActivity<WorkProfileOnboardingViewModel>
    {
        /// <summary>
        /// Transition length in milliseconds. The two dp values are converted to pixels by
        /// DensityHelper before they are compared with scroll and screen positions.
        /// </summary>
        private const int AnimationDuration = 100;
        private const int HeaderOffsetDp = 32;
        private const int ExtraLineSpacingDp = 5;
        private FrameLayout _separator;
        private FrameLayout _headerSeparator;
        private ConstraintLayout _rootContainer;
        private NestedScrollView _mainScrollView;
        private TextView _description;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is inflated first so that the FindViewById calls in SetBindings find
            // these views rather than returning null.
            SetContentView(Resource.Layout.activity_workprofile_onboarding);
            base.OnCreate(savedInstanceState);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<WorkProfileOnboardingView, WorkProfileOnboardingViewModel>();
            set.Bind(FindViewById<TextView>(Resource.Id.title)).For(t => t.Text).ToFlyLocalizationId("Title");
            _description = FindViewById<TextView>(Resource.Id.description);
            set.Bind(_description).For(t => t.Text).ToFlyLocalizationId("Description");
            set.Bind(FindViewById<ImageButton>(Resource.Id.closeButton)).For("Click").To(vm => vm.BackCommand);
            set.Bind(FindViewById<MainButton>(Resource.Id.mainButton)).For("Click").To(vm => vm.MainButtonCommand);
            set.Bind(FindViewById<MainButton>(Resource.Id.mainButton)).For(t => t.Text).ToFlyLocalizationId("MainButton");
            set.Bind(FindViewById<MainButton>(Resource.Id.mainButton)).For(t => t.IsRunning).To(vm => vm.MainButtonCommand.IsCommandRunning);
            set.Bind(FindViewById<TextView>(Resource.Id.secondaryHeader)).For(t => t.Text).ToFlyLocalizationId("AdditionalHeader");
            set.Bind(FindViewById<TextView>(Resource.Id.secondaryButton)).For(t => t.Text).ToFlyLocalizationId("AdditionalButton").OneWay();
            set.Bind(FindViewById<TextView>(Resource.Id.secondaryButton)).For("Click").To(vm => vm.SecondaryButtonCommand);

            _mainScrollView = FindViewById<NestedScrollView>(Resource.Id.mainScrollView);
            _mainScrollView.ScrollChange += MainScrollView_ScrollChange;
            _separator = FindViewById<FrameLayout>(Resource.Id.separator);
            _headerSeparator = FindViewById<FrameLayout>(Resource.Id.headerSeparator);
            _rootContainer = FindViewById<ConstraintLayout>(Resource.Id.rootContainer);
            // Post defers the check until after layout, so the heights are measured. For example,
            // content 1200 px tall in a 900 px viewport shows the bottom separator from the start.
            _mainScrollView.Post(() =>
            {
                if (_mainScrollView.GetChildAt(0).Height > _mainScrollView.Height)
                {
                    _separator.Visibility = global::Android.Views.ViewStates.Visible;
                }
            });
            
            // Apply goes last, so every binding declared above becomes active together.
            set.Apply();
        }

        /// <summary>
        /// Runs on each scroll change and compares on-screen bottom edges, which are the top Y
        /// coordinate plus the height.
        /// </summary>
        private void MainScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            var separatorLocation = new int[2];
            _separator.GetLocationOnScreen(separatorLocation);
            var separatorBottom = separatorLocation[1] + _separator.Height;
            var descriptionLocation = new int[2];
            _description.GetLocationOnScreen(descriptionLocation);
            var descriptionBottom = descriptionLocation[1] + _description.Height;

            // The visibility changes that follow are animated over AnimationDuration instead of
            // switching instantly.
            global::Android.Transitions.TransitionManager.BeginDelayedTransition(_rootContainer, new global::Android.Transitions.AutoTransition().SetDuration(AnimationDuration));
            // The header separator appears only once the content has scrolled past the header
            // offset.
            _headerSeparator.Visibility = e.ScrollY > DensityHelper.DpToPx(HeaderOffsetDp, this) ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;

            // For example, a separator bottom of 1002 px plus a 10 px spacing gives 1012. A
            // description bottom of 1050 shows the separator, while 1005 hides it.
            var needShowSeparator = descriptionBottom > separatorBottom + DensityHelper.DpToPx(ExtraLineSpacingDp, this);
            _separator.Visibility = needShowSeparator ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
        }
    }
}
