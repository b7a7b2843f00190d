/*
 * Shows a fragment asking the user to add a driver license, with a fixed image, localized title
 * and two description texts, and a continue button. SetBindings binds the button to
 * ContinueCommand and its busy state, while the toolbar back button goes through a plain click
 * handler that closes the keyboard before running BackCommand.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.Profile.DriverLicense;
using FFImageLoading.Cross;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.DriverLicense
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.mvx_fragment_open_enter,
        ExitAnimation = Resource.Animation.mvx_fragment_open_exit,
        PopEnterAnimation = Resource.Animation.mvx_fragment_close_enter,
        PopExitAnimation = Resource.Animation.mvx_fragment_close_exit)]
    public class AddDriverLicenseView : BaseFragment<AddDriverLicenseViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is not used; the view returned is the MvvmCross binding-inflated
            // layout.
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.fragment_add_driver_license, null);
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<AddDriverLicenseView, AddDriverLicenseViewModel>();

            var buttonBack = View.FindViewById<ImageButton>(Resource.Id.toolbar_back);
            buttonBack.Click += BackButton_Click;
            var buttonNext = View.FindViewById<MainButton>(Resource.Id.add_ldriver_license__next_button);
            bindingSet.Bind(buttonNext).For("Click").To(vm => vm.ContinueCommand);
            // IsRunning follows the command's running state, so the button shows activity while
            // ContinueCommand executes.
            bindingSet.Bind(buttonNext).For(c => c.IsRunning).To(vm => vm.ContinueCommand.IsCommandRunning);
            bindingSet.Bind(buttonNext).For(t => t.Text).ToFlyLocalizationId("Button").OneWay();
            
            var image = View.FindViewById<MvxCachedImageView>(Resource.Id.add_ldriver_license__medai);
            // The drawable resource id is passed as a string, which the cached image view loads as
            // its image path.
            image.ImagePath = Resource.Drawable.icon_driver_license.ToString();
            
            var title = View.FindViewById<TextView>(Resource.Id.add_ldriver_license__title);
            bindingSet.Bind(title).For(t => t.Text).ToFlyLocalizationId("Title");
            var description1 = View.FindViewById<TextView>(Resource.Id.add_ldriver_license__description);
            bindingSet.Bind(description1).For(t => t.Text).ToFlyLocalizationId("DescriptionTop");
            var description2 = View.FindViewById<TextView>(Resource.Id.add_ldriver_license__description_1);
            bindingSet.Bind(description2).For(t => t.Text).ToFlyLocalizationId("DescriptionBottom");

            bindingSet.Apply();
        }
        
        /// <summary>
        /// The keyboard is hidden and focus cleared first, so no input stays open over the previous
        /// screen.
        /// </summary>
        private void BackButton_Click(object sender, System.EventArgs e)
        {
            HideKeyboard();
            Activity.Window.DecorView.ClearFocus();
            ViewModel.BackCommand.Execute();
        }
    }
}
