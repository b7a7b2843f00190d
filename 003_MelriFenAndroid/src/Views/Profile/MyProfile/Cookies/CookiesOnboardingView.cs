/*
 * Shows the cookie consent onboarding screen: a localized header and description, plus three
 * buttons whose clicks run the view model's accept-all, accept-necessary and customise commands.
 * SetBindings finds every view through View, so it relies on the layout inflated in OnCreateView.
 * A separator shadow is first shown after layout if the scroll content is taller than its scroll
 * view. On every scroll event it is shown or hidden with a short animated transition, depending on
 * whether the description still ends below it.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Transitions;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.MyProfile.Cookies
{
    [MvxFragmentPresentation(
        AddToBackStack = true,
        FragmentContentId = global::Android.Resource.Id.Content,
        ExitAnimation = Resource.Animation.enter,
        EnterAnimation = Resource.Animation.exit,
        PopEnterAnimation = Resource.Animation.pop_enter,
        PopExitAnimation = Resource.Animation.pop_exit)]
    public class CookiesOnboardingView : BaseFragment<CookiesOnboardingViewModel>
    {
        /// <summary>
        /// Extra margin in dp that the description must pass below the separator before the shadow
        /// stays visible. It is converted to pixels with the separator's context on each scroll
        /// event.
        /// </summary>
        private const int ExtraLineSpacingDp = 5;
        /// <summary>
        /// Length in milliseconds of the AutoTransition that animates the separator appearing or
        /// disappearing.
        /// </summary>
        private const int AnimationDuration = 100;

        private NestedScrollView _mainScrollView;
        private FrameLayout _separator;
        private TextView _description;
        private ConstraintLayout _rootContainer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflating through MvvmCross lets bindings declared in the layout attach to this
            // fragment. A null parent returns the view unattached, leaving placement to the
            // fragment container.
            return this.BindingInflate(Resource.Layout.view_cookies_onboarding, null);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CookiesOnboardingView, CookiesOnboardingViewModel>();

            set.Bind(View.FindViewById<ImageButton>(Resource.Id.btnBack)).For(t => t.BindClick()).To(vm => vm.BackCommand);

            set.Bind(View.FindViewById<TextView>(Resource.Id.tvHeader)).For(t => t.Text).ToFlyLocalizationId("Title");
            // Kept in a field because the scroll handler measures the description's on-screen
            // position.
            _description = View.FindViewById<TextView>(Resource.Id.description);
            set.Bind(_description!).For(t => t.Text).ToFlyLocalizationId("Description");

            var acceptAll = View.FindViewById<MainButton>(Resource.Id.btnAcceptAll);
            set.Bind(acceptAll).For(t => t.BindClick()).To(vm => vm.AcceptAllCommand);
            set.Bind(acceptAll).For(t => t.Text).ToFlyLocalizationId("AcceptAll");

            var acceptNecessary = View.FindViewById<MainButton>(Resource.Id.btnAcceptNecessary);
            set.Bind(acceptNecessary).For(t => t.BindClick()).To(vm => vm.AcceptNecessaryCommand);
            set.Bind(acceptNecessary).For(t => t.Text).ToFlyLocalizationId("AcceptNecessary");

            var customise = View.FindViewById<MainButton>(Resource.Id.btnCustomise);
            set.Bind(customise).For(t => t.BindClick()).To(vm => vm.CustomiseCookiesCommand);
            set.Bind(customise).For(t => t.Text).ToFlyLocalizationId("Customise");

            _mainScrollView = View.FindViewById<NestedScrollView>(Resource.Id.scrollView);
            _mainScrollView.ScrollChange += MainScrollView_ScrollChange;

            _rootContainer = View.FindViewById<ConstraintLayout>(Resource.Id.rootContainer);
            _separator = View.FindViewById<FrameLayout>(Resource.Id.separator);

            // Show top shadow only if scrollview allows to scroll
            _mainScrollView.Post(() =>
            {
                // Post defers this check until after layout, when the heights are measured. For
                // example, content 1200px tall in an 800px scroll view shows the separator.
                // Content that fits leaves the separator's visibility unchanged.
                if (_mainScrollView.GetChildAt(0).Height > _mainScrollView.Height)
                {
                    _separator.Visibility = ViewStates.Visible;
                }
            });

            // None of the bindings registered above take effect until Apply is called.
            set.Apply();
        }

        private void MainScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            // Shadow stays visible while the description still reaches below the separator
            var separatorLocation = new int[2];
            // GetLocationOnScreen fills [x, y], so index 1 is the top edge in screen pixels, and
            // adding the height gives the bottom edge.
            _separator.GetLocationOnScreen(separatorLocation);
            var separatorBottom = separatorLocation[1] + _separator.Height;

            var descriptionLocation = new int[2];
            _description.GetLocationOnScreen(descriptionLocation);
            var descriptionBottom = descriptionLocation[1] + _description.Height;

            // Starting the delayed transition before the visibility change is what animates it.
            // Without it, the separator would pop in and out.
            TransitionManager.BeginDelayedTransition(_rootContainer, new AutoTransition().SetDuration(AnimationDuration));
            // Example at a density of 2: separator bottom 210px, 5dp = 10px. A description bottom
            // of 230 > 220 shows the separator, while 215 hides it with Gone.
            _separator.Visibility = descriptionBottom > separatorBottom + DensityHelper.DpToPx(ExtraLineSpacingDp, _separator.Context) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
