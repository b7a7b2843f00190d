/*
 * A fragment screen takes a driver licence number and an issuing country, binds both to its view
 * model, and runs the verification command from its main button through a click binding.
 * SetBindings stores the views in fields for OnGlobalLayout and the event handlers. Focusing the
 * licence field arms _isCheckForScrollNeeded. The next layout pass with the keyboard open scrolls
 * the field above the footer separator, collapses the app bar, and clears the flag.
 * ConfigureSpannableSubtitle builds a subtitle whose inserted phrase is a tappable link that runs
 * the help-link command.
 */
using System;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Object = Java.Lang.Object;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.VerifyDriverLicense
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_slide_in_bottom, PopEnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out, PopExitAnimation = Resource.Animation.abc_slide_out_bottom)]
    public class VerifyDriverLicenseNumberView : BaseFragment<VerifyDriverLicenseNumberViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Margin in dp, converted to pixels in OnGlobalLayout, kept between the licence field's
        /// bottom and the footer separator.
        /// </summary>
        private const float BottomMarginToKeyboard = 16;

        /// <summary>
        /// Set to true by the licence field's OnFocused event and cleared by the first
        /// OnGlobalLayout pass that runs with the keyboard open.
        /// </summary>
        private bool _isCheckForScrollNeeded;

        private FrameLayout _footerSeparator;
        private NestedScrollView _contentScrollView;
        private FilledFloatingEditText _driverLicenseNumberTextView;
        private AppBarLayout _appBar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.verify_driver_license_number, null);

            SetupNavigationBar(view, Resource.Id.verify_driver_license_number_toolbar, Resource.Id.verify_driver_license_number_navigation_bar_title, "VerifyDriverLicenseNumberViewModel.Title".GetTranslated(), Resource.Id.verify_driver_license_number_app_bar, true);
            
            view.FindViewById<TextView>(Resource.Id.appBarViewTitleTextView).Text = "VerifyDriverLicenseNumberViewModel.Title".GetTranslated();

            // Layout passes reveal keyboard-driven resizes to OnGlobalLayout; the listener is
            // removed in OnDestroyView.
            view.ViewTreeObserver?.AddOnGlobalLayoutListener(this);

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            View?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(this);
        }

        public void OnGlobalLayout()
        {
            if (View == null)
            {
                return;
            }

            if (!_isCheckForScrollNeeded)
            {
                return;
            }

            // A height difference at or below the 200 dp threshold means the keyboard counts as
            // closed and no scroll is tried.
            if ((View.RootView?.Height ?? 0) - View.Height <= DensityHelper.DpToPx(200, Context))
            {
                return; // Keyboard is not open
            }

            // Cleared before measuring, so the check runs once per arming even when no scroll is
            // needed.
            _isCheckForScrollNeeded = false;
            
            var driverLicenseNumberLocation = new int[2];
            var footerSeparatorLocation = new int[2];

            _footerSeparator?.GetLocationOnScreen(footerSeparatorLocation);
            _driverLicenseNumberTextView?.GetLocationOnScreen(driverLicenseNumberLocation);
            
            var footerSeparatorTopY = footerSeparatorLocation[1];
            // This is a nullable int; a null field makes it null, the comparison below is false
            // and nothing scrolls.
            var fieldBottomY = driverLicenseNumberLocation[1] + _driverLicenseNumberTextView?.Height;
            
            if (footerSeparatorTopY < fieldBottomY)
            {
                // Example: field top 900 px, height 200, separator top 1000 px, margin 48 px gives
                // 900 − 1000 + 200 + 48 = 148 px of scroll.
                _contentScrollView?.SmoothScrollBy(0, driverLicenseNumberLocation[1] - footerSeparatorLocation[1] + (_driverLicenseNumberTextView?.Height ?? 0) + DensityHelper.DpToPx(BottomMarginToKeyboard, Context));
                _appBar?.SetExpanded(false, true);
            }
        }

        protected override void SetBindings()
        {
            if (View == null)
            {
                return;
            }

            _footerSeparator = View.FindViewById<FrameLayout>(Resource.Id.footerSeparator);
            _contentScrollView = View.FindViewById<NestedScrollView>(Resource.Id.contentScrollView);
            _appBar = View.FindViewById<AppBarLayout>(Resource.Id.verify_driver_license_number_app_bar);

            ConfigureSpannableSubtitle(View.FindViewById<TextView>(Resource.Id.subTitleTextView));

            _driverLicenseNumberTextView = View.FindViewById<FilledFloatingEditText>(Resource.Id.driverLicenceNumberTextView);
            _driverLicenseNumberTextView.Hint = "VerifyDriverLicenseNumberViewModel.DLNrPlaceholder".GetTranslated();
            // Nothing here resets the flag on focus loss, so it stays armed until OnGlobalLayout
            // sees the keyboard open.
            _driverLicenseNumberTextView.OnFocused += (_, _) => _isCheckForScrollNeeded = true;

            var verifyControlNumberButton = View.FindViewById<MainButton>(Resource.Id.mainButton);
            verifyControlNumberButton.Text = "VerifyDriverLicenseNumberViewModel.ActionButtonTitle".GetTranslated();

            var countryDropdownView = View.FindViewById<FrameLayout>(Resource.Id.countryDropdownView);
            countryDropdownView.Click += async (_, _) =>
            {
                await (ViewModel?.OpenCountrySelectCommand.ExecuteAsync() ?? Task.CompletedTask);
            };

            // Passes the app bar's remaining collapsible height (TotalScrollRange +
            // VerticalOffset) so the visibility check accounts for the header's current size.
            _appBar.OffsetChanged += (_, e) =>
            {
                _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible(_appBar.TotalScrollRange + e.VerticalOffset) ? ViewStates.Invisible : ViewStates.Visible;
            };

            // On scroll, the check uses IsContentBottomFullyVisible's default argument; Invisible
            // keeps the separator's layout space.
            _contentScrollView.ScrollChange += (_, e) =>
            {
                _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible() ? ViewStates.Invisible : ViewStates.Visible;
            };

            var set = this.CreateBindingSet<VerifyDriverLicenseNumberView, VerifyDriverLicenseNumberViewModel>();
            
            set.Bind(verifyControlNumberButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();
            set.Bind(verifyControlNumberButton).For(t => t.Enabled).To(vm => vm.IsValid);
            set.Bind(verifyControlNumberButton).For(t => t.IsRunning).To(vm => vm.VerifyDriverLicenseNumberCommand.IsCommandRunning);
            // BindClick wires the tap straight to the command, so no Click handler is added here.
            // Enabled and the one-way alpha conversion follow IsValid.
            set.Bind(verifyControlNumberButton).For(v => v.BindClick()).To(vm => vm.VerifyDriverLicenseNumberCommand);

            set.Bind(_driverLicenseNumberTextView).For(t => t.Text).To(vm => vm.DriverLicenseNumber);

            set.Bind(View.FindViewById<TextView>(Resource.Id.countryNameTextView)).To(vm => vm.SelectedCountry.NativeName);
            // The icon comes from SelectedCountryIconPath, while the name comes from
            // SelectedCountry.NativeName.
            set.Bind(View.FindViewById<CachedImage>(Resource.Id.countryIconImageView)).For(t => t.ImagePath).To(vm => vm.SelectedCountryIconPath);
            
            set.Apply();
        }
        
        /// <summary>
        /// Inserts the translated phrase into the subtitle template and turns that phrase into a
        /// clickable, medium-weight, coloured link. If the template lacks {0}, it returns without
        /// setting the subtitle text.
        /// </summary>
        private void ConfigureSpannableSubtitle(TextView subtitleTextView)
        {
            var rawSubtitle = "VerifyDriverLicenseNumberViewModel.Subtitle".GetTranslated();
            var readHerePlaceholder = "VerifyDriverLicenseNumberViewModel.ReadHere".GetTranslated();

            if (!rawSubtitle.Contains("{0}"))
            {
                return;
            }
            
            var spannableString = new SpannableString(string.Format(rawSubtitle, readHerePlaceholder));
            
            var customClickableSpan = new CustomClickableSpan();
            customClickableSpan.Click += async _ => { await (ViewModel?.OpenDriverLicencedNumberHelpLinkCommand.ExecuteAsync() ?? Task.CompletedTask); };

            // The template's {0} index is also the start of the inserted phrase, as long as no
            // other format item or escaped brace comes before it. Example: "Find it {0}." with
            // "here" gives start 8 and end 12.
            var startSpanIndex = rawSubtitle.IndexOf("{0}", StringComparison.Ordinal);
            var endSpanIndex = startSpanIndex + readHerePlaceholder.Length;
            
            // ExclusiveExclusive keeps text inserted at either edge of the range outside the span.
            spannableString.SetSpan(customClickableSpan, startSpanIndex, endSpanIndex, SpanTypes.ExclusiveExclusive);
            spannableString.SetSpan(new TypefaceSpan("sans-serif-medium"), startSpanIndex, endSpanIndex, SpanTypes.ExclusiveExclusive);
            // The colour resource is read as a string and parsed, the same way as the other
            // colours here.
            spannableString.SetSpan(new ForegroundColorSpan(Color.ParseColor(Context.Resources.GetString(Resource.Color.ColorNetral60))), startSpanIndex, endSpanIndex, SpanTypes.ExclusiveExclusive);
        
            subtitleTextView.TextFormatted = spannableString;
            // LinkMovementMethod is needed for taps to reach the ClickableSpan; without it the
            // link text would not respond.
            subtitleTextView.MovementMethod = new LinkMovementMethod();
        }
        
    }
}
