/*
 * Portrait-locked registration screen that inflates its layout and binds the title, description
 * and activate labels to localized texts. It also binds a switch's checked state to
 * IsBiometricsEnabled and an image button's click and visibility to NextCommand. The layout is set
 * before base.OnCreate, so the views that SetBindings looks up already exist if the base class
 * binds during its own OnCreate.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Registration;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;

namespace MelriFen.Android.Views.Registration
{
    /// <summary>
    /// Screen where the user can enable or disable biometric authentication.
    /// </summary>
    [Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [MvxActivityPresentation]
    public class BiometryPermissionView : BaseActivity<BiometryPermissionViewModel>
    {
        /// <summary>
        /// Points to the most recently created screen; nothing in this class clears it.
        /// </summary>
        public static BiometryPermissionView Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Instance = this;
            this.SetContentView(Resource.Layout.activity_biometry_permission);
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Every lookup uses the activity's content view, so the layout set in OnCreate must
        /// already be in place.
        /// </summary>
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<BiometryPermissionView, BiometryPermissionViewModel>();

            var info = FindViewById<TextView>(Resource.Id.text_input_password_toggle);
            bindingSet.Bind(info).For(t => t.Text).ToFlyLocalizationId("Title");

            var text = FindViewById<TextView>(Resource.Id.field_description);
            bindingSet.Bind(text).For(t => t.Text).ToFlyLocalizationId("Description");

            var enableText = FindViewById<TextView>(Resource.Id.activate_text);
            bindingSet.Bind(enableText).For(t => t.Text).ToFlyLocalizationId("Activate");

            var isBiometricsEnabledSwitch = FindViewById<SwitchCompat>(Resource.Id.enable_switch);
            bindingSet.Bind(isBiometricsEnabledSwitch).For(t => t.Checked).To(vm => vm.IsBiometricsEnabled);

            var btnNext = FindViewById<ImageButton>(Resource.Id.btn_next);
            bindingSet.Bind(btnNext).For(t => t.BindClick()).To(vm => vm.NextCommand);
            // Visibility follows NextCommand.IsCommandRunning through the converter, which
            // receives true as its parameter and decides how running maps to shown or hidden.
            bindingSet.Bind(btnNext).For(t => t.Visibility).To(vm => vm.NextCommand.IsCommandRunning).WithConversion<BooleanToVisibiltyValueConverter>(true);
            btnNext.ContentDescription = "biometryNext";
            // Only the bindings declared above take effect, so any new Bind call has to come
            // before Apply.
            bindingSet.Apply();
        }
    }
}
