/*
 * Screen for starting Smart-ID verification of a driver license: the user enters a personal code,
 * picks a country and presses the action button. OnCreateView inflates the layout, sets the
 * toolbar and subtitle and registers the fragment as a global layout listener; SetBindings looks
 * up the views, stores several in fields, wires clicks and binds them to the view model. Focusing
 * the personal-code field arms _isCheckForScrollNeeded. The first later layout pass that detects
 * an open keyboard clears the flag and scrolls the content so the field sits above the footer
 * separator. The separator is hidden whenever the bottom of the scroll content is fully visible,
 * and this is rechecked on app-bar offset and scroll changes.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using AndroidX.Core.Widget;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelriFen.Core;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using Google.Android.Material.AppBar;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Views.View;

namespace MelriFen.Android.Views.VerifyDriverLicense;

[MvxFragmentPresentation(
    addToBackStack: true,
    enterAnimation: 2130772037,
    exitAnimation: Resource.Animation.fade_out,
    popEnterAnimation: Resource.Animation.fade_in,
    popExitAnimation: 2130772038)]
public class VerifyDriverLicenseSmartIdView : BaseFragment<VerifyDriverLicenseSmartIdViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
{
    /// <summary>
    /// Gap in dp left between the bottom of the personal-code field and the separator after
    /// scrolling; it is converted to pixels where it is used.
    /// </summary>
    private const float BottomMarginToKeyboard = 16;
    
    /// <summary>
    /// Set on field focus and cleared on the first layout pass that sees the keyboard, so each
    /// focus scrolls at most once.
    /// </summary>
    private bool _isCheckForScrollNeeded;
    private FrameLayout _footerSeparator;
    private NestedScrollView _contentScrollView;
    private FilledFloatingEditText _personalCodeEditText;
    private AppBarLayout _appBar;
    
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);

        var view = this.BindingInflate(Resource.Layout.fragment_driver_license_smart_id_verification, null);
        SetupNavigationBar(view,
            Resource.Id.toolbar_to_transform,
            Resource.Id.toolbar_to_transform_title,
            "VerifyDriverLicenseSmartIdViewModel.Title".GetTranslated(),
            Resource.Id.appBarLayout,
            navigationBarTitleAppearance: NavigationBarTitleAppearance.MediumBold);
        
        view.FindViewById<TextView>(Resource.Id.textView_subtitle).Text = "VerifyDriverLicenseNumberViewModel.Title".GetTranslated();

        // Paired with the removal in OnDestroyView.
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
        
        // The keyboard is detected by the fragment view shrinking while the root view keeps its
        // height. Example: root 2400 px, view 1500 px, and 200 dp = 600 px at density 3, so the
        // difference of 900 counts as shown. A null RootView gives a null difference, the
        // comparison is false and the method returns.
        var heightDiff = View.RootView?.Height - View.Height;
        var isKeyboardShown = heightDiff > DensityHelper.DpToPx(200, Context);
        
        if (!isKeyboardShown)
        {
            return;
        }

        // Cleared before scrolling, so layout passes triggered by the scroll itself do not repeat
        // it.
        _isCheckForScrollNeeded = false;
        
        var locationSmartIdCode = new int[2];
        var locationSeparator = new int[2];

        _footerSeparator?.GetLocationOnScreen(locationSeparator);
        _personalCodeEditText?.GetLocationOnScreen(locationSmartIdCode);
        
        // smartCodeLocation holds the separator's top Y and keyboardLocation the field's bottom Y,
        // both in screen coordinates; the branch runs when the field's bottom lies below the
        // separator's top. A null field makes keyboardLocation null and the comparison false.
        var smartCodeLocation = locationSeparator[1];
        int? keyboardLocation = locationSmartIdCode[1] + _personalCodeEditText?.Height;

        if (smartCodeLocation < keyboardLocation)
        {
            // The scroll amount is the overlap plus the margin. Example: field top 1800, height
            // 150, separator top 1700 and 16 dp = 48 px give 1800 - 1700 + 150 + 48 = 298 px.
            var scrollBy = locationSmartIdCode[1] - 
                           locationSeparator[1] +
                           (_personalCodeEditText?.Height ?? 0) +
                           DensityHelper.DpToPx(BottomMarginToKeyboard, Context);
            
            _contentScrollView?.SmoothScrollBy(0, scrollBy);
            
            // Collapses the app bar with animation, which leaves more room for the content.
            _appBar?.SetExpanded(false, true);
        }
    }

    protected override void SetBindings()
    {
        if (View == null)
        {
            return;
        }

        // These fields are read later by OnGlobalLayout and the listeners below.
        _footerSeparator = View.FindViewById<FrameLayout>(Resource.Id.footer_separator);
        _contentScrollView = View.FindViewById<NestedScrollView>(Resource.Id.content_scroll_view);
        _appBar = View.FindViewById<AppBarLayout>(Resource.Id.appBarLayout);
        
        View.FindViewById<TextView>(Resource.Id.smart_id_description).Text =
            "VerifyDriverLicenseSmartIdViewModel.Subtitle".GetTranslated();
        
        _personalCodeEditText = View.FindViewById<FilledFloatingEditText>(Resource.Id.personalCode);
        _personalCodeEditText.Hint = "VerifyDriverLicenseSmartIdViewModel.PersonalCodePlaceholder".GetTranslated();

        // Focus only arms the check; the scroll waits until a layout pass shows the keyboard open.
        _personalCodeEditText.OnFocused += (_, _) =>
        {
            _isCheckForScrollNeeded = true;
        };
        
        var actionButton = View.FindViewById<MainButton>(Resource.Id.actionButton);
        actionButton.Text = "VerifyDriverLicenseSmartIdViewModel.ActionButtonTitle".GetTranslated();
        actionButton.Click += async (_, _) =>
        {
            // The keyboard is hidden before the command runs; with no ViewModel the click awaits a
            // completed task and does nothing else.
            HideKeyboard();
            await (ViewModel?.StartSmartIdVerificationCommand.ExecuteAsync() ?? Task.CompletedTask);
        };
        
        var countrySelectField = View.FindViewById<FrameLayout>(Resource.Id.countrySelectField);
        countrySelectField.Click += async (_, _) =>
        {
            await (ViewModel?.OpenCountrySelectCommand.ExecuteAsync() ?? Task.CompletedTask);
        };
        
        _appBar.OffsetChanged += (_, e) =>
        {
            // VerticalOffset runs from 0 when the bar is expanded down to minus TotalScrollRange
            // when it is collapsed, so the sum passed here falls from the full range to 0 as the
            // bar collapses.
            _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible(_appBar.TotalScrollRange + e.VerticalOffset) ? 
                ViewStates.Invisible : 
                ViewStates.Visible;
        };
        
        _contentScrollView.ScrollChange += (_, e) =>
        {
            _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible() ? 
                ViewStates.Invisible : 
                ViewStates.Visible;
        };

        var set = this.CreateBindingSet<VerifyDriverLicenseSmartIdView, VerifyDriverLicenseSmartIdViewModel>();
        set.Bind(_personalCodeEditText).For(t => t.Text).To(vm => vm.PersonalCode);
        set.Bind(actionButton).For(t => t.Enabled).To(vm => vm.IsValid);
        // Enabled and Alpha both follow IsValid, but Alpha goes through a converter and is updated
        // one way only.
        set.Bind(actionButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();
        // Shows the button's running state while the verification command executes.
        set.Bind(actionButton).For(t => t.IsRunning).To(vm => vm.StartSmartIdVerificationCommand.IsCommandRunning);
        set.Bind(View.FindViewById<TextView>(Resource.Id.countryName)).To(vm => vm.SelectedCountry.NativeName);
        set.Bind(View.FindViewById<CachedImage>(Resource.Id.countryFlagImageView)).For(t => t.ImagePath).To(vm => vm.SelectedCountryIconPath);
        set.Apply();
    }
}
