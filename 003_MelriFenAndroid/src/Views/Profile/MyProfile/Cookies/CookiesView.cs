/*
 * Shows the list of cookie categories. OnCreateView inflates the layout and sets up the navigation
 * bar with the translated header as a large bold title. SetBindings gives the CookiesRecyclerView
 * its cell template and binds its items to AvailableCookies.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;
using MelriFen.Core.Extensions;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.MyProfile.Cookies
{
    [MvxFragmentPresentation(
        AddToBackStack = true,
        FragmentContentId = global::Android.Resource.Id.Content,
        ExitAnimation = Resource.Animation.right_in,
        EnterAnimation = Resource.Animation.slide_in,
        PopEnterAnimation = Resource.Animation.left_out,
        PopExitAnimation = Resource.Animation.slide_out)]
    public class CookiesView : BaseFragment<CookiesViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_cookies, null);

            SetupNavigationBar(view, Resource.Id.tvCookiesTitle, Resource.Id.tbNavigationBar, "CookiesViewModel.Header".GetTranslated(), Resource.Id.navigationIcon, true, NavigationBarTitleAppearance.LargeBold);

            return view;
        }
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CookiesView, CookiesViewModel>();

            var lvItems = View.FindViewById<CookiesRecyclerView>(Resource.Id.rvCookies);
            // Assigned before Apply so that cells created for the bound items use
            // cell_cookies_item, whose view ids the recycler's holder looks up.
            lvItems!.ItemTemplateId = Resource.Layout.cell_cookies_item;
            set.Bind(lvItems).For(t => t.ItemsSource).To(vm => vm.AvailableCookies);

            set.Apply();
        }
    }
}
