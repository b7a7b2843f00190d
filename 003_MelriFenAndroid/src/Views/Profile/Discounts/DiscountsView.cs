/*
 * Shows the user's discounts as a fragment that slides in over the activity content and is added
 * to the back stack. The layout is inflated with MvvmCross bindings that tie the loading spinner,
 * the add button, the list and the empty-state group to DiscountsViewModel. While the list
 * scrolls, a shadow under the app bar and a bottom separator are shown only when items are cut off
 * at that edge. View-model property changes refresh the list when loading ends and hide both
 * separators while loading or when the list is empty.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.Discounts;
using Google.Android.Material.AppBar;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.Discounts
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_right,
        ExitAnimation = Resource.Animation.slide_out_left,
        PopEnterAnimation = Resource.Animation.slide_in_left,
        PopExitAnimation = Resource.Animation.slide_out_right)]
    public class DiscountsView : BaseFragment<DiscountsViewModel>
    {
        /// <summary>
        /// Bottom separator; it is shown while more items remain below the last fully visible one.
        /// </summary>
        private FrameLayout _separator;
        private AppBarLayout _appBarLayout;
        /// <summary>
        /// Assigned only in SetBindings, which must therefore run before OnViewCreated touches it.
        /// </summary>
        private DiscountsRecyclerView _discountsRecyclerView;

        /// <summary>
        /// Uses an X close control instead of a back arrow.
        /// </summary>
        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The view is inflated without a parent, so it is not attached to the container here.
            var view = this.BindingInflate(Resource.Layout.discounts, null);

            SetupNavigationBar(
                view,
                Resource.Id.toolbar,
                Resource.Id.toolbarTitle,
                "DiscountsViewModel.Title".GetTranslated(),
                Resource.Id.header,
                false,
                NavigationBarTitleAppearance.Large);

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _discountsRecyclerView.NestedScrollingEnabled = false;
            // Subscribing here and unsubscribing in OnDestroyView gives one handler per created
            // view.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<DiscountsView, DiscountsViewModel>();

            var IsLoadingProgressBar = View.FindViewById<ProgressBar>(Resource.Id.isLoadingProgressBar);
            set.Bind(IsLoadingProgressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var AddDiscountButton = View.FindViewById<MainButton>(Resource.Id.addDiscountButton);
            set.Bind(AddDiscountButton).For(t => t.BindClick()).To(vm => vm.AddDiscountCommand);
            // Alpha and Enabled both follow the inverted running state, so a running add command
            // blocks repeat taps.
            set.Bind(AddDiscountButton)
               .For(t => t.Alpha)
               .To(vm => vm.AddDiscountCommand.IsCommandRunning)
               .WithConversion<NotValueConverter>();
            set.Bind(AddDiscountButton)
               .For(t => t.Enabled)
               .To(vm => vm.AddDiscountCommand.IsCommandRunning)
               .WithConversion<NotValueConverter>();

            var AddDiscountTextView = View.FindViewById<TextView>(Resource.Id.addDiscountTextView);
            set.Bind(AddDiscountTextView).ToFlyLocalizationId("AddDiscount");

            _discountsRecyclerView = View.FindViewById<DiscountsRecyclerView>(Resource.Id.discountsRecyclerView);
            set.Bind(_discountsRecyclerView).For(t => t.ItemsSource).To(vm => vm.Discounts);
            // The visibility comes from either flag being true, and the converter gets true as its
            // parameter, unlike the other visibility bindings.
            set.Bind(_discountsRecyclerView)
               .For(t => t.Visibility)
               .ByCombining("Or", vm => vm.IsNoDiscountsVisible, vm => vm.IsLoading)
               .WithConversion<BooleanToVisibiltyValueConverter>(true);

            // This handler uses _separator and _appBarLayout, which are set further down this
            // method.
            _discountsRecyclerView.ScrollChange += _discountsRecyclerView_ScrollChange;


            var NoDiscountsTextView = View.FindViewById<TextView>(Resource.Id.noDiscountsTextView);
            set.Bind(NoDiscountsTextView).ToFlyLocalizationId("NoDiscounts");

            var NoDiscountsTopStackHorizontalLayout = View.FindViewById<Group>(Resource.Id.noDiscountTopStackedHorzontalLayout);
            set.Bind(NoDiscountsTopStackHorizontalLayout)
               .For(t => t.Visibility)
               .To(vm => vm.IsNoDiscountsVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>();

            _separator = View.FindViewById<FrameLayout>(Resource.Id.separator);
            _appBarLayout = View.FindViewById<AppBarLayout>(Resource.Id.header);
            set.Apply();
        }

        private void _discountsRecyclerView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            var adapter = _discountsRecyclerView.Adapter as MvxRecyclerAdapter;
            var layoutmanager = (LinearLayoutManager)_discountsRecyclerView.GetLayoutManager();
            // When no item is fully visible, these return RecyclerView.NoPosition, which is -1, so
            // the header shadow turns on.
            var lastFullyVisibleItemPosition = layoutmanager.FindLastCompletelyVisibleItemPosition();
            var firstFullyVisibleItemPosition = layoutmanager.FindFirstCompletelyVisibleItemPosition();
            var itemsCount = adapter.ItemCount;
            // With 10 items and the last fully visible position at 6, 6 + 1 < 10 shows the footer
            // separator. At position 9, 9 + 1 < 10 is false, so it is hidden.
            SetSeparatorsVisibility(
                firstFullyVisibleItemPosition != 0,
                lastFullyVisibleItemPosition + 1 < itemsCount);
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.IsLoading) && !ViewModel.IsLoading)
            {
                // Rebinds every row once loading ends, so the list draws the loaded items.
                _discountsRecyclerView.Adapter.NotifyDataSetChanged();
            }

            if ((e.PropertyName == nameof(ViewModel.IsLoading) && ViewModel.IsLoading) 
                || (e.PropertyName == nameof(ViewModel.IsNoDiscountsVisible) && ViewModel.IsNoDiscountsVisible))
            {
                // With no items to scroll, neither edge can have hidden content, so both
                // separators are cleared.
                SetSeparatorsVisibility(false, false);
            }
        }

        private void SetSeparatorsVisibility(bool isHeaderSeparatorVisible, bool isFooterSeparatorVisibile)
        {
            // The header edge uses elevation, not a separate view: 3 dp is converted to pixels for
            // the current screen, and 0 removes the shadow.
            _appBarLayout.Elevation = isHeaderSeparatorVisible ? DensityHelper.DpToPx(3, Context) : 0;
            // Invisible, not Gone, keeps the separator's space, so the layout does not shift when
            // it toggles.
            _separator.Visibility = isFooterSeparatorVisibile ? ViewStates.Visible : ViewStates.Invisible;
        }
    }
}
