/*
 * Shows a form where the user enters days, hours, minutes and distance, asks the view model for a
 * custom package price, and switches between an empty layout, a loading layout and a calculated
 * layout. OnCreateView inflates the layout and registers this fragment as a global layout
 * listener. SetBindings finds the views, binds them, wires focus and tap handlers and attaches a
 * PropertyChanged handler, which OnDestroyView detaches again. Focus changes record the focused
 * input box and raise a flag. OnGlobalLayout reads that flag and box to scroll the box above the
 * footer once the keyboard is open. OnGlobalLayout and scroll changes both keep the footer
 * separator in step with whether more content lies below.
 */
using System;
using System.ComponentModel;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using static Android.Views.ViewTreeObserver;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MelriFen.Android.Views.Misc.Pricing;

[MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true,
    EnterAnimation = 2130772039,
    ExitAnimation = 2130772042,
    PopEnterAnimation = 2130772040,
    PopExitAnimation = 2130772041)]
public class PricingPackagesCustomView : BaseFragment<PricingPackagesCustomViewModel>,
    IOnGlobalLayoutListener
{
    /// <summary>
    /// Gap in dp kept between the bottom of the focused input box and the footer separator after
    /// the keyboard scroll; OnGlobalLayout converts it to pixels.
    /// </summary>
    private const float BottomMarginToKeyboard = 16f;
    /// <summary>
    /// Toolbar elevation in dp used while the content is scrolled away from the top; at the very
    /// top the elevation is zero.
    /// </summary>
    private const float ToolbarElevationScrolled = 3f;

    /// <summary>
    /// Price colour for a calculated package, parsed in SetBindings and reused by the
    /// property-changed handler and by SetViewInitialState.
    /// </summary>
    private ColorStateList? _calculatedPriceTextColor;
    /// <summary>
    /// Set on focus gain and cleared once OnGlobalLayout sees the keyboard open, so each focus gain
    /// triggers at most one automatic scroll.
    /// </summary>
    private bool _isCheckForScrollNeeded;

    /// <summary>
    /// Background box of the input that last gained focus; OnGlobalLayout measures it against the
    /// footer separator.
    /// </summary>
    private FrameLayout? _focusedInput;
    private FrameLayout? _footerSeparator;
    private ScrollView? _contentScrollView;
    private ColorStateList? _focusedBackgroundTint;
    private EditText? _hoursEditText;
    private EditText? _distanceEditText;
    private Toolbar? _toolbar;
    private TextView? _price;
    private TextView? _description;
    private MainButton? _calculateButton;
    private TextView? _packageTitle;
    private PricingFooterView? _pricingFooterView;

    private PricingPackageInformationView? _informationContainer;

    /// <summary>
    /// Kept in a field so OnDestroyView can detach the same delegate instance it attached.
    /// </summary>
    private PropertyChangedEventHandler? _viewModelPropertyChangedHandler;

    public override bool UseXForClose => true;

    public override void OnDestroyView()
    {
        // Detaching stops the view model from calling into views that are being torn down;
        // clearing the field afterwards makes a second call do nothing.
        if (_viewModelPropertyChangedHandler != null && ViewModel != null!)
        {
            ViewModel.PropertyChanged -= _viewModelPropertyChangedHandler;
        }
        _viewModelPropertyChangedHandler = null;
        base.OnDestroyView();
    }

    public override View OnCreateView(LayoutInflater? inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);

        var rootView = this.BindingInflate(2131558794, null);
        SetupNavigationBar(rootView, 2131362721, "PricingPackagesCustomViewModel.Title".GetTranslated());
        // The listener runs on every layout pass of the inflated tree, including passes caused by
        // the keyboard resizing the window.
        rootView.ViewTreeObserver?.AddOnGlobalLayoutListener(this);
        return rootView;
    }

    // Scroll the focused input above the footer when the keyboard is shown
    public void OnGlobalLayout()
    {
        if (View == null!)
        {
            return;
        }

        // The separator is visible only while the content can still scroll down. This reads fields
        // assigned in SetBindings, which must have run before this line is reached.
        _footerSeparator!.Visibility = _contentScrollView!.CanScrollVertically(1)
            ? ViewStates.Visible
            : ViewStates.Invisible;
        
        if (!_isCheckForScrollNeeded)
        {
            return;
        }

        // Keyboard check: the root is taller than this view by more than 200 dp only while
        // something has shrunk the view. Example at density 3: a 2400 px root and a 1500 px view
        // differ by 900 px, which is more than 600 px, so the check proceeds. Otherwise the flag
        // stays set for a later pass.
        if (View.RootView.Height - View.Height <= DensityHelper.DpToPx(200, Context!)) return;
        // Keyboard is opened
        _isCheckForScrollNeeded = false;

        var inputCoordinates = new int[2];
        var footerCoordinates = new int[2];
        _focusedInput!.GetLocationOnScreen(inputCoordinates);
        _footerSeparator!.GetLocationOnScreen(footerCoordinates);

        // Scrolls only when the input's bottom edge lies below the separator's top. Example at
        // density 3: input top 1200, height 150, separator top 1250. Since 1250 < 1350, it scrolls
        // by 1200 - 1250 + 150 + 48 = 148 px, leaving the box 16 dp above the separator.
        if (footerCoordinates[1] < inputCoordinates[1] + _focusedInput.Height)
        {
            _contentScrollView.SmoothScrollBy(0, inputCoordinates[1] - footerCoordinates[1] + _focusedInput.Height + DensityHelper.DpToPx(BottomMarginToKeyboard, Context!));    
        }
    }
    
    protected override void SetBindings()
    {
        if (View == null! || ViewModel == null!)
        {
            return;
        }
        
        var bindingSet = this.CreateBindingSet<PricingPackagesCustomView, PricingPackagesCustomViewModel>();
        
        // The footer gets a view model only when one exists. Its pre-click actions hide the
        // keyboard and ask the root view for focus, so an edit text can lose focus and have its
        // tint cleared through OnEditTextFocusChanged.
        _pricingFooterView = View.FindViewById<PricingFooterView>(2131362719)!;
        if (ViewModel.PricingFooterViewModel != null!)
        {
            _pricingFooterView.SetViewModel(ViewModel.PricingFooterViewModel);    
        }
            
        _pricingFooterView.SetSeparatorVisibility(false);
        _pricingFooterView.SetActionButtonPreClickAction(() =>
        {
            HideKeyboard();
            View.RequestFocus();
        });
        _pricingFooterView.SetCardButtonPreClickAction(() =>
        {
            HideKeyboard();
            View.RequestFocus();
        });
        
        View.FindViewById<TextView>(2131362119)!.Text = "PricingPackagesCustomViewModel.DaysSuffix".GetTranslated();
        View.FindViewById<TextView>(2131362363)!.Text = "PricingPackagesCustomViewModel.HoursSuffix".GetTranslated();
        View.FindViewById<TextView>(2131362540)!.Text = "PricingPackagesCustomViewModel.MinutesSuffix".GetTranslated();
        View.FindViewById<TextView>(2131362160)!.Text = "PricingPackagesCustomViewModel.DistanceSuffix".GetTranslated();
        View.FindViewById<TextView>(2131362846)!.Text = "PricingPackagesCustomViewModel.SavingsSubtitle".GetTranslated();

        bindingSet.Bind(View.FindViewById<TextView>(2131362847)!)
            .To(vm => vm.SavingsOverPayAsYouGoFormatted);

        _price = View.FindViewById<TextView>(2131362705)!;
        bindingSet.Bind(_price!)
            .To(vm => vm.PackagePriceLabel);

        _packageTitle = View.FindViewById<TextView>(2131362634)!;
        bindingSet.Bind(_packageTitle)
            .To(vm => vm.PackageTitleLabel);

        _description = View.FindViewById<TextView>(2131362126)!;
        bindingSet.Bind(_description).ToFlyLocalizationId("Description");
        
        var daysEditText = View.FindViewById<EditText>(2131362117)!;
        bindingSet.Bind(daysEditText).For(t => t.Text).To(vm => vm.DaysInput);

        _hoursEditText = View.FindViewById<EditText>(2131362361)!;
        bindingSet.Bind(_hoursEditText).For(t => t.Text).To(vm => vm.HoursInput);
        
        var minutesEditText = View.FindViewById<EditText>(2131362538)!;
        bindingSet.Bind(minutesEditText).For(t => t.Text).To(vm => vm.MinutesInput);
        
        _distanceEditText = View.FindViewById<EditText>(2131362158)!;
        bindingSet.Bind(_distanceEditText).For(t => t.Text).To(vm => vm.DistanceInput);

        _calculateButton = View.FindViewById<MainButton>(2131361940)!;
        bindingSet.Bind(_calculateButton).For(t => t.Text).ToFlyLocalizationId("CalculatePrice");
        
        // Enabled and Alpha combine the same two flags, so the button is dimmed exactly when it
        // cannot be pressed. Alpha is converted from bool to float and only flows from the view
        // model to the view.
        bindingSet.Bind(_calculateButton).For(t => t.Enabled).ByCombining("And",
            vm => vm.IsValid,
            vm => vm.IsNotLoading);

        bindingSet.Bind(_calculateButton)
            .For(t => t.Alpha)
            .ByCombining("And", vm => vm.IsValid, vm => vm.IsNotLoading)
            .WithConversion<BooleanToFloatValueConverter>()
            .OneWay();

        // Hides the keyboard and pulls focus off the inputs before awaiting the command. The
        // IsLoading and package changes that follow drive the layout through the handler below.
        _calculateButton.Click += async (_, _) =>
        {
            HideKeyboard();
            View.RequestFocus();
            await ViewModel.GetPriceOfCustomPackageCommand.ExecuteAsync();
        };

        // The information view is placed in its container now but stays hidden until a package is
        // calculated.
        _informationContainer = new PricingPackageInformationView(Context!, ViewModel.InformationVm);
        _informationContainer.Visibility = ViewStates.Gone;
        LoadPackageInformation(_informationContainer);
        
        bindingSet.Apply();

        _contentScrollView = View.FindViewById<ScrollView>(2131362079)!;
        _footerSeparator = View.FindViewById<FrameLayout>(2131362281)!;
        _toolbar = View.FindViewById<Toolbar>(2131362721)!;
        // Colours are parsed from string resources. The empty-price colour stays local because
        // only the handler below uses it.
        _focusedBackgroundTint = ColorStateList.ValueOf(Color.ParseColor(Resources!.GetString(2131099659)));
        _calculatedPriceTextColor = ColorStateList.ValueOf(Color.ParseColor(Resources.GetString(2131099657)));

        var emptyPriceTextColor = ColorStateList.ValueOf(Color.ParseColor(Resources.GetString(2131099658)));

        var daysInputBackground = View.FindViewById<FrameLayout>(2131362118)!;
        var hoursInputBackground = View.FindViewById<FrameLayout>(2131362362)!;
        var minutesInputBackground = View.FindViewById<FrameLayout>(2131362539)!;
        var distanceInputBackground = View.FindViewById<FrameLayout>(2131362159)!;

        var loadingIndicator = View.FindViewById<Com.Airbnb.Lottie.LottieAnimationView>(2131362461)!;
        var savingsGroup = View.FindViewById<Group>(2131362845)!;
        
        // Each edit text tints its own background box on focus. Tapping the box opens the keyboard
        // on the matching edit text, so the whole box acts as the tap target.
        daysEditText.FocusChange += (_, e) => OnEditTextFocusChanged(daysInputBackground, e);
        _hoursEditText.FocusChange += (_, e) => OnEditTextFocusChanged(hoursInputBackground, e);
        minutesEditText.FocusChange += (_, e) => OnEditTextFocusChanged(minutesInputBackground, e);
        _distanceEditText.FocusChange += (_, e) => OnEditTextFocusChanged(distanceInputBackground, e);

        daysInputBackground.Click += (_, _) => ShowKeyboard(daysEditText);
        hoursInputBackground.Click += (_, _) => ShowKeyboard(_hoursEditText);
        minutesInputBackground.Click += (_, _) => ShowKeyboard(minutesEditText);
        distanceInputBackground.Click += (_, _) => ShowKeyboard(_distanceEditText);

        // These run only after every view is found: the keyboard check needs the hours and
        // distance fields, and the initial state needs the price, description, button, title,
        // footer and information views.
        CheckShouldOpenKeyboard();
        SetViewInitialState();

        _contentScrollView.ScrollChange += OnContentScrollViewOnScrollChange;

        // The savings group is shown up front only when a finished result with savings already
        // exists; later changes go through the handler.
        if (!ViewModel.IsLoading &&
            ViewModel.SelectedCustomPricingPackage != null! &&
            ViewModel.IsSavingsOverPayAsYouGoVisible)
        {
            savingsGroup.Visibility = ViewStates.Visible;
        }

        // A package reset to null while not loading goes straight to the empty layout. Apart from
        // that, only IsLoading changes are handled: loading shows the spinner, finishing without a
        // package restores the empty layout, and finishing with one shows title, footer,
        // information and optionally savings.
        _viewModelPropertyChangedHandler = (_, e) =>
        {
            if (e.PropertyName == nameof(ViewModel.SelectedCustomPricingPackage) &&
                ViewModel is { IsLoading: false, SelectedCustomPricingPackage: null })
            {
                // Visibility changes made after this call animate over 200 ms.
                TransitionManager.BeginDelayedTransition((View as ViewGroup)!, new AutoTransition().SetDuration(200));
                _price!.SetTextColor(emptyPriceTextColor);
                _packageTitle!.Visibility = ViewStates.Gone;
                _pricingFooterView!.Visibility = ViewStates.Gone;
                _informationContainer!.Visibility = ViewStates.Gone;
                _description!.Visibility = ViewStates.Visible;
                _calculateButton!.Visibility = ViewStates.Visible;
                savingsGroup.Visibility = ViewStates.Gone;
                return;
            }

            if (e.PropertyName != nameof(ViewModel.IsLoading))
            {
                return;
            }

            TransitionManager.BeginDelayedTransition((View as ViewGroup)!, new AutoTransition().SetDuration(200));
            
            if (ViewModel.IsLoading)
            {
                // Invisible rather than Gone keeps the price's space, so the layout does not jump
                // while the spinner shows.
                _price!.Visibility = ViewStates.Invisible;
                _packageTitle!.Visibility = ViewStates.Gone;
                _description!.Visibility = ViewStates.Gone;
                loadingIndicator.Visibility = ViewStates.Visible;
                savingsGroup.Visibility = ViewStates.Gone;
                return;
            }

            loadingIndicator.Visibility = ViewStates.Gone;
            _price!.Visibility = ViewStates.Visible;
            if (ViewModel.SelectedCustomPricingPackage == null!)
            {
                _price!.SetTextColor(emptyPriceTextColor);
                _pricingFooterView!.Visibility = ViewStates.Gone;
                _description!.Visibility = ViewStates.Visible;
                _calculateButton!.Visibility = ViewStates.Visible;
                savingsGroup.Visibility = ViewStates.Gone;
                return;
            }
                
            _price!.SetTextColor(_calculatedPriceTextColor!);
            _calculateButton!.Visibility = ViewStates.Gone;
            _packageTitle!.Visibility = ViewStates.Visible;
            _pricingFooterView!.Visibility = ViewStates.Visible;
            _informationContainer!.Visibility = ViewStates.Visible;
            // Savings show only when the view model marks them visible for this result.
            savingsGroup.Visibility = ViewModel.IsSavingsOverPayAsYouGoVisible ? ViewStates.Visible : ViewStates.Gone;
        };
        ViewModel.PropertyChanged += _viewModelPropertyChangedHandler;
    }

    /// <summary>
    /// Applies the calculated layout when a package already exists at binding time, because the
    /// handler only reacts to later changes. The null-conditional calls skip any field that is
    /// still null.
    /// </summary>
    private void SetViewInitialState()
    {
        if (ViewModel?.SelectedCustomPricingPackage == null)
        {
            return;
        }
        
        // Set calculated state
        _price?.SetTextColor(_calculatedPriceTextColor!);
        _description?.SetVisibility(ViewStates.Gone);
        _calculateButton?.SetVisibility(ViewStates.Gone);
        _packageTitle?.SetVisibility(ViewStates.Visible);
        _pricingFooterView?.SetVisibility(ViewStates.Visible);
        _informationContainer?.SetVisibility(ViewStates.Visible);
    }

    private void OnContentScrollViewOnScrollChange(object? _, View.ScrollChangeEventArgs e)
    {
        if (_toolbar != null!)
        {
            _toolbar.Elevation = e.ScrollY == 0 ? 0 : DensityHelper.DpToPx(ToolbarElevationScrolled, Context!);
        }

        // Same separator rule as OnGlobalLayout; if the scroll view is null, the separator
        // defaults to visible.
        _footerSeparator?.SetVisibility(_contentScrollView?.CanScrollVertically(1) ?? true ? ViewStates.Visible : ViewStates.Invisible);
    }

    private void CheckShouldOpenKeyboard()
    {
        // The keyboard opens only when requested and prefilled values exist. A Duration focus
        // field targets hours, and any other value targets distance.
        if (!ViewModel.ShouldOpenKeyboard || ViewModel.PrefilledValues == null!)
        {
            /* Nothing to focus here */
        }
        else if (ViewModel.PrefilledValues.FocusField == CustomPackageFocusField.Duration)
        {
            ShowKeyboard(_hoursEditText!);
        }
        else
        {
            ShowKeyboard(_distanceEditText!);      
        }
    }

    private void LoadPackageInformation(View view)
    {
        var linearLayout = View!.FindViewById<LinearLayout>(2131362723)!;
        var tickCol = View.FindViewById<Group>(2131362235);
        
        // Emptying the container first leaves exactly one information view after each call; the
        // tick group is shown alongside it.
        linearLayout.RemoveAllViews();
        tickCol!.Visibility = ViewStates.Visible;
        linearLayout.AddView(view);
    }

    private void OnEditTextFocusChanged(FrameLayout inputBackground, View.FocusChangeEventArgs focusChangeEventArgs)
    {
        if (focusChangeEventArgs.HasFocus)
        {
            // Focus gain arms the scroll check for the next layout pass with the keyboard open.
            // Focus loss only clears the tint and leaves the flag as it was.
            _isCheckForScrollNeeded = true;
            _focusedInput = inputBackground;
            inputBackground.BackgroundTintList = _focusedBackgroundTint;
        }
        else
        {
            inputBackground.BackgroundTintList = null!;
        }
    }
}
