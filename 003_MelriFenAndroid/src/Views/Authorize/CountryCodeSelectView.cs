/*
 * Shows a searchable list of phone country codes. The list takes its rows from the view model's
 * FilteredPhoneCodeItems. The search box is bound to PhoneCodeFilter. OnCreate sets the layout and
 * toolbar before handing over to the base activity. The base activity is a generic MvvmCross
 * activity typed on the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Authorize
{
    [Activity(Theme = "@style/CollapsingTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden)]
    [MvxActivityPresentation]
    public class CountryCodeSelectView : BaseActivity<CountryCodeSelectViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.CountryCodeSelectView);
            SetupNavigationBar(Resource.Id.toolbar, Resource.Id.toolbar_title, "CountryCodeSelectViewModel.SelectCountry".GetTranslated(), Resource.Id.ButtonCloseNavBarTitle);
            base.OnCreate(savedInstanceState);
        }

        protected override void SetBindings()
        {
            MvxFluentBindingDescriptionSet<CountryCodeSelectView, CountryCodeSelectViewModel> set = this.CreateBindingSet<CountryCodeSelectView, CountryCodeSelectViewModel>();
            PhoneCodeListView list = FindViewById<PhoneCodeListView>(Resource.Id.CountryList);
            // The item template is set on the list before its items are bound, so rows are
            // inflated from this layout.
            list.ItemTemplateId = Resource.Layout.CountryCodeSelectListItemView;
            set.Bind(list).For((i) => i.ItemsSource).To(vm => vm.FilteredPhoneCodeItems);

            EditText search = FindViewById<EditText>(Resource.Id.SearchText);
            set.Bind(search).For(e => e.Text).To(vm => vm.PhoneCodeFilter);
            // The hint comes from the localization id "Search" and only flows from source to view.
            set.Bind(search).For(t => t.Hint).ToFlyLocalizationId("Search").OneWay();
            search.ContentDescription = "searchText";
            // The search box gets focus as soon as the screen opens.
            search.RequestFocus();

            // None of the bindings in this set take effect until Apply runs.
            set.Apply();
        }
    }
}
