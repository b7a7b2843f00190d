/*
 * Fragment that shows a driver license status: a title, an image, a description, a loading
 * animation, and either an add button or an OK button. OnCreateView inflates the layout and sets
 * up the toolbar with an empty title. SetBindings binds the views to the view model and stores the
 * views that the scroll handler needs. On each scroll, the handler raises the toolbar's elevation
 * once the content leaves the top. It also shows the bottom separator only while the description's
 * bottom edge lies below the separator's, and both changes are animated.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Transitions;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AView = Android.Views.View;

namespace MelriFen.Android.Views.Profile.DriverLicense
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.mvx_fragment_open_enter,
        ExitAnimation = Resource.Animation.mvx_fragment_close_exit,
        PopEnterAnimation = Resource.Animation.mvx_fragment_open_exit,
        PopExitAnimation = Resource.Animation.mvx_fragment_close_enter)]
    public class DriverLicenseView : BaseFragment<MelriFen.Core.ViewModels.Profile.DriverLicense.DriverLicenseViewModel>
    {
        /// <summary>
        /// Elevation in dp, converted to pixels for the current screen when it is applied.
        /// </summary>
        private const float ToolbarElevationScrolled = 3;
        /// <summary>
        /// Length in milliseconds of the transition that animates the toolbar and separator
        /// changes.
        /// </summary>
        private const int AnimationDuration = 150;

        private FrameLayout _bottomSeparator;
        private ConstraintLayout _rootContainer;
        private TextView _description;
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;

        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_driver_license, null);
            SetupNavigationBar(view, Resource.Id.viewDriverLicenseToolbar, string.Empty);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<DriverLicenseView, MelriFen.Core.ViewModels.Profile.DriverLicense.DriverLicenseViewModel>();

            set.Bind(View.FindViewById<TextView>(Resource.Id.viewDriverLicenseStatus))
               .For(t => t.Text)
               .To(vm => vm.StatusTitle);

            set.Bind(View.FindViewById<CachedImage>(Resource.Id.viewDriverLicenseCachedImg))
               .For(t => t.ImagePath)
               .To(vm => vm.StatusImage);

            set.Bind(View.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(Resource.Id.viewDriverLicenseLottieView))
               .For(t => t.Visibility)
               .To(vm => vm.IsLoading)
               .WithConversion<BooleanToVisibiltyValueConverter>();

            _description = View.FindViewById<TextView>(Resource.Id.viewDriverLicenseDesciption);
            set.Bind(_description)
               .For(t => t.Text)
               .To(vm => vm.StatusDescription);

            var addButton = View.FindViewById<MainButton>(Resource.Id.viewDriverLicenseAddNewButton);
            set.Bind(addButton)
               .For(t => t.Visibility)
               .ByCombining("And", vm => vm.IsAdd, vm => vm.IsNotLoading)
               .WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(addButton).For(t => t.Text).ToFlyLocalizationId("AddLicenseButton");
            set.Bind(addButton).For(t => t.BindClick()).To(vm => vm.AddLicenseCommand);
            // IsRunning follows the add command's running state, so the button shows progress
            // while the command runs.
            set.Bind(addButton).For(t => t.IsRunning).To(vm => vm.AddLicenseCommand.IsCommandRunning);

            var okButton = View.FindViewById<MainButton>(Resource.Id.viewDriverLicenseOkButton);
            set.Bind(okButton)
               .For(t => t.Visibility)
               .ByCombining("And", vm => vm.IsNotAdd, vm => vm.IsNotLoading)
               .WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(okButton).For(t => t.Text).ToFlyLocalizationId("GotItButton");
            set.Bind(okButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

            _bottomSeparator = View.FindViewById<FrameLayout>(Resource.Id.viewDriverLicenseBottomSeparator);

            _rootContainer = View.FindViewById<ConstraintLayout>(Resource.Id.viewDriverLicenseRootContainer);
            _toolbar = View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.viewDriverLicenseToolbar);
            var mainScrollView = View.FindViewById<ScrollView>(Resource.Id.viewDriverLicenseMainScrollView);
            set.Bind(mainScrollView)
               .For(t => t.Visibility)
               .To(vm => vm.IsLoading)
               .WithConversion<BooleanToVisibiltyValueConverter>(true);
            // Subscribed only after the separator, description, root and toolbar fields are
            // assigned, because the handler reads all of them.
            mainScrollView.ScrollChange += MainScrollView_ScrollChange;

            set.Apply();
        }

        private void MainScrollView_ScrollChange(object? sender, AView.ScrollChangeEventArgs e)
        {
            // GetLocationOnScreen fills the array as [x, y], so the bottom edge on screen is the y
            // value plus the view's height.
            var elementLocation = new int[2];
            _bottomSeparator.GetLocationOnScreen(elementLocation);
            var bottomSeparatorY = elementLocation[1] + _bottomSeparator.Height;

            var elementLocation2 = new int[2];
            _description.GetLocationOnScreen(elementLocation2);
            var descriptionY = elementLocation2[1] + _description.Height;

            // Called before the property changes below, so that the transition animates them
            // within the root container on the next layout pass.
            TransitionManager.BeginDelayedTransition(_rootContainer, new AutoTransition()
                .SetDuration(AnimationDuration));

            // At the top (ScrollY 0) the toolbar is flat; any scroll offset gives it the scrolled
            // elevation.
            _toolbar.Elevation = e.ScrollY == 0
                ? 0
                : DensityHelper.DpToPx(ToolbarElevationScrolled, Context);

            // For example, if the description's bottom is at 1500 px and the separator's bottom is
            // at 1400 px, the separator is shown because content still extends below it. Once
            // scrolling moves the description's bottom to 1300 px, the separator is hidden.
            _bottomSeparator.Visibility = descriptionY > bottomSeparatorY
                ? ViewStates.Visible
                : ViewStates.Gone;
        }
    }
}
