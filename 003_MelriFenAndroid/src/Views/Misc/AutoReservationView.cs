/*
 * An activity locked to portrait that shows localized title and details texts with a back button
 * and a "got it" button. It sets its layout in OnCreate. SetBindings finds the views and wires
 * back to BackCommand, the texts to localization keys, and the "got it" button to
 * GetPremiumCommand.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Views;

namespace MelriFen.Android.Views.Misc
{
    /// <summary>
    /// Declaring ScreenSize and Orientation in ConfigurationChanges makes the activity handle those
    /// changes itself rather than be restarted.
    /// </summary>
    [Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    [MvxActivityPresentation]
    public class AutoReservationView : BaseActivity<AutoReservationViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so the views that SetBindings looks up exist
            // from then on.
            SetContentView(Resource.Layout.auto_reservation_view);

            base.OnCreate(savedInstanceState);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<AutoReservationView, AutoReservationViewModel>();

            var button = FindViewById<ImageButton>(Resource.Id.back_btn);
            var titleTxt = FindViewById<TextView>(Resource.Id.title_txt);
            var detailsTxt = FindViewById<TextView>(Resource.Id.details_txt);
            var gotBtn = FindViewById<MainButton>(Resource.Id.gotIt_btn);

            set.Bind(button).For(t => t.BindClick()).To(vm => vm.BackCommand);
            set.Bind(titleTxt).For(t => t.Text).ToFlyLocalizationId("Title").OneWay();
            set.Bind(detailsTxt).For(t => t.Text).ToFlyLocalizationId("Details").OneWay();
            set.Bind(gotBtn).For(t => t.Text).ToFlyLocalizationId("GotIt").OneWay();
            set.Bind(gotBtn).For(t => t.BindClick()).To(vm => vm.GetPremiumCommand);

            // This fixed, unlocalized description lets accessibility services, and anything
            // looking views up by description, identify the button.
            gotBtn.ContentDescription = "GetPremiumButton";

            set.Apply();
        }
    }
}
