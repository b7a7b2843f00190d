/*
 * Shows the signed-in user's profile as a fragment pushed onto the back stack. OnCreateView
 * inflates the bound layout, and SetBindings then looks up its controls through View, so it needs
 * that layout in place. SetBindings connects the back button, list, photo and loading indicators
 * to the view model in one binding set. It then watches the view model for MyData changes to
 * switch between the list and an empty-state message.
 */
using AndroidX.CardView.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = MelriFen.Android.Resource.Animation.anim_enter,
        ExitAnimation = MelriFen.Android.Resource.Animation.anim_exit_to_right_side,
        PopEnterAnimation = MelriFen.Android.Resource.Animation.anim_enter_from_left_side,
        PopExitAnimation = MelriFen.Android.Resource.Animation.anim_exit)]
    public class MyProfileView : BaseFragment<MelriFen.Core.ViewModels.Profile.MyProfile.MyProfileViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // AdjustResize is set on the host activity's window, so the whole activity, not just
            // this fragment, resizes when the soft keyboard opens.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);

            // The parent is null, so the inflated view is not attached here; the fragment manager
            // attaches the returned view to the container.
            var view = this.BindingInflate(MelriFen.Android.Resource.Layout.view_my_profile, null);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<MyProfileView, MyProfileViewModel>();

            var backButton = View.FindViewById<ImageButton>(MelriFen.Android.Resource.Id.myProfileBackButtonClick);
            set.Bind(backButton).For(t => t.BindClick()).To(vm => vm.BackCommand);
               
            var list = View.FindViewById<MyProfileListView>(MelriFen.Android.Resource.Id.myProfileListViewItemsList);
            // The row layout is assigned before set.Apply pushes MyData into ItemsSource, so rows
            // are created from this template.
            list.ItemTemplateId = MelriFen.Android.Resource.Layout.stub_my_profile_list_item;

            set.Bind(list).For(i => i.ItemsSource).To(vm => vm.MyData);
            // Nested scrolling starts off; UpdateNoProfileData enables it only when MyData has
            // items, for example Count 3 gives true and Count 0 gives false.
            list.NestedScrollingEnabled = false;

            var progressLayout = View.FindViewById<ProgressBar>(MelriFen.Android.Resource.Id.my_profile_progress);
            set.Bind(progressLayout).For(t => t.Alpha).To(vm => vm.IsLoading);


            var noSkupdataText = View.FindViewById<TextView>(Resource.Id.no_profile_data);
            // One-way binding to a localized string; the text never flows back to the view model.
            set.Bind(noSkupdataText).For(t => t.Text).ToFlyLocalizationId("CouldNotGetProfileData").OneWay();
            // The message stays hidden until the first MyData change lets UpdateNoProfileData
            // decide.
            noSkupdataText.Visibility = ViewStates.Gone;


            var profileImage = View.FindViewById<Controls.CachedImage>(Resource.Id.profile_image);
            set.Bind(profileImage).For(t => t.ImagePath).To(vm => vm.ProfilePhotoPath);
            set.Bind(profileImage).For(t => t.BindClick()).To(vm => vm.UploadPhotoCommand);

            CardView blacklayout = View.FindViewById<CardView>(Resource.Id._view_loading);
            // Hidden at first so nothing flashes before the IsLoading binding, through the
            // boolean-to-visibility converter, takes over.
            blacklayout.Visibility = ViewStates.Gone;
            set.Bind(blacklayout).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();


            set.Apply();

            // Subscribed after Apply, so this runs only when the view model raises PropertyChanged
            // naming MyData.
            ViewModel.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName == nameof(ViewModel.MyData))
                {
                    UpdateNoProfileData();
                }
            };
        }

        /// <summary>
        /// Reads MyData.Count, so MyData must not be null here. Both views are looked up again by
        /// id on each call.
        /// </summary>
        void UpdateNoProfileData()
        {
            View.FindViewById<TextView>(Resource.Id.no_profile_data).Visibility = ViewModel.MyData.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            View.FindViewById<MyProfileListView>(MelriFen.Android.Resource.Id.myProfileListViewItemsList).NestedScrollingEnabled = ViewModel.MyData.Count > 0;
        }
    }
}
