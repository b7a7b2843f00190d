/*
 * Shows a pricing package screen as an MvvmCross fragment over the Android content frame, pushed
 * onto the back stack with slide animations. After the layout is inflated with bindings,
 * SetBindings binds texts and visibilities, gives the duration, distance and special-offer
 * horizontal lists their view model collections, and links both close buttons to BackCommand. The
 * view model's PropertyChanged event then drives adapter refreshes, a one-time scroll to the
 * selected matrix entry in each list, and the animated savings section; OnDestroyView detaches
 * that handler. Scrolling the page past a threshold swaps the plain close button for a circular
 * one that fades in.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Views;
using Com.Airbnb.Lottie;
using AndroidX.Core.Widget;
using System.Linq;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Transitions;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Misc.Pricing
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.SlideInFragmentAnimation,
        ExitAnimation = Resource.Animation.SlideOutFragmentAnimation,
        PopEnterAnimation = Resource.Animation.SlideInPopFragmentAnimation,
        PopExitAnimation = Resource.Animation.SlideOutPopFragmentAnimation)]
    public class PricingPackageView : BaseFragment<PricingPackageViewModel>
    {
        /// <summary>
        /// Duration in milliseconds, shared by the close-button fade and the savings section
        /// transition.
        /// </summary>
        private const int AnimationSpeed = 250;
        /// <summary>
        /// Scroll offset, as reported by the NestedScrollView ScrollChange event, at which the
        /// plain close button stops being clickable and the circular one fades in.
        /// </summary>
        private const int ScrolledY = 150;
        private const float MatrixItemWidth = 76; // Dp

        /// <summary>
        /// Layout managers of the two horizontal matrix lists, kept in fields so
        /// ScrollToSelectedMatrixItem can position the selected entry once data arrives.
        /// </summary>
        private LinearLayoutManager _pricingPackagesMatrixDurationsRecyclerViewLinearManager;
        private LinearLayoutManager _pricingPackagesMatrixDistancesRecyclerViewLinearManager;
        /// <summary>
        /// Cleared on the first reported change of the duration items, so only that first load
        /// scrolls to the selected entry and later refreshes leave the user's scroll position
        /// alone; the distance flag below does the same for the distance list.
        /// </summary>
        private bool _isInitialMatrixDurationCollectionViewLoad = true;
        /// <summary>
        /// Kept so OnDestroyView can detach the exact delegate that SetBindings attached.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _viewModelPropertyChanged;
        private bool _isInitialMatrixDistanceCollectionViewLoad = true;
        private Group _savingsGroup;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call's result is not used; the returned view is the one inflated through
            // MvvmCross, so bindings declared in the layout attach to this fragment's binding
            // context.
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.pricingpackages, null);
        }

        protected override void SetBindings()
        {
            // With either missing nothing is bound and no PropertyChanged handler is attached,
            // which OnDestroyView tolerates because the stored handler stays null.
            if (View is null || ViewModel is null)
                return;

            PricingFooterView pricingFooterView = View.FindViewById<PricingFooterView>(Resource.Id.pricingFooterView);
            if (ViewModel.PricingFooterViewModel is not null)
            {
                // The footer is a separate control with its own view model, handed over directly
                // instead of bound.
                pricingFooterView?.SetViewModel(ViewModel.PricingFooterViewModel);
            }

            var bindingSet = this.CreateBindingSet<PricingPackageView, PricingPackageViewModel>();

            _savingsGroup = View.FindViewById<Group>(Resource.Id.savingsGroup);
            // Static translated labels are assigned once instead of bound.
            View.FindViewById<TextView>(Resource.Id.savingsSubtitleText).Text =
                "PricingPackageViewModel.SavingsSubtitle".GetTranslated();
            bindingSet.Bind(View.FindViewById<TextView>(Resource.Id.savingsAmountText))
                .To(vm => vm.SavingsOverPayAsYouGoFormatted);

            // Package Details   
            bindingSet.Bind(View.FindViewById<TextView>(Resource.Id.priceText)).To(vm => vm.PackagePriceLabel);
            bindingSet.Bind(View.FindViewById<TextView>(Resource.Id.packageTitleText)).To(vm => vm.PackageTitleLabel);

            // Special offers
            View.FindViewById<TextView>(Resource.Id.specialOffersTitleText).Text =
                "PricingPackageViewModel.SpecialOffersTitle".GetTranslated();

            // Skeleton
            bindingSet.Bind(View.FindViewById<FrameLayout>(Resource.Id.skeletonLayout)).For(t => t.Visibility)
                .To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(null);
            // The skeleton placeholder and the loader animation both follow IsLoading, so they
            // show and hide together.
            bindingSet.Bind(View.FindViewById<LottieAnimationView>(Resource.Id.loaderLottieView)).For(t => t.Visibility)
                .To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(null);
            bindingSet.Bind(View.FindViewById<Group>(Resource.Id.specialOffersGroup)).For(t => t.Visibility)
                .To(vm => vm.IsSpecialOffersVisible).WithConversion<BooleanToVisibiltyValueConverter>(null);

            // Matrix
            _pricingPackagesMatrixDurationsRecyclerViewLinearManager =
                new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);
            var pricingPackagesMatrixDurationsRecyclerView =
                View.FindViewById<PricingPackagesMatrixRecyclerView>(Resource.Id.pricingPackagesMatrixDurationsRecyclerView);
            pricingPackagesMatrixDurationsRecyclerView.SetLayoutManager(_pricingPackagesMatrixDurationsRecyclerViewLinearManager);
            // The collection is handed over once here; the PropertyChanged handler below calls
            // NotifyDataSetChanged when the view model reports a new value for it.
            pricingPackagesMatrixDurationsRecyclerView.ItemsSource = ViewModel.MatrixDurationItems;

            _pricingPackagesMatrixDistancesRecyclerViewLinearManager =
                new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);
            var pricingPackagesMatrixDistancesRecyclerView =
                View.FindViewById<PricingPackagesMatrixRecyclerView>(Resource.Id.pricingPackagesMatrixDistancesRecyclerView);
            pricingPackagesMatrixDistancesRecyclerView.SetLayoutManager(_pricingPackagesMatrixDistancesRecyclerViewLinearManager);
            pricingPackagesMatrixDistancesRecyclerView.ItemsSource = ViewModel.MatrixDistanceItems;

            var specialOffersRecyclerView =
                View.FindViewById<PricingPackagesPromotionsRecyclerView>(Resource.Id.specialOffersRecyclerView);
            specialOffersRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal,
                false));
            specialOffersRecyclerView.ItemsSource = ViewModel.PromotionItems;

            var closeBtn = View.FindViewById<ImageView>(Resource.Id.closeBtn);
            // Both close buttons run BackCommand; the scroll listener turns off clicks on the
            // plain one once the circular one takes over.
            bindingSet.Bind(closeBtn).For(t => t.BindClick()).To(vm => vm.BackCommand);

            var closeBtnCircular = View.FindViewById<FrameLayout>(Resource.Id.closeBtnCircular);
            bindingSet.Bind(closeBtnCircular).For(t => t.BindClick()).To(vm => vm.BackCommand);

            var nestedScrollView = View.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            // The circular close button starts invisible and is only faded in by the scroll
            // listener.
            closeBtnCircular.Alpha = 0;

            // The information view is built in code and becomes the only child of the
            // additional-fees container.
            var paymentFeeView = new PricingPackageInformationView(Context, ViewModel.InformationVm);
            PopulateAdditionalFees(paymentFeeView);

            // At ScrollY 149 the plain button stays clickable and the circular one fades toward 0;
            // at 151 the plain one is made not clickable and the circular one fades to 1; at
            // exactly 150 neither comparison holds, so the plain one is not clickable while the
            // circular one still heads to 0.
            nestedScrollView.ScrollChange += (_, e) =>
            {
                closeBtn.Clickable = e.ScrollY < ScrolledY;

                AnimateAlpha(closeBtnCircular, e.ScrollY > ScrolledY ? 1 : 0, AnimationSpeed);
            };

            // Activates every binding collected in the set above.
            bindingSet.Apply();

            // Matches the changed property to the list that shows it, because the collections were
            // handed to the adapters directly and are not bound; each matrix list also scrolls to
            // its selected entry the first time it is refreshed.
            _viewModelPropertyChanged = (_, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.MatrixDurationItems))
                {
                    pricingPackagesMatrixDurationsRecyclerView.Adapter.NotifyDataSetChanged();
                    
                    if(_isInitialMatrixDurationCollectionViewLoad)
                    {
                        _isInitialMatrixDurationCollectionViewLoad = false;
                        ScrollToSelectedMatrixItem(ViewModel.MatrixDurationItems,
                            _pricingPackagesMatrixDurationsRecyclerViewLinearManager);
                    }
                }
                else if (e.PropertyName == nameof(ViewModel.MatrixDistanceItems))
                {
                    pricingPackagesMatrixDistancesRecyclerView.Adapter.NotifyDataSetChanged();
                    if (_isInitialMatrixDistanceCollectionViewLoad)
                    {
                        _isInitialMatrixDistanceCollectionViewLoad = false;
                        ScrollToSelectedMatrixItem(ViewModel.MatrixDistanceItems,
                            _pricingPackagesMatrixDistancesRecyclerViewLinearManager);
                    }
                }
                else if (e.PropertyName == nameof(ViewModel.IsSavingsOverPayAsYouGoVisible))
                {
                    SetSavingsVisibility();
                }
                else if (e.PropertyName == nameof(ViewModel.PromotionItems))
                {
                    specialOffersRecyclerView.Adapter.NotifyDataSetChanged();
                }
            };
            ViewModel.PropertyChanged += _viewModelPropertyChanged;

            // Applied once directly, because the handler reacts only to later changes of
            // IsSavingsOverPayAsYouGoVisible.
            SetSavingsVisibility();
        }

        public override void OnDestroyView()
        {
            // The handler captures this view's recycler views, so it is removed together with the
            // view; clearing the field stops a second call from detaching again.
            if (_viewModelPropertyChanged != null)
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
            _viewModelPropertyChanged = null;
            base.OnDestroyView();
        }

        private void SetSavingsVisibility()
        {
            if (_savingsGroup == null)
                return;

            // BeginDelayedTransition has to run before the visibility change so that the layout
            // change that follows animates over AnimationSpeed milliseconds.
            TransitionManager.BeginDelayedTransition(View as ViewGroup, new AutoTransition().SetDuration(AnimationSpeed));
            _savingsGroup.Visibility = ViewModel.IsSavingsOverPayAsYouGoVisible
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        private void PopulateAdditionalFees(View view)
        {
            var additionalFeesLayout = View.FindViewById<LinearLayout>(Resource.Id.additionalFeesLayout);
            // Clearing first keeps repeated calls from stacking several information views.
            additionalFeesLayout.RemoveAllViews();
            additionalFeesLayout.AddView(view);
        }

        /// <summary>
        /// Scrolls the first item marked IsSelected to an offset of half the view width minus 38
        /// dp, which is half the 76 dp MatrixItemWidth, so an item of that width ends up centred;
        /// if 38 dp converts to 114 px in a 1080 px wide view, the offset is 540 - 114 = 426 px.
        /// Without a selected item nothing scrolls.
        /// </summary>
        private void ScrollToSelectedMatrixItem(
            List<IPricingPackagesMatrixItemViewModel> items,
            LinearLayoutManager linearLayoutManager)
        {
            var selectedItem = items.FirstOrDefault(x => x.IsSelected);
            if (selectedItem == null)
                return;

            var selectedItemIndex = items.IndexOf(selectedItem);
            linearLayoutManager.ScrollToPositionWithOffset(selectedItemIndex, View.Width / 2 - DensityHelper.DpToPx(38, Context));
        }

        /// <summary>
        /// Cancels any fade still running before starting a new one toward the target alpha, so
        /// fast successive scroll events keep replacing the animation.
        /// </summary>
        private static void AnimateAlpha(FrameLayout view, int to, int duration)
        {
            var animator = view.Animate();
            animator?.Cancel();

            if(animator is null)
                return;

            animator.Alpha(to)
                .SetDuration(duration)
                .Start();
        }
    }
}
