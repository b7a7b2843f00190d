/*
 * Shows the fines-and-damages screen: a localized description, a recycler list of items from the
 * view model, and a progress bar while loading. OnCreateView inflates the layout, sets up a
 * large-title navigation bar and turns off nested scrolling on the content scroll view.
 * SetBindings then binds the text, the items and the loading visibility, and hooks a scroll
 * handler that adds elevation under the app bar once the content is scrolled. The handler looks up
 * the app bar on its first call and keeps it in a field.
 */
using Android;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.Core.View;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.FinesAndDamages;
using Google.Android.Material.AppBar;
using Java.Lang;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Misc.Pricing
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = 2130772037,
        ExitAnimation = 2130772023,
        PopEnterAnimation = 2130772022,
        PopExitAnimation = 2130772038)]
    public class FinesAndDamagesView : BaseFragment<FinesAndDamagesViewModel>
    {
        /// <summary>
        /// Both elevations are in dp; the scroll handler converts them to pixels on each event.
        /// </summary>
        private const float AppBarElevationScrolled = 3;
        private const float AppBarElevationDefault = 0;
        /// <summary>
        /// Filled lazily by the scroll handler on its first call and reused afterwards.
        /// </summary>
        private AppBarLayout _appBarLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view = this.BindingInflate(Resource.Layout.fragment_fines_and_damages_view, null);

            SetupNavigationBar(
                view,
                toolbarResource: Resource.Id.FinesAndDamagesAppBarContainer,
                collapsingToolbarLayoutResource: 2131362250,
                title: "FinesAndDamagesViewModel.Title".GetTranslated(),
                appBarLayoutResource: 2131362249,
                navigationBarTitleAppearance: NavigationBarTitleAppearance.Large);

            // Set up scrolling
            ViewCompat.SetNestedScrollingEnabled(view.FindViewById<NestedScrollView>(2131362851), false);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<FinesAndDamagesView, FinesAndDamagesViewModel>();

            var contentTextView = View.FindViewById<TextView>(2131362126);
            set.Bind(contentTextView).For(t => t.Text).ToFlyLocalizationId("Description");

            var finesAndDamagesRecyclerView = View.FindViewById<FinesAndDamagesRecyclerView>(2131362253);
            // The cell layout is set on the recycler before the items binding is applied, so it is
            // in place when items arrive.
            finesAndDamagesRecyclerView.ItemTemplateId = Resource.Layout.fines_and_damages_cell;
            set.Bind(finesAndDamagesRecyclerView).For(t => t.ItemsSource).To(vm => vm.FinesAndDamagesItems);

            var scrollView = View.FindViewById<NestedScrollView>(2131362851);
            // The scroll view and the progress bar both follow IsLoading through the same
            // converter; the scroll view passes true as the parameter and the progress bar passes
            // none, so the two can map the same flag differently.
            set.Bind(scrollView).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);
            scrollView.ScrollChange += ScrollView_ScrollChange;

            var loadingProgressBar = View.FindViewById<ProgressBar>(Resource.Id.LoadingProgressBar);
            set.Bind(loadingProgressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            set.Apply();
        }

        private void ScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            // The app bar lookup happens only on the first scroll event; later events use the
            // cached reference.
            if (_appBarLayout == null)
            {
                _appBarLayout = View.FindViewById<AppBarLayout>(2131362249);
            }

            // ScrollY 0 keeps the elevation at 0 dp; any positive offset, for example 12, selects
            // 3 dp, which is then converted to pixels.
            var appBarElevation = e.ScrollY > 0 ? AppBarElevationScrolled : AppBarElevationDefault;
            _appBarLayout.Elevation = DensityHelper.DpToPx(appBarElevation, Context);
        }
    }
}
