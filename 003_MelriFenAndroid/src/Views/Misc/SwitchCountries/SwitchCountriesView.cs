/*
 * Shows the countries a user can switch between as a fragment in the main content area, which the
 * back stack can reverse. OnCreateView inflates the layout. SetBindings then looks up views on
 * that inflated View, so it depends on the layout already existing. It binds back navigation, two
 * localized labels, and a RecyclerView whose items come from UserCountries. Tapping an item runs
 * LoginCountrySelectedCommand.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using MelriFen.Android.Views;
using MelriFen.Core.ViewModels.Misc.SwitchCountry;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Misc.SwitchCountries
{
    /// <summary>
    /// The view is added to the back stack, so Back pops it with the close animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = Resource.Id.main_content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.fragment_open_enter,
        ExitAnimation = Resource.Animation.fragment_open_exit,
        PopEnterAnimation = Resource.Animation.fragment_close_enter,
        PopExitAnimation = Resource.Animation.fragment_close_exit)]
    public class SwitchCountriesView : BaseFragment<SwitchCountriesViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated with no parent, so it is not attached to the container here.
            View view = this.BindingInflate(Resource.Layout.misc_switch_countries, null);
            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<SwitchCountriesView, SwitchCountriesViewModel>();

            var backButton = View.FindViewById<ImageButton>(Resource.Id.back_imagebutton);
            set.Bind(backButton).For("Click").To(vm => vm.BackCommand);

            var titleLabel = View.FindViewById<TextView>(Resource.Id.description_label);
            // The text comes from the localization id Title rather than from a view model
            // property.
            set.Bind(titleLabel).For(t => t.Text).ToFlyLocalizationId("Title");

            var selectCountry = View.FindViewById<TextView>(Resource.Id.select_country_label);
            set.Bind(selectCountry).For(t => t.Text).ToFlyLocalizationId("Description");

            // Listview
            var recyclerView = View.FindViewById<MvxRecyclerView>(Resource.Id.countries_mvxrecyclerview);
            // Both item bindings are only pushed when Apply runs at the end.
            set.Bind(recyclerView).For(i => i.ItemsSource).To(vm => vm.UserCountries);
            set.Bind(recyclerView).For(i => i.ItemClick).To(vm => vm.LoginCountrySelectedCommand);
            // Without a layout manager the RecyclerView lays out no items. It is set before Apply,
            // so it is ready before ItemsSource arrives.
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            // Set before Apply, so the rows created from the bound items use this template.
            recyclerView.ItemTemplateId = Resource.Layout.misc_switch_countries_recyclerview;

            set.Apply();
        }
    }
}
