/*
 * Portrait-only activity that lists the user's accounts. It applies its layout and a navigation
 * bar with a translated title before running the base OnCreate. Its bindings attach the account
 * list to the view model's MyData and show a loading indicator while IsLoading is true.
 * Orientation and screen-size changes are declared as handled, so the activity is not recreated
 * for them.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using MelriFen.Android.Converters;
using MelriFen.Core.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MelriFen.Android.Views.Profile.MyTrips;
using MelriFen.Core.ViewModels;
using AndroidX.Core.App;
using MelriFen.Core;
using MelriFen.Core.ViewModels.Profile.SwitchUser;

namespace MelriFen.Android.Views.Profile.SwitchUser
{
    [Activity(Theme = "@style/CollapsingTheme",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ScreenOrientation = ScreenOrientation.Portrait)]
    [MvxActivityPresentation]
    public class SwitchUserView : BaseActivity<SwitchUserViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout and the navigation bar are set before the base OnCreate runs, so the
            // views already exist by the time the base class takes over.
            SetContentView(Resource.Layout.activity_profile_switch_account);
            SetupNavigationBar(
                Resource.Id.fragment_switch_account_toolbar,
                Resource.Id.toolbar_content_container,
                "SwitchUserViewModel.MyAccounts".GetTranslated());
            base.OnCreate(savedInstanceState);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<SwitchUserView, SwitchUserViewModel>();
            // The account list is a SwitchUserLinearLayout whose rows are inflated from
            // item_switch_account and bound to MyData.
            SwitchUserLinearLayout recyclerView = FindViewById<SwitchUserLinearLayout>(Resource.Id.fragment_home_list);
            recyclerView.ItemTemplateId = Resource.Layout.item_switch_account;
            set.Bind(recyclerView).For(i => i.ItemsSource).To(vm => vm.MyData);
            var progressBar = FindViewById<global::Android.Widget.ProgressBar>(Resource.Id.shimmering_switch_user);
            // Unlike the history screen, this indicator is toggled through visibility by the
            // converter, not faded through alpha.
            set.Bind(progressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Apply();
        }
    }
}
