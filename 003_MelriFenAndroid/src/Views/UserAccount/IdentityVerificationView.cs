/*
 * Shows identity-verification status: a title, image and description from the view model, a
 * progress animation while loading, and one of two buttons chosen by the IsAdd flags. SetBindings
 * looks up the views, keeps four of them in fields, and hooks the scroll view's ScrollChange
 * event. On each scroll, MainScrollView_ScrollChange sets the toolbar's elevation from the scroll
 * offset and shows the bottom container only when the description's bottom edge lies below it. An
 * animated transition runs on both changes.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.UserAccount;
using Com.Airbnb.Lottie;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MelriFen.Android.Views.UserAccount
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.fragment_enter,
        ExitAnimation = Resource.Animation.fragment_exit,
        PopEnterAnimation = Resource.Animation.fragment_pop_enter,
        PopExitAnimation = Resource.Animation.fragment_pop_exit)]
    public class IdentityVerificationView : BaseFragment<IdentityVerificationViewModel>
    {
        /// <summary>
        /// Toolbar elevation in dp once the content has moved away from the top; it is converted to
        /// pixels where it is used.
        /// </summary>
        private const float ToolbarElevationScrolled = 3f;
        /// <summary>
        /// Length in milliseconds of the transition that animates the toolbar and separator
        /// changes.
        /// </summary>
        private const int AnimationDuration = 150;

        /// <summary>
        /// These fields are looked up once in SetBindings and read on every scroll event.
        /// </summary>
        private FrameLayout _bottomSeparator;
        private ConstraintLayout _rootContainer;
        private TextView _description;
        private Toolbar _toolbar;

        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_identity_verification, null);

            SetupNavigationBar(view, Resource.Id.toolbar, string.Empty);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<IdentityVerificationView, IdentityVerificationViewModel>();

            _ = set.Bind(View.FindViewById<TextView>(Resource.Id.statusTitle)).For(t => t.Text).To(vm => vm.StatusTitle);

            _ = set.Bind(View.FindViewById<CachedImage>(Resource.Id.statusImage)).For(t => t.ImagePath).To(vm => vm.StatusImage);

            _ = set.Bind(View.FindViewById<LottieAnimationView>(Resource.Id.lottieProgressAnimationView)).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            _description = View.FindViewById<TextView>(Resource.Id.description);

            _ = set.Bind(_description).For(t => t.Text).To(vm => vm.StatusDescription);

            var startVerificationButton = View.FindViewById<MainButton>(Resource.Id.startVerificationButton);

            // The start button needs both IsAdd and IsNotLoading to be true; the got-it button
            // below needs IsNotAdd and IsNotLoading instead.
            _ = set.Bind(startVerificationButton).For(t => t.Visibility).ByCombining("And", vm => vm.IsAdd, vm => vm.IsNotLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            _ = set.Bind(startVerificationButton).For(t => t.Text).ToFlyLocalizationId("StartIdentityVerificationButton");

            _ = set.Bind(startVerificationButton).For(t => t.BindClick()).To(vm => vm.StartIdentityVerificationCommand);

            // IsRunning follows the command's running flag, so the button shows its busy state
            // while verification is starting.
            _ = set.Bind(startVerificationButton).For(t => t.IsRunning).To(vm => vm.StartIdentityVerificationCommand.IsCommandRunning);

            var gotItButton = View.FindViewById<MainButton>(Resource.Id.gotItButton);

            _ = set.Bind(gotItButton).For(t => t.Text).ToFlyLocalizationId("GotItButton");

            _ = set.Bind(gotItButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

            _ = set.Bind(gotItButton).For(t => t.Visibility).ByCombining("And", vm => vm.IsNotAdd, vm => vm.IsNotLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            _bottomSeparator = View.FindViewById<FrameLayout>(Resource.Id.bottomContainer);
            _rootContainer = View.FindViewById<ConstraintLayout>(Resource.Id.rootContainer);
            _toolbar = View.FindViewById<Toolbar>(Resource.Id.toolbar);

            var scrollView = View.FindViewById<ScrollView>(Resource.Id.mainScrollView);

            // Uses the same IsLoading flag as the progress animation, but passes converter
            // parameter true.
            _ = set.Bind(scrollView).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

            // The scroll handler is attached directly rather than through the binding set, because
            // it changes several views at once.
            scrollView.ScrollChange += MainScrollView_ScrollChange;

            set.Apply();
        }

        private void MainScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // GetLocationOnScreen fills the array with the view's x and y; y plus Height gives the
            // screen y of its bottom edge.
            var values = new int[2];
            _bottomSeparator.GetLocationOnScreen(values);

            var separatorYCoord = values[1] + _bottomSeparator.Height;

            var values2 = new int[2];
            _description.GetLocationOnScreen(values2);

            // For example, a separator at y 1800 with height 200 ends at 2000, and a description
            // at y 1500 with height 600 ends at 2100; since 2100 is greater, the separator is made
            // visible.
            var descriptionYCoord = values2[1] + _description.Height;

            // Starting the delayed transition before setting elevation and visibility makes the
            // next layout pass animate both changes over AnimationDuration.
            AndroidX.Transitions.TransitionManager.BeginDelayedTransition(_rootContainer, new AndroidX.Transitions.AutoTransition().SetDuration(AnimationDuration));

            // At ScrollY 0 the toolbar sits flat; any other offset gives it the scrolled
            // elevation.
            _toolbar.Elevation = e.ScrollY == 0 ? 0 : DensityHelper.DpToPx(ToolbarElevationScrolled, Context);
            _bottomSeparator.Visibility = descriptionYCoord > separatorYCoord ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
