/*
 * Shows the profile tab of the main screen. It lists profile actions, shows name, type and version
 * labels, and has a loyalty summary header that is added or removed as the view model's
 * ShowLoyaltyProgram changes. OnCreateView inflates the layout, and SetBindings then binds its
 * controls to the view model. SetBindings also keeps one PropertyChanged handler in a field, so
 * that setting up the bindings again swaps the handler instead of stacking another. That handler
 * redraws the profile image and the loyalty header, which are updated by hand rather than through
 * bindings.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Profile.Loyalty;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.MainTabs;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
namespace MelriFen.Android.Views.MainTabs
{
    [MvxTabLayoutPresentation(
        TabLayoutResourceId = Resource.Id.navigation,
        ViewPagerResourceId = Resource.Id.viewpager,
        Title = "Tab",
        ActivityHostViewModelType = typeof(MainViewModel))]
    [Register("melriFen.android.views.mainTabs.ProfileView")]
    public class ProfileView : BaseFragment<ProfileViewModel>
    {
        private System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {            
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_profile_list, null);        

            return view;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            
            // This is set on the ProfileViewModel type rather than on the bound instance, so it
            // does not depend on which view model is attached.
            ProfileViewModel.IsAndroidFragmentAttached = true;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ProfileView, ProfileViewModel>();

            var actionList = View.FindViewById<ProfileActionListView>(Resource.Id.listView);
            
            actionList.ItemTemplateId = Resource.Layout.view_item_profile_action;
            
            set.Bind(actionList).For(i => i.ItemsSource).To(vm => vm.Actions);
            // This is assigned rather than bound, so the list keeps the command object that
            // existed when SetBindings ran.
            actionList.ItemClick = ViewModel.ExecuteActionCommand;

            // One loyalty view is built per binding setup. The same instance must reach both
            // AddHeaderView and RemoveHeaderView, because removal finds the header by reference.
            var loyaltyContainer = new LoyaltySummaryView(ViewModel.LoyaltySummaryVm).Initialize(Context);

            var versionNumberTextView = View.FindViewById<TextView>(Resource.Id.textViewVersionNumber);
            set.Bind(versionNumberTextView).For(i => i.Text).To(vm => vm.VersionNumberFormatted);
            
            var nameTextView = View.FindViewById<TextView>(Resource.Id.profileNameTextView);
            set.Bind(nameTextView).For(i => i.Text).To(vm => vm.ProfileNameText);

            var chevrom = View.FindViewById<CachedImage>(Resource.Id.imageViewChevron);
            set.Bind(chevrom).For(t => t.Visibility).To(vm => vm.CanOpenSwitch).WithConversion<BooleanToVisibiltyValueConverter>();
            
            var userTypeTextView = View.FindViewById<TextView>(Resource.Id.profileTypeTextView);
            set.Bind(userTypeTextView).For(i => i.Text).To(vm => vm.ProfileTypeText);
            set.Bind(userTypeTextView).For(t => t.Visibility).To(vm => vm.IsCompany).WithConversion<BooleanToVisibiltyValueConverter>();

            var userSwitchCell = View.FindViewById<LinearLayout>(Resource.Id.userSwitchCell);
            set.Bind(userSwitchCell).For(t => t.BindClick()).To(vm => vm.UserSwitchCommand);

            var profileImageButton = View.FindViewById<ImageButton>(Resource.Id.imageButtonProfile);
            set.Bind(profileImageButton).For(t => t.BindClick()).To(vm => vm.GoToNewsListCommand);

            var notificationsUnreadBall = View.FindViewById<CachedImage>(Resource.Id.notificationsUnreadBall);
            set.Bind(notificationsUnreadBall).For(t => t.Visibility).To(vm => vm.IsUnreadBellVisible).WithConversion<BooleanToVisibiltyValueConverter>();

            // This applies the current ShowLoyaltyProgram value once. The handler below only
            // reacts to later changes.
            UpdateLoyaltySummaryView(actionList, loyaltyContainer);

            set.Apply();

            // Any handler from an earlier binding setup is removed first, so only one is attached
            // to this view model.
            if (_propertyChangedHandler != null)
                ViewModel.PropertyChanged -= _propertyChangedHandler;
            // The lambda captures this call's actionList and loyaltyContainer, so it keeps acting
            // on those instances until it is replaced.
            _propertyChangedHandler = (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.ProfileImage))
                {
					var profileImg = View.FindViewById<CachedImage>(Resource.Id.imageViewProfile);
                    // The value "user" selects the bundled mipmap named "user", looked up by name
                    // at runtime. Any other value, for example a file path, goes to SetImagePath.
                    if (ViewModel.ProfileImage == "user")
                        profileImg.SetImageResource(profileImg.Context.Resources.GetIdentifier("user", "mipmap", profileImg.Context.PackageName));
                    else
                        profileImg.SetImagePath(ViewModel.ProfileImage);
                }
                else if (e.PropertyName == nameof(ViewModel.ShowLoyaltyProgram))
                {
                    UpdateLoyaltySummaryView(actionList, loyaltyContainer);
                }
            };
            ViewModel.PropertyChanged += _propertyChangedHandler;
        }

        private void UpdateLoyaltySummaryView(ProfileActionListView actionList, View loyaltyContainer)
        {
            if (ViewModel.ShowLoyaltyProgram)
            {
                // If ShowLoyaltyProgram is raised as true again, this guard stops the header from
                // being added twice. It treats any existing header as the loyalty one.
                if (actionList.HeaderViewsCount <= 0)
                {
                    // The false argument makes the header row not selectable, so taps on it do not
                    // reach ItemClick.
                    actionList.AddHeaderView(loyaltyContainer, null, false);
                }
            }
            else
            {
                // This also runs when no header is present, which makes hiding the loyalty program
                // repeatable without checks.
                actionList.RemoveHeaderView(loyaltyContainer);
            }
        }
    }
}
