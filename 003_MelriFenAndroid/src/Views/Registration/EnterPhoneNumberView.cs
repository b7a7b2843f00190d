/*
 * Phone number entry for registration. The number is bound two-way, the code button opens the
 * country list, and both the keyboard action and the next button run RegisterPhoneNumberCommand.
 * The field is disabled while that command runs, and the next button is enabled only when IsValid
 * is true. The keyboard opens on the number field the first time the screen is created and is
 * hidden when leaving by back or next.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.Registration;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Registration
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class EnterPhoneNumberView : BaseFragment<EnterPhoneNumberViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // AdjustPan keeps the layout size and pans the window so the focused field stays
            // visible above the keyboard. Because it is set on the activity's window, it also
            // stays in force for later screens.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustPan);
            var view = this.BindingInflate(Resource.Layout.RegistrationEnterPhoneNumberView, null);
            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<EnterPhoneNumberView, EnterPhoneNumberViewModel>();

            ImageButton backButton = View.FindViewById<ImageButton>(Resource.Id.BackButton);
            set.Bind(backButton).For("Click").To(vm => vm.BackCommand);
            backButton.Click += HideKeyboardOnClick;

            // The country's dialling code; tapping it opens the country list.
            var phoneCodeButton = View.FindViewById<FrameLayout>(Resource.Id.PhoneCodeButton);
            set.Bind(phoneCodeButton).For(t => t.BindClick()).To(vm => vm.SelectCountryCommand);
            var phoneCode = View.FindViewById<TextView>(Resource.Id.PhoneCode);
            // Bound through a nested path, so the text follows both a new SelectedCountry and a
            // change of its Phone.
            set.Bind(phoneCode).To(vm => vm.SelectedCountry.Phone);

            var phoneNumberEditText = View.FindViewById<EditText>(Resource.Id.PhoneNumberEditText);
            set.Bind(phoneNumberEditText).For(t => t.Hint).ToFlyLocalizationId("PhoneNumber").OneWay();
            set.Bind(phoneNumberEditText).For(t => t.Text).To(vm => vm.PhoneNumber);
            // NotValueConverter inverts IsCommandRunning, so the field is disabled while the
            // number is being sent and cannot change during the request.
            set.Bind(phoneNumberEditText)
                .For(t => t.Enabled)
                .To(vm => vm.RegisterPhoneNumberCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();
            // Any editor action runs the command directly, without going through the next button.
            phoneNumberEditText.EditorAction += (s, e) =>
            {
                ViewModel.RegisterPhoneNumberCommand.Execute();
            };

            var clearButton = View.FindViewById<ImageButton>(Resource.Id.PhoneNumberClearButton);
            set.Bind(clearButton).For("Click").To(vm => vm.ClearPhoneNumberCommand);

            ImageButton nextButton = View.FindViewById<ImageButton>(Resource.Id.PhoneNumberNextButton);
            set.Bind(nextButton).For("Click").To(vm => vm.RegisterPhoneNumberCommand);
            set.Bind(nextButton).For(t => t.Enabled).To(vm => vm.IsValid);
            set.Bind(nextButton)
                .For(t => t.Alpha)
                .To(vm => vm.IsValid)
                .WithConversion<BooleanToFloatValueConverter>()
                .OneWay();
            nextButton.Click += HideKeyboardOnClick;

            set.Apply();

            // FirstTimeOnCreateView stops the keyboard from opening again each time the view is
            // recreated later.
            if (FirstTimeOnCreateView)
            {
                ShowKeyboard(phoneNumberEditText);
            }
        }
    }
}
