/*
 * Shows the user's active subscription: a collapsing title bar, fixed translated captions, price
 * and balance values from the view model, three controls that run view-model commands, and an
 * animated balance graph. OnCreateView inflates the layout through the binding inflater and sets
 * up the navigation bar, and SetBindings then fills in that root view. Two extra-price labels stay
 * bound to the view model, while the trips, included-trip and expiry labels are copied from it
 * once. Scrolling the content adds a small shadow under the app bar, and the graph animation
 * starts shortly after the view is posted.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc;
using Com.Airbnb.Lottie;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Threading.Tasks;

namespace MelriFen.Android.Views.Misc.Pricing
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = 2130772039,
        ExitAnimation = 2130772042, PopEnterAnimation = 2130772040,
        PopExitAnimation = 2130772041)]
    public class ActiveSubscriptionView : BaseFragment<ActiveSubscriptionViewModel>
    {
        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class runs its own creation work first, but its return value is discarded
            // and this override returns the view it inflates itself.
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = this.BindingInflate(2131558432, null);

            SetupNavigationBar(
                view,
                toolbarResource: 2131361827,
                collapsingToolbarLayoutResource: 2131361826,
                title: "ActiveSubscriptionViewModel.Title".GetTranslated(),
                appBarLayoutResource: 2131361825,
                navigationBarTitleAppearance: NavigationBarTitleAppearance.LargeBold);

            return view;
        }
        protected override void SetBindings()
        {
            // Every lookup below goes through the fragment's root View, so without one the method
            // stops before touching any control.
            if (View == null) return;

            var set = this.CreateBindingSet<ActiveSubscriptionView, ActiveSubscriptionViewModel>();
            set.Bind(View.FindViewById<TextView>(2131362228)).For(t => t.Text).To(vm => vm.FormattedExtraMinutePrice);
            set.Bind(View.FindViewById<TextView>(2131362225)).For(t => t.Text).To(vm => vm.FormattedExtraKmPrice);
            // Apply activates only the two bindings above; the assignments below are plain one-off
            // writes.
            set.Apply();

            View.FindViewById<TextView>(Resource.Id.TripBalanceTitleLabel).Text = "ActiveSubscriptionViewModel.TripsLeft".GetTranslated();
            View.FindViewById<TextView>(2131363031).Text = "ActiveSubscriptionViewModel.TripIncludeTitle".GetTranslated();
            View.FindViewById<TextView>(2131362217).Text = "ActiveSubscriptionViewModel.ActiveUntil".GetTranslated();
            View.FindViewById<TextView>(Resource.Id.ExtraDurationLabel).Text = "ActiveSubscriptionViewModel.ExtraDuration".GetTranslated();
            View.FindViewById<TextView>(Resource.Id.ExtraDistanceLabel).Text = "ActiveSubscriptionViewModel.ExtraDistance".GetTranslated();
            View.FindViewById<TextView>(Resource.Id.ExtraPricingInfoLabel).Text = "ActiveSubscriptionViewModel.ExtraPricingInfo".GetTranslated();
            View.FindViewById<TextView>(Resource.Id.FineAndDamagesInfoLabel).Text = "ActiveSubscriptionViewModel.FinesAndDamagesInfo".GetTranslated();
            View.FindViewById<TextView>(Resource.Id.FineAndDamagesLabel).Text = "ActiveSubscriptionViewModel.FinesAndDamages".GetTranslated();

            // These values are read from the view model once, at this point, so later changes in
            // the view model do not reach these three labels.
            View.FindViewById<TextView>(Resource.Id.TripBalanceRemainingNumberLabel).Text = ViewModel.FormattedTripsBalanceLabel;
            View.FindViewById<TextView>(2131363030).Text = ViewModel.FormattedTripIncludeLabel;
            View.FindViewById<TextView>(2131362215).Text = ViewModel.FormattedExpirationDateLabel;
            // Each click runs its view-model command asynchronously and awaits it inside the
            // handler.
            View.FindViewById<ImageButton>(Resource.Id.ExtraDurationPopoverButton).Click += async (_, __) => await ViewModel.OpenExtraDurationPopoverCommand.ExecuteAsync();
            View.FindViewById<ImageButton>(Resource.Id.ExtraDistancePopoverButton).Click += async (_, __) => await ViewModel.OpenExtraDistancePopoverCommand.ExecuteAsync();
            View.FindViewById<TextView>(Resource.Id.FineAndDamagesLabel).Click += async (_, __) => await ViewModel.OpenFinesAndDamagesCommand.ExecuteAsync();

            var appBarContainer = View.FindViewById<AppBarLayout>(2131361825);
            var scrollView = View.FindViewById<NestedScrollView>(2131362078);
            scrollView.ScrollChange += (_, e) =>
            {
                // Any scroll away from the top, for example ScrollY 1, gives the app bar 3 dp of
                // elevation converted to pixels; returning to ScrollY 0 sets it back to 0.
                appBarContainer.Elevation = e.ScrollY > 0 ? DensityHelper.DpToPx(3, Context) : 0;
            };

            var lottieAnimationView = View.FindViewById<LottieAnimationView>(2131361911);
            lottieAnimationView!.SetAnimation(Resource.Raw.balance_graph);
            // Playback is capped at the frame given by BalanceGraphFillPercentage, so a value of
            // 40 stops the graph at frame 40 instead of running the animation to its end.
            lottieAnimationView.SetMaxFrame(ViewModel.BalanceGraphFillPercentage);
            // Posting queues the start on the view's message loop, and the extra 300 ms delay
            // holds playback a little longer before it begins.
            View.Post(async () =>
            {
                await Task.Delay(300);
                lottieAnimationView?.PlayAnimation();
            });
        }
    }
}
