/*
 * Shows the email-entry step of registration as an MvvmCross fragment. OnCreateView inflates a
 * layout that supports data binding, and SetBindings then connects its controls to
 * EnterEmailViewModel through a single binding set. The email text, the title and hint
 * localization, and the enabled, alpha and progress states all track the view model.
 * SetEmailCommand.IsCommandRunning drives the field, the next button and the progress bar
 * together. A PropertyChanged handler outside the binding set updates the next button's background
 * whenever IsValid changes.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Core.ViewModels.Registration;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Binding.BindingContext;
using MelriFen.Core.Converters;
using FFImageLoading.Cross;

namespace MelriFen.Android.Views.Authorize
{
    /// <summary>
    /// The fragment is added to the back stack, so pressing back pops it and plays the reverse
    /// slide animations.
    /// </summary>
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class EnterEmailView : BaseFragment<EnterEmailViewModel>
    {

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);


            // AdjustPan pans the window to keep the focused field visible instead of resizing the
            // layout.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustPan);
            global::Android.Views.View view = this.BindingInflate(Resource.Layout.view_enter_email, null);
            return view;
        }

        protected override void SetBindings()
        {

            var set = this.CreateBindingSet<EnterEmailView, EnterEmailViewModel>();

            // Header items
            ImageButton backButton = View.FindViewById<ImageButton>(Resource.Id.backButton);
            set.Bind(backButton).For("Click").To(vm => vm.BackCommand);
            // Runs in addition to the bound BackCommand, so the keyboard closes on back.
            backButton.Click += HideKeyboardOnClick;

            TextView title = View.FindViewById<TextView>(Resource.Id.title);
                set.Bind(title)
                    .For(t => t.Text)
                    .ToFlyLocalizationId("Title")
                    .OneWay();

            EditText inputEmailField = View.FindViewById<EditText>(Resource.Id.input_email);
            set.Bind(inputEmailField)
                .For(e => e.Text)
                .To(vm => vm.Email);

            set.Bind(inputEmailField)
                .For(t => t.Hint)
                .ToFlyLocalizationId("EmailPlaceholder")
                .OneWay();

            // The field is bound to IsCommandRunning through NotValueConverter, so the email
            // cannot be edited while the command runs.
            set.Bind(inputEmailField)
                .For(t => t.Enabled)
                .To(vm => vm.SetEmailCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();


            inputEmailField.RequestFocus();
            // Any editor action from the keyboard runs the same command as the next button.
            inputEmailField.EditorAction += (s, e) =>
            {
                ViewModel.SetEmailCommand.Execute();
            };

            ImageButton nextButton = View.FindViewById<ImageButton>(Resource.Id.nextButton);
            set.Bind(nextButton).For("Click").To(vm => vm.SetEmailCommand);
            set.Bind(nextButton)
                .For(t => t.Alpha)
                .To(vm => vm.SetEmailCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();

            set.Bind(nextButton)
                .For(t => t.Enabled)
                .To(vm => vm.SetEmailCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();


            ProgressBar progressBar = View.FindViewById<ProgressBar>(Resource.Id.progressBar);
            // The progress bar's alpha follows IsCommandRunning directly, while the next button
            // uses the NotValueConverter form.
            set.Bind(progressBar)
                .For(t => t.Alpha)
                .To(vm => vm.SetEmailCommand.IsCommandRunning);

            set.Apply();

            // Registered after Apply and separate from the binding set, and it reacts only to the
            // "IsValid" property name.
            ViewModel.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName == "IsValid")
                {
                    nextButton.SetBackgroundResource(ViewModel.IsValid ? Resource.Drawable.ripple_button_white_corners : Resource.Drawable.disabled_ripple_button_white_corners);
                }
            };

            // The keyboard is opened only when FirstTimeOnCreateView is true.
            if (FirstTimeOnCreateView)
            {
                ShowKeyboard(View.FindViewById<EditText>(Resource.Id.input_email));
            }
        }

    }
}
