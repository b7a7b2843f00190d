/*
 * Builds the Android panel that summarizes a pricing package, bound to a
 * PricingPackageInformationViewModel. The constructor sets the data context, inflates the layout,
 * sets fixed translated labels, binds the duration, distance, fee, visibility and click
 * properties, and applies the binding set. Extra-information rows are rebuilt from the view
 * model's list, and the first wrapper gets an orange top background and a top margin when included
 * values are shown outside the fines-and-damages breakdown. A PropertyChanged handler reruns the
 * row rebuild, the wrapper adjustment and the button-group visibility when the matching properties
 * change.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Misc.Pricing;

public class PricingPackageInformationView : MvxConstraintLayout
{
    /// <summary>
    /// Gap in dp above the first wrapper, converted to pixels for the current context in
    /// AdjustWrapperIfNeeded.
    /// </summary>
    private const int SpaceBetweenWrappers = 8;

    private readonly PricingPackageInformationViewModel _viewModel;
    private global::Android.Views.View _view;
    /// <summary>
    /// Height in dp of the empty spacer view added after a row flagged IsLast.
    /// </summary>
    private const int BottomMargin = 16;

    public PricingPackageInformationView(Context context, PricingPackageInformationViewModel vm) : base(context, null)
    {
        _viewModel = vm;

        // The data context is assigned before Initialize, so the bindings created and applied
        // there resolve against this view model.
        DataContext = _viewModel;
        Initialize(context);
    }

    private void Initialize(Context context)
    {
        // Inflate attaches the layout to this view, and every later lookup goes through the
        // returned _view.
        _view = Inflate(context, Resource.Layout.view_pricing_package_information, this);
        var bindingSet = this.CreateBindingSet<PricingPackageInformationView, PricingPackageInformationViewModel>();

        // Looked up once and captured by the PropertyChanged handler below, so each later
        // adjustment targets the same view.
        var firstWrapper = _view.FindViewById<global::Android.Views.View>(Resource.Id.firstWrapper);

        // These labels are set once from translation keys rather than bound, so nothing in this
        // class refreshes them later.
        _view.FindViewById<TextView>(Resource.Id.durationTitle).Text = "PricingPackageInformationViewModel.PackageSummary".GetTranslated();
        _view.FindViewById<TextView>(Resource.Id.additionalPayments).Text = "PricingPackageInformationViewModel.AdditionalPayments".GetTranslated();
        _view.FindViewById<TextView>(Resource.Id.beeChillTitle).Text = "PricingPackageInformationViewModel.BeeChillTitle".GetTranslated();
        _view.FindViewById<TextView>(Resource.Id.showAll).Text = "PricingPackageInformationViewModel.ShowAll".GetTranslated();
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.durationTextView)).For(t => t.Text).To(vm => vm.DurationTitle);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.distanceTextView)).For(t => t.Text).To(vm => vm.DistanceTitle);
        bindingSet.Bind(_view.FindViewById<ImageView>(Resource.Id.matrixHelpImage)).For(t => t.BindClick()).To(vm => vm.ShowOopsyFeePopoverCommand);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.showAll)).For(t => t.BindClick()).To(vm => vm.OpenFinesAndDamagesViewCommand);

        var incluedTv = _view.FindViewById<TextView>(Resource.Id.beeChillValue);
        // This binding passes true as the converter parameter, unlike the later IsIncludedVisible
        // bindings that pass none, so the converter maps the flag to visibility differently here.
        bindingSet.Bind(incluedTv).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>(true);
        bindingSet.Bind(incluedTv).For(t => t.Text).To(vm => vm.BeeChillValue);

        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.includedMinutesText)).For(t => t.Text).To(vm => vm.DurationMinutesText);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.includedHoursText)).For(t => t.Text).To(vm => vm.DurationHoursText);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.includedDaysText)).For(t => t.Text).To(vm => vm.DurationDayText);

        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.includedMinutesValue)).For(t => t.Text).To(vm => vm.DurationMinutesValue);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.includedHoursValue)).For(t => t.Text).To(vm => vm.DurationHoursValue);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.includedDaysValue)).For(t => t.Text).To(vm => vm.DurationDayValue);

        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.kilometersTextView)).For(t => t.Text).To(vm => vm.DistanceText);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.kilometersValue)).For(t => t.Text).To(vm => vm.DistanceValue);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.tripStartFinishFeeValue)).For(t => t.Text).To(vm => vm.TripStartFinishFeeValue);
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.crossCountryExtraFeeValue)).For(t => t.Text).To(vm => vm.CrossCountryValue);

        var tripStartFinishTextView = _view.FindViewById<TextView>(Resource.Id.tripStartFinishFeeTitle);
        // The command instance is read from the view model at this moment and handed over
        // directly, not through the binding set.
        tripStartFinishTextView.AddOrangeFloatingIcon("PricingPackageInformationViewModel.TripStartTitle".GetTranslated(), _viewModel.ShowParkingFeePopoverCommand);

        var crossCountryTextView = _view.FindViewById<TextView>(Resource.Id.crossCountryExtraFeeTitle);
        crossCountryTextView.AddOrangeFloatingIcon("PricingPackageInformationViewModel.CrossCountryTitle".GetTranslated(), _viewModel.ShowCrossCountryFeePopoverCommand);

        _view.FindViewById<TextView>(Resource.Id.otherFeesTitle).Text = "PricingPackageInformationViewModel.OtherFeesTitle".GetTranslated();
        _view.FindViewById<TextView>(Resource.Id.otherFeesDescription).Text = "PricingPackageInformationViewModel.OtherFeesDescription".GetTranslated();

        bindingSet.Bind(_view.FindViewById<ImageView>(Resource.Id.kilimetresQuestionImage)).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>();
        bindingSet.Bind(_view.FindViewById<ImageView>(Resource.Id.minutesQuestionImage)).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>();
        bindingSet.Bind(_view.FindViewById<ImageView>(Resource.Id.daysQuestionImage)).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>();

        var includedBeeChillTextView = _view.FindViewById<TextView>(Resource.Id.includedValue);
        bindingSet.Bind(includedBeeChillTextView).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>();
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.durationHoursIncludedValue)).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>();
        bindingSet.Bind(_view.FindViewById<TextView>(Resource.Id.distanceIncludedValue)).For(t => t.Visibility).To(vm => vm.IsIncludedVisible).WithConversion<BooleanToVisibiltyValueConverter>();
        // The chained assignment gives the same translated text to all three views, and their
        // visibility comes from the bindings declared just above.
        includedBeeChillTextView.Text = _view.FindViewById<TextView>(Resource.Id.durationHoursIncludedValue).Text = _view.FindViewById<TextView>(Resource.Id.distanceIncludedValue).Text = "PricingPackageInformationViewModel.Included".GetTranslated();
        // Apply activates every binding declared above, so any Bind call added after this line
        // would not take effect.
        bindingSet.Apply();

        // Called once here because the handler below only reacts to later changes of the list.
        PopulateExtraInformation();

        AdjustWrapperIfNeeded(firstWrapper);

        // The button group is hidden only for the FinesAndDamages breakdown; the handler repeats
        // this same test when BreakdownLocation changes.
        _view.FindViewById<Group>(Resource.Id.buttonGroup).Visibility = _viewModel.BreakdownLocation is PricingBreakdownLocation.FinesAndDamages ? ViewStates.Gone : ViewStates.Visible;
        // The handler is an anonymous lambda that is never unsubscribed, so it stays attached for
        // as long as the view model keeps its event list.
        _viewModel.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(PricingPackageInformationViewModel.ExtraInformationList))
            {
                PopulateExtraInformation();
            }
            // Both properties feed the condition inside AdjustWrapperIfNeeded, so a change to
            // either one rechecks it.
            if(e.PropertyName is nameof(PricingPackageInformationViewModel.IsIncludedVisible) or nameof(PricingPackageInformationViewModel.BreakdownLocation)) 
            {
                AdjustWrapperIfNeeded(firstWrapper);
            }

            if(e.PropertyName is nameof(PricingPackageInformationViewModel.BreakdownLocation)) 
            {
                _view.FindViewById<Group>(Resource.Id.buttonGroup).Visibility = _viewModel.BreakdownLocation is PricingBreakdownLocation.FinesAndDamages ? ViewStates.Gone : ViewStates.Visible;
            }
        };
    }

    /// <summary>
    /// Changes are applied only while included values are visible and the location is not
    /// FinesAndDamages; nothing is reset when the condition turns false, so a background and margin
    /// set earlier stay in place.
    /// </summary>
    private void AdjustWrapperIfNeeded(global::Android.Views.View firstWrapper)
    {
        if (_viewModel.IsIncludedVisible && _viewModel.BreakdownLocation is not PricingBreakdownLocation.FinesAndDamages)
        {
            var background = firstWrapper.Context.GetDrawable(Resource.Drawable.button_round_top_orange_radius_4_no_bottom);
            firstWrapper.Background = background;

            // The cast uses as, so the margin change depends on the wrapper sitting directly
            // inside a ConstraintLayout.
            var layout = firstWrapper.LayoutParameters as ConstraintLayout.LayoutParams;
            layout.TopMargin = DensityHelper.DpToPx(SpaceBetweenWrappers, firstWrapper.Context);
            // Assigning the parameters back is what makes the view pick up the new margin.
            firstWrapper.LayoutParameters = layout;
        }
    }

    /// <summary>
    /// Rebuilds the row list from scratch on every call, adding one
    /// PricingPackageExtraInformationView per item plus a spacer after each item flagged IsLast.
    /// </summary>
    private void PopulateExtraInformation()
    {
        var linearLayout = _view.FindViewById<LinearLayout>(Resource.Id.extraWrapper);

        // Clearing first keeps repeated calls from duplicating rows, and it also leaves the
        // container empty when the list has become null.
        linearLayout.RemoveAllViews();

        if (_viewModel.ExtraInformationList == null)
        {
            return;
        }

        foreach (var extraInformation in _viewModel.ExtraInformationList)
        {
            // Each row is a new view filled through UpdateData; existing row views are never
            // reused.
            var extraInfo = new PricingPackageExtraInformationView(_view.Context);
            extraInfo.UpdateData(extraInformation);
            linearLayout.AddView(extraInfo);

            // For three items where only the third is flagged IsLast, the container ends with four
            // children: three rows and one spacer of BottomMargin dp. If several items were
            // flagged, each would get its own spacer.
            if (extraInformation.IsLast)
            {
                var emptyView = new global::Android.Views.View(linearLayout.Context);
                var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DensityHelper.DpToPx(BottomMargin, emptyView.Context));
                emptyView.LayoutParameters = layoutParams;
                linearLayout.AddView(emptyView);
            }
        }
    }
}
