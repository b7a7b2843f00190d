/*
 * Shows a pricing package's details as a fragment that goes on the back stack and has custom enter
 * and exit animations. After the layout is inflated, SetBindings looks up the views and binds the
 * title, prices, promo badge and loading state to the view model. It also puts a package
 * information view into a dynamic container and wires up the toolbar and back button. A view model
 * property-change subscription moves the title constraints once loading ends and swaps in the
 * relocation banner. That subscription is kept in a field so OnDestroyView can remove it.
 */
using Android.OS;
using Android.Views;
using MelriFen.Android.Converters;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.ComponentModel;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views.Misc.Pricing
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, EnterAnimation = Resource.Animation.Pricing_Fragment_Enter, ExitAnimation = Resource.Animation.Pricing_Fragment_Exit, PopEnterAnimation = Resource.Animation.Pricing_Fragment_PopEnter, PopExitAnimation = Resource.Animation.Pricing_Fragment_PopExit, AddToBackStack = true)]
    public class PricingPackageDetailsView : BaseFragment<PricingPackageDetailsViewModel>
    {
        /// <summary>
        /// Kept so the same delegate instance can be unsubscribed later, because a new lambda would
        /// not match the one that was added.
        /// </summary>
        private PropertyChangedEventHandler _viewModelPropertyChanged;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is not used; the returned view comes from BindingInflate so its
            // layout bindings attach to this fragment's binding context.
            base.OnCreateView(inflater, container, savedInstanceState);

            return this.BindingInflate(Resource.Layout.PricingPackageDetailsView, null);
        }

        /// <summary>
        /// Detaches the view model handler before the base teardown, so a view model that outlives
        /// this view no longer calls back into it.
        /// </summary>
        public override void OnDestroyView()
        {
            if (_viewModelPropertyChanged != null && ViewModel != null)
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
            _viewModelPropertyChanged = null;

            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            // Every lookup and binding below needs both the inflated view and the view model, so
            // without either nothing is set up.
            if (this.View == null || ViewModel == null)
                return;

            var footerView = this.View.FindViewById<PricingFooterView>(Resource.Id.vwFooter);

            // When the view model supplies no footer model, the footer keeps whatever model it
            // already had.
            if (ViewModel.PricingFooterViewModel != null)
            {
                footerView?.SetViewModel(ViewModel.PricingFooterViewModel);
            }

            var set = this.CreateBindingSet<PricingPackageDetailsView, PricingPackageDetailsViewModel>();

            var promoWrapper = this.View.FindViewById(Resource.Id.promoWrapper);
            // The Or combination shows the promo area when either flag is true; for example,
            // IsPromotion false with IsRelocation true still gives a visible wrapper.
            set.Bind(promoWrapper)
                .For(t => t.Visibility)
                .ByCombining("Or", vm => vm.IsPromotion, vm => vm.IsRelocation)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var promoBadgeTitle = View.FindViewById<TextView>(Resource.Id.tvPromoBadgeTitle);
            set.Bind(promoBadgeTitle)
                .For(t => t.Text)
                .To(vm => vm.PromoBadgeTitle);

            var title = this.View.FindViewById<TextView>(Resource.Id.tvTitle);
            set.Bind(title).For(t => t.Text)
                .To(vm => vm.Title);

            var packagePrice = View.FindViewById<TextView>(Resource.Id.tvPackagePrice);
            set.Bind(packagePrice).For(t => t.Text)
                .To(vm => vm.PackagePrice);
            set.Bind(packagePrice).For(t => t.Visibility)
                .To(vm => vm.PackagePriceVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var defaultPackagePrice = View.FindViewById<TextView>(Resource.Id.packagePriceWithoutDiscount);
            set.Bind(defaultPackagePrice).For(t => t.Text)
                .To(vm => vm.DefaultPackagePrice);
            // The price without discount is shown only for relocation, whatever the promotion flag
            // says.
            set.Bind(defaultPackagePrice).For(t => t.Visibility)
                .To(vm => vm.IsRelocation)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var descriptionLabel = this.View.FindViewById<TextView>(Resource.Id.tvDescription);
            set.Bind(descriptionLabel).For(t => t.Text)
                .To(vm => vm.Description);

            // Built from the information view model before the bindings are applied, then placed
            // in the dynamic container by PopulatePricingDetails.
            var pricingDetailsView = new PricingPackageInformationView(this.Context, ViewModel.InformationVm);

            var nestedScrollView = this.View.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            // Reads the same IsLoading source as the progress views below, but passes true as the
            // converter parameter, which the progress frame and bar do not.
            set.Bind(nestedScrollView).For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            var frameProgress = this.View.FindViewById<FrameLayout>(Resource.Id.frameProgress);
            set.Bind(frameProgress).For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var progressBar = this.View.FindViewById<ProgressBar>(Resource.Id.progressBar);
            set.Bind(progressBar).For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            // Adds the toolbar title and back button bindings to this set, so it has to run before
            // Apply.
            SetUpNavigationBar(set);

            PopulatePricingDetails(pricingDetailsView);

            // Apply activates every binding collected in the set, including those added by
            // SetUpNavigationBar.
            set.Apply();

            // Handles a flag that is already true at setup, because the handler below only reacts
            // to later changes.
            if (ViewModel.IsRelocation)
            {
                this.View.FindViewById<ImageView>(Resource.Id.mainImage).SetImageResource(Resource.Drawable.relocation_promotion_banner);
            }

            // This handler replaces any earlier one and is removed when the view is destroyed.
            if (_viewModelPropertyChanged != null)
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
            _viewModelPropertyChanged = (_, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(PricingPackageDetailsViewModel.IsLoading):
                        // Constraints are adjusted only on the change to not loading, when
                        // IsPromotion and IsRelocation are read to choose which view sits below
                        // the title.
                        if (!ViewModel.IsLoading)
                        {
                            AdjustTitleConstraints();
                        }
                        break;
                    case nameof(PricingPackageDetailsViewModel.IsRelocation):
                        if (ViewModel.IsRelocation)
                        {
                            this.View.FindViewById<ImageView>(Resource.Id.mainImage).SetImageResource(Resource.Drawable.relocation_promotion_banner);
                        }
                        break;
                };
            };
            ViewModel.PropertyChanged += _viewModelPropertyChanged;
        }

        private void SetUpNavigationBar(MvxFluentBindingDescriptionSet<PricingPackageDetailsView, PricingPackageDetailsViewModel> set)
        {
            var toolbar = this.View.FindViewById<ConstraintLayout>(Resource.Id.layoutToolbar);
            var toolbarTitle = this.View.FindViewById<TextView>(Resource.Id.tvToolbarTitle);
            set.Bind(toolbarTitle).For(t => t.Text).To(vm => vm.Title);
            var toolbarSep = this.View.FindViewById(Resource.Id.toolbarSep);
            // Both start hidden, and the call below at once replaces Gone with Visible or
            // Invisible based on the current scroll offset.
            toolbarTitle.Visibility = toolbarSep.Visibility = ViewStates.Gone;

            var nestedScrollView = this.View.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            // Recomputed on every scroll, so the toolbar title and separator appear once the
            // content has scrolled past the toolbar's height.
            nestedScrollView.ScrollChange += (_, e) =>
            {
                SetToolbarElementsVisibility(toolbarTitle, toolbarSep, e.ScrollY, toolbar.Height);
            };
            SetToolbarElementsVisibility(toolbarTitle, toolbarSep, nestedScrollView.ScrollY, toolbar.Height);

            var imgBack = this.View.FindViewById<ImageView>(Resource.Id.imgBack);
            set.Bind(imgBack).For(t => t.BindClick()).To(vm => vm.BackCommand);
        }

        /// <summary>
        /// The comparison is strict: with a 150 px toolbar, ScrollY 150 keeps both invisible and
        /// 151 shows them. Invisible rather than Gone keeps their space in the toolbar layout.
        /// </summary>
        private void SetToolbarElementsVisibility(TextView toolbarTitle, global::Android.Views.View toolbarSep, int scrollY, int toolbarHeight)
        {
            toolbarTitle.Visibility = toolbarSep.Visibility = scrollY > toolbarHeight ? ViewStates.Visible : ViewStates.Invisible;
        }

        private void AdjustTitleConstraints()
        {
            var constraintSet = new ConstraintSet();
            var constraintLayout = this.View.FindViewById<ConstraintLayout>(Resource.Id.headerContainer);
            constraintSet.Clone(constraintLayout);
            // Clone copies the header's current constraints, so only this one connection changes.
            // The promo wrapper is pinned 20 units under the title when promotion or relocation
            // applies; otherwise the description is.
            constraintSet.Connect(ViewModel.IsPromotion || ViewModel.IsRelocation ? Resource.Id.promoWrapper : Resource.Id.tvDescription, ConstraintSet.Top,
                Resource.Id.tvTitle, ConstraintSet.Bottom, 20);
            constraintSet.ApplyTo(constraintLayout);
        }

        private void PopulatePricingDetails(global::Android.Views.View view)
        {
            var frame = this.View.FindViewById<LinearLayout>(Resource.Id.vwDynamicContainer);
            // Clearing first means a repeated SetBindings replaces the information view instead of
            // stacking a second one.
            frame.RemoveAllViews();
            frame.AddView(view);
        }
    }
}
