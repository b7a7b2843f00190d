/*
 * Presents a user picker that slides in from the bottom. It inflates the layout, then binds the
 * user list and the progress bar to the view model. Last, it sets a translated toolbar title
 * directly.
 */
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace MelriFen.Android.Views.Misc
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_bottom,
        ExitAnimation = Resource.Animation.slide_out_bottom,
        PopEnterAnimation = Resource.Animation.slide_in_top,
        PopExitAnimation = Resource.Animation.slide_out_top
    )]
    public class SelectUserView : BaseFragment<SelectUserViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Switches the hosting activity's window to resize for the soft keyboard; this is a
            // window-wide setting, and nothing in this class restores it.
            Activity.Window.SetSoftInputMode(global::Android.Views.SoftInput.AdjustResize);
            return this.BindingInflate(Resource.Layout.view_fragment_select_user, null);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<SelectUserView, SelectUserViewModel>();

            var listView = View.FindViewById<SelectUserListView>(Resource.Id.mainListView);
            // Set before binding so the adapter inflates the user row layout for each item.
            listView.ItemTemplateId = Resource.Layout.view_select_user_list_item;
            set.Bind(listView)
                .For(i => i.ItemsSource)
                .To(vm => vm.MyData);
            // Stops the list from passing its scroll to a nested-scrolling parent.
            listView.NestedScrollingEnabled = false;

            var progressBar = View.FindViewById<ProgressBar>(Resource.Id.progressBar);

            // Alpha is bound straight to IsLoading, with no converter.
            set.Bind(progressBar)
               .For(t => t.Alpha)
               .To(vm => vm.IsLoading);
            set.Apply();

            // Translated text may hold a literal backslash-n; swapping it for a real newline lets
            // the title break, so "Select\nuser" shows on two lines.
            string title = "SelectUserViewModel.Title".GetTranslated().Replace("\\n", "\n");
            // Assigned directly rather than bound, so the title is set once and is not updated
            // later.
            View.FindViewById<TextView>(Resource.Id.toolbarTitle).Text = title;
        }
    }
}
