/*
 * A fragment that is pushed onto the back stack over the activity's content area. It shows
 * localized title, description and button texts, and routes the back, main and secondary buttons
 * to view-model commands. SetBindings looks up the views and keeps the scroll view, both
 * separators, the root container and the description in fields for the scroll handler. After the
 * first layout, a posted check shows the bottom separator if the content is taller than the scroll
 * view. Each scroll event then animates both separators in or out through a short AutoTransition
 * on the root container.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Profile.WorkProfile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using static Android.Transitions.TransitionManager;

namespace MelriFen.Android.Views.Profile.WorkProfile
{
    [MvxFragmentPresentation(
        AddToBackStack = true,
        FragmentContentId = global::Android.Resource.Id.Content,
        EnterAnimation = 2130772039,
        ExitAnimation = 2130772042,
        PopEnterAnimation = 2130772040,
        PopExitAnimation = 2130772041
    )]
    public class WorkProfileOnboardingView : BaseFragment<WorkProfileOnboardingViewModel>
    {
        /// <summary>
        /// Transition length in milliseconds, scroll distance in dp before the header separator
        /// appears, and the dp margin used when comparing the description with the bottom
        /// separator.
        /// </summary>
        private const int AnimationDuration = 100;
        private const int HeaderOffsetDp = 32;
        private const int ExtraLineSpacingDp = 5;

        private FrameLayout _separator;
        private FrameLayout _headerSeparator;
        private ConstraintLayout _rootContainer;
        private AndroidX.Core.Widget.NestedScrollView _mainScrollView;
        private TextView _description;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated with a null parent, and the view returned by the base call is
            // discarded.
            return this.BindingInflate(Resource.Layout.fragment_work_profile_onboarding, null);
        }

        protected override void SetBindings()
        {
            // Without a view, nothing is bound, the cached fields stay null and no scroll handler
            // is attached.
            if (View == null)
            {
                return;
            }

            var set = this.CreateBindingSet<WorkProfileOnboardingView, WorkProfileOnboardingViewModel>();

            var headerLabel = View.FindViewById<TextView>(Resource.Id.headerLabel);
            set.Bind(headerLabel).For(t => t.Text).ToFlyLocalizationId("Title");

            _description = View.FindViewById<TextView>(Resource.Id.description);
            set.Bind(_description).For(t => t.Text).ToFlyLocalizationId("Description");

            var backButton = View.FindViewById<ImageButton>(Resource.Id.backButton);
            set.Bind(backButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

            var mainButton = View.FindViewById<Controls.MainButton>(Resource.Id.mainButton);
            set.Bind(mainButton).For(t => t.BindClick()).To(vm => vm.MainButtonCommand);
            set.Bind(mainButton).For(t => t.Text).ToFlyLocalizationId("MainButton");
            // The main button shows its running state for as long as MainButtonCommand is
            // executing.
            set.Bind(mainButton).For(t => t.IsRunning).To(vm => vm.MainButtonCommand.IsCommandRunning);

            var additionalLabel = View.FindViewById<TextView>(Resource.Id.additionalMessage);
            set.Bind(additionalLabel).For(t => t.Text).ToFlyLocalizationId("AdditionalHeader");

            var secondaryButton = View.FindViewById<TextView>(Resource.Id.additionalActionButton);
            set.Bind(secondaryButton).For(t => t.Text).ToFlyLocalizationId("AdditionalButton").OneWay();
            set.Bind(secondaryButton).For(t => t.BindClick()).To(vm => vm.SecondaryButtonCommand);

            _mainScrollView = View.FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.mainScrollView);
            // The handler reads fields assigned below; they are all set within this method, before
            // any scroll event can arrive.
            _mainScrollView.ScrollChange += MainScrollView_ScrollChange;

            _separator = View.FindViewById<FrameLayout>(Resource.Id.separator);
            _headerSeparator = View.FindViewById<FrameLayout>(Resource.Id.headerSeparator);
            _rootContainer = View.FindViewById<ConstraintLayout>(Resource.Id.rootContainer);

            // Posting defers the check until after layout, when heights are measured. If the
            // scroll view has no child, the null-conditional comparison is false and the separator
            // keeps its layout visibility.
            _mainScrollView.Post(() =>
            {
                var lastItemView = _mainScrollView.GetChildAt(0);

                if (lastItemView?.Height > _mainScrollView.Height)
                {
                    _separator.Visibility = ViewStates.Visible;
                }
            });

            set.Apply();
        }

        private void MainScrollView_ScrollChange(object sender, AndroidX.Core.Widget.NestedScrollView.ScrollChangeEventArgs e)
        {
            // GetLocationOnScreen fills x at index 0 and y at index 1; adding Height turns the top
            // y into the bottom edge.
            var separatorLocation = new int[2];
            _separator.GetLocationOnScreen(separatorLocation);
            var separatorLocationY = separatorLocation[1] + _separator.Height;

            var descriptionLocation = new int[2];
            _description.GetLocationOnScreen(descriptionLocation);
            var descriptionLocationY = descriptionLocation[1] + _description.Height;

            // The transition must begin before the visibility changes below, so that those changes
            // are animated.
            BeginDelayedTransition(_rootContainer, new global::Android.Transitions.AutoTransition().SetDuration(AnimationDuration));

            // The header separator appears once the scroll offset passes 32 dp; if DpToPx gives 64
            // px, ScrollY 70 shows it and ScrollY 64 hides it.
            _headerSeparator.Visibility = e.ScrollY > DensityHelper.DpToPx(HeaderOffsetDp, Context) ? ViewStates.Visible : ViewStates.Gone;
            // The bottom separator shows while the description's bottom edge lies more than 5 dp
            // below the separator's bottom edge. For example, with a description bottom at 1200, a
            // separator bottom at 1100 and 10 px for 5 dp, 1200 > 1110 shows it; once scrolling
            // brings the description bottom to 1110 or above, it is hidden.
            _separator.Visibility = descriptionLocationY > separatorLocationY + DensityHelper.DpToPx(ExtraLineSpacingDp, Context) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
