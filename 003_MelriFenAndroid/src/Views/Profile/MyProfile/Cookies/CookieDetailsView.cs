/*
 * Shows the cookie details screen as a full-screen fragment. It has a navigation bar with the view
 * model's title, a bound expanded description, and one CookieDetailsItemView for each entry in
 * DetailedCookies. The rows are built by hand rather than through binding, inside SetBindings, so
 * each call to SetBindings rebuilds them from the current list.
 */
using AndroidX.ConstraintLayout.Widget;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Resource = MelriFen.Android.Resource;

namespace MelriFen.Android.Views.Profile.MyProfile.Cookies
{
    /// <summary>
    /// Pushed onto the back stack in the activity's content area; it slides in from the right and,
    /// on pop, slides back out to the right.
    /// </summary>
    [MvxFragmentPresentation(
    FragmentContentId = global::Android.Resource.Id.Content,
    AddToBackStack = true,
    EnterAnimation = Resource.Animation.abc_slide_in_right,
    ExitAnimation = Resource.Animation.abc_slide_out_left,
    PopEnterAnimation = Resource.Animation.abc_slide_in_left,
    PopExitAnimation = Resource.Animation.abc_slide_out_right)]
    public class CookieDetailsView : BaseFragment<CookieDetailsViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_cookie_details, null);

            SetupNavigationBar(view,
                Resource.Id.cookieDetailsBackBtn,
                Resource.Id.cookieDetailsBackBtnIcon,
                ViewModel.Title,
                Resource.Id.cookieDetailsToolbarIcon,
                isExpanded: true,
                NavigationBarTitleAppearance.LargeBold);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CookieDetailsView, CookieDetailsViewModel>();

            set.Bind(View.FindViewById<TextView>(Resource.Id.cookieDetailsDescription))
               .For(t => t.Text)
               .To(vm => vm.ExpandedDescription);

            PopulateItems();

            set.Apply();
        }

        private void PopulateItems()
        {
            var itemContainer = View.FindViewById<LinearLayout>(Resource.Id.cookieDetailsContainer);
            // The container's first child is kept and every later child is removed, so a repeated
            // call replaces the rows instead of adding a second set.
            if (itemContainer.ChildCount > 1)
            {
                itemContainer.RemoveViews(1, itemContainer.ChildCount - 1);
            }

            foreach (var cookie in ViewModel.DetailedCookies)
            {
                // Each row wires itself to its own view model, so flipping a toggle reaches that
                // cookie's SetChecked.
                var itemView = new CookieDetailsItemView(Context, cookie);
                itemContainer.AddView(itemView);
            }
        }
    }
}
