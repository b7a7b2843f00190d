/*
 * Builds one cookie row by inflating the item layout into itself and filling the title and toggle
 * from the given view model. It keeps the toggle and the view model in step in both directions:
 * user toggles go to SetChecked, and IsChecked changes raised by the view model are written back
 * to the toggle.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Profile.MyProfile.Cookies
{
    public class CookieDetailsItemView : ConstraintLayout
    {
        public CookieDetailsItemView(Context context, CookieDetailsItemViewModel viewModel) : base(context)
        {
            Initialize(viewModel);
        }

        private void Initialize(CookieDetailsItemViewModel viewModel)
        {
            // With no view model the row stays empty and nothing is inflated.
            if (viewModel is null)
            {
                return;
            }

            var view = View.Inflate(Context, Resource.Layout.view_cookie_details_item, this);

            view.FindViewById<TextView>(Resource.Id.cookieDetailsTitleTv).Text = viewModel.Title;

            var toggle = view.FindViewById<SwitchCompat>(Resource.Id.cookieDetailsToggle);
            // The initial state is set before CheckedChange is subscribed, so this assignment
            // doesn't call SetChecked.
            toggle.Checked = viewModel.IsChecked;
            toggle.Clickable = viewModel.IsEnabled;
            toggle.Alpha = viewModel.IsEnabled ? 1f : 0.7f;

            toggle.CheckedChange += async (_, args) => await viewModel.SetChecked(args.IsChecked);

            view.FindViewById<View>(Resource.Id.cookieDetailsLine).Visibility = viewModel.IsLast ? ViewStates.Gone : ViewStates.Visible;

            viewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(viewModel.IsChecked))
                {
                    toggle.Checked = viewModel.IsChecked;
                }
            };
        }
    }
}
