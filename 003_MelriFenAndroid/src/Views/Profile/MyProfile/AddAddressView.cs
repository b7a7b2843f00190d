/*
 * Shows an address form bound to AddAddressViewModel and keeps the focused text field visible
 * above the soft keyboard. Focus handlers on the city, address-line and postal-code fields record
 * the field and arm a check. The next global layout pass that finds the keyboard open disarms the
 * check. If the field's bottom is below the top of the gradient image, that pass scrolls the
 * NestedScrollView up. OnGlobalLayout and SetAppBarElevation read view fields that SetBindings
 * assigns, and scroll position drives the app bar's elevation.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.View;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.Core.Widget;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    /// <summary>
    /// Places the fragment in the activity's content container and adds it to the back stack. It
    /// slides in from the right and, when popped, slides out to the right.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.coreSlideInFromRight,
        ExitAnimation = Resource.Animation.coreNoAnimation,
        PopEnterAnimation = Resource.Animation.coreNoAnimation,
        PopExitAnimation = Resource.Animation.coreSlideOutToRight
    )]
    public class AddAddressView : BaseFragment<AddAddressViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Armed by the four focus handlers and cleared once a layout pass detects the keyboard.
        /// Each focus change therefore scrolls at most once, even though layout passes keep coming.
        /// </summary>
        private bool _isCheckForScrollNeeded;
        /// <summary>
        /// The last focused field that the scroll check measures. The country input has no focus
        /// handler, so it is never stored here.
        /// </summary>
        private FilledFloatingEditText _focusedFilledFloatingEditText;

        /// <summary>
        /// The top of this image on screen is the lowest point the focused field's bottom edge may
        /// reach.
        /// </summary>
        private CachedImage _gradient;
        private NestedScrollView _scrollView;
        private AppBarLayout _appBarLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_add_address, null);

            SetupNavigationBar(view, Resource.Id.nav_bar_root, Resource.Id.appBarLayout, "AddAddressViewModel.Title".GetTranslated(),
                    Resource.Id.navigation_bar_gradient);

            // Stops the scroll view from passing nested scroll events up to the app bar. The app
            // bar's look is set by SetAppBarElevation on ScrollChange instead.
            ViewCompat.SetNestedScrollingEnabled(view.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView), false);

            // AdjustResize shrinks the fragment view while the keyboard is shown. OnGlobalLayout
            // relies on that change in height to detect the keyboard.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);

            // The listener is called on every layout pass until OnDestroyView removes it.
            view.ViewTreeObserver.AddOnGlobalLayoutListener(this);

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            View.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }

        public void OnGlobalLayout()
        {
            if (View == null)
                return;

            if (!_isCheckForScrollNeeded)
                return;

            // Treats a gap of more than 200dp between the root view and this view as an open
            // keyboard. Example at 3x density: root 2400px, view 1500px, threshold 600px; the gap
            // is 900px, so the check continues. Below the threshold the flag stays armed and a
            // later pass retries.
            if (View.RootView.Height - View.Height <= DensityHelper.DpToPx(200, Context)) return;

            // Disarmed before measuring, so layout passes caused by the smooth scroll below do not
            // scroll again.
            _isCheckForScrollNeeded = false;

            var keyboardInputLocation = new int[2];
            var gradientLocation = new int[2];
            _focusedFilledFloatingEditText.GetLocationOnScreen(keyboardInputLocation);
            _gradient.GetLocationOnScreen(gradientLocation);

            // Index 1 is the screen Y. Example: field top 700px and height 150px give a bottom of
            // 850px. With the gradient top at 1000px the field is already clear, so there is no
            // scroll.
            if (gradientLocation[1] >= keyboardInputLocation[1] + _focusedFilledFloatingEditText.Height)
                return;

            // Scrolls so the field's bottom sits 16dp above the gradient. Example: field top at
            // 900px, height 150px, gradient top at 1000px, 16dp = 48px: 900 - 1000 + 150 + 48 =
            // 98px.
            var scrollY = keyboardInputLocation[1] - gradientLocation[1] + _focusedFilledFloatingEditText.Height + DensityHelper.DpToPx(16, Context);

            // A positive scrollY moves the content up by that many pixels.
            _scrollView.SmoothScrollBy(0, scrollY);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<AddAddressView, AddAddressViewModel>();

            var progressBar = View.FindViewById<ProgressBar>(Resource.Id.progressBar);
            set.Bind(progressBar).For(t => t.Alpha).To(vm => vm.IsLoading);

            _scrollView = View.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            set.Bind(_scrollView).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

            // The app bar gets elevation only while the content is scrolled away from its top.
            _scrollView.ScrollChange += (_, e) =>
            {
                SetAppBarElevation(e.ScrollY != 0);
            };

            var root = View.FindViewById<ConstraintLayout>(Resource.Id.root);

            // When focus lands on the root layout, the keyboard is hidden.
            root.FocusChange += (_, e) =>
            {
                if (!e.HasFocus) return;
                HideKeyboard();
            };

            var content = View.FindViewById<ConstraintLayout>(Resource.Id.content);
            set.Bind(content).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);


            var confirmButton = View.FindViewById<MainButton>(Resource.Id.confirmButton);
            set.Bind(confirmButton).For(t => t.Text).ToFlyLocalizationId("Confirm");
            // Confirm runs UpdateAddressCommand and shows its running state. The button is
            // enabled, and its alpha changes, only according to IsValid.
            set.Bind(confirmButton).For(t => t.BindClick()).To(vm => vm.UpdateAddressCommand);
            set.Bind(confirmButton).For(t => t.IsRunning).To(vm => vm.UpdateAddressCommand.IsCommandRunning);
            set.Bind(confirmButton).For(t => t.Enabled).To(vm => vm.IsValid);
            set.Bind(confirmButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();


            var description = View.FindViewById<TextView>(Resource.Id.description);
            set.Bind(description).For(t => t.Text).ToFlyLocalizationId("Description").OneWay();
            set.Bind(description).For(t => t.Visibility).To(vm => vm.IsAddCompanyAddress).WithConversion<BooleanToVisibiltyValueConverter>(true);


            var countryEditText = View.FindViewById(Resource.Id.countryEditText);
            // The country field opens a selection through SelectCountryCommand instead of taking
            // typed input. Taps are ignored while the update command is running.
            countryEditText.Click += async (_, __) =>
            {
                if (ViewModel.UpdateAddressCommand.IsCommandRunning)
                    return;

                await ViewModel.SelectCountryCommand.ExecuteAsync(null);
            };

            var countryInput = View.FindViewById<FilledFloatingEditText>(Resource.Id.countryInput);
            set.Bind(countryInput).For(t => t.Hint).ToFlyLocalizationId("Country").OneWay();
            set.Bind(countryInput).For(t => t.Text).To(vm => vm.Country);
            // Each input's Enabled binding uses NotValueConverter on the update command's running
            // state, so edits follow whether the update is in progress.
            set.Bind(countryInput).For(t => t.Enabled).To(vm => vm.UpdateAddressCommand.IsCommandRunning).WithConversion<NotValueConverter>();


            var cityEditText = View.FindViewById<FilledFloatingEditText>(Resource.Id.cityEditText);
            set.Bind(cityEditText).For(t => t.Hint).ToFlyLocalizationId("City").OneWay();
            set.Bind(cityEditText).For(t => t.Text).To(vm => vm.City);
            set.Bind(cityEditText).For(t => t.Enabled).To(vm => vm.UpdateAddressCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            // Caps input length with limits from FieldLengths; each field has its own limit.
            cityEditText.SetMaxLength(FieldLengths.SemiShortest);


            var addressLinePrimaryEditText = View.FindViewById<FilledFloatingEditText>(Resource.Id.addressLinePrimaryEditText);
            set.Bind(addressLinePrimaryEditText).For(t => t.Hint).ToFlyLocalizationId("AddressLinePrimary").OneWay();
            set.Bind(addressLinePrimaryEditText).For(t => t.Text).To(vm => vm.Address);
            set.Bind(addressLinePrimaryEditText).For(t => t.Enabled).To(vm => vm.UpdateAddressCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            addressLinePrimaryEditText.SetMaxLength(FieldLengths.Longest);


            var addressLineSecondaryEditText = View.FindViewById<FilledFloatingEditText>(Resource.Id.addressLineSecondaryEditText);
            set.Bind(addressLineSecondaryEditText).For(t => t.Hint).ToFlyLocalizationId("AddressLineSecondary").OneWay();
            set.Bind(addressLineSecondaryEditText).For(t => t.SupportingText).ToFlyLocalizationId("Optional").OneWay();
            set.Bind(addressLineSecondaryEditText).For(t => t.Text).To(vm => vm.AddressLineSecondary);
            set.Bind(addressLineSecondaryEditText).For(t => t.Enabled).To(vm => vm.UpdateAddressCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            addressLineSecondaryEditText.SetMaxLength(FieldLengths.Longest);


            var postalCodeEditText = View.FindViewById<FilledFloatingEditText>(Resource.Id.postalCodeEditText);
            set.Bind(postalCodeEditText).For(t => t.Hint).ToFlyLocalizationId("PostalCode").OneWay();
            set.Bind(postalCodeEditText).For(t => t.Text).To(vm => vm.ZipCode);
            set.Bind(postalCodeEditText).For(t => t.Enabled).To(vm => vm.UpdateAddressCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            postalCodeEditText.SetMaxLength(FieldLengths.Shortest);


            // This AppBarLayout uses the same id that OnCreateView passed to SetupNavigationBar.
            _appBarLayout = View.FindViewById<AppBarLayout>(Resource.Id.navigation_bar_gradient);
            _gradient = View.FindViewById<CachedImage>(Resource.Id.gradient);

            // Each focus handler stores its field and arms the check. The actual scroll happens in
            // OnGlobalLayout once the keyboard has resized the view.
            cityEditText.OnFocused += (_, _) =>
            {
                _focusedFilledFloatingEditText = cityEditText;
                _isCheckForScrollNeeded = true;
            };
            addressLinePrimaryEditText.OnFocused += (_, _) =>
            {
                _focusedFilledFloatingEditText = addressLinePrimaryEditText;
                _isCheckForScrollNeeded = true;
            };

            addressLineSecondaryEditText.OnFocused += (_, _) =>
            {
                _focusedFilledFloatingEditText = addressLineSecondaryEditText;
                _isCheckForScrollNeeded = true;
            };

            postalCodeEditText.OnFocused += (s, e) =>
            {
                _focusedFilledFloatingEditText = postalCodeEditText;
                _isCheckForScrollNeeded = true;
            };

            // Nothing declared on the set is bound until Apply is called.
            set.Apply();
        }

        /// <summary>
        /// Sets 3dp of elevation (converted to pixels) while scrolled and 0 at the top. It reads
        /// _appBarLayout, which SetBindings assigns.
        /// </summary>
        void SetAppBarElevation(bool isContentScrolled)
        {
            _appBarLayout.Elevation = isContentScrolled
                ? DensityHelper.DpToPx(3, Context)
                : 0;
        }
    }
}
