/*
 * Shows a registration step where the user enters a first and last name, as a fragment slid into
 * the activity's content area and kept on the back stack. OnCreateView inflates the bound layout,
 * and SetBindings wires its widgets to the view model: the name fields and the next button follow
 * SetNameCommand's running state, and a progress bar shows while it runs. The next button's
 * background follows the view model's IsValid changes, and the keyboard opens on the first-name
 * field the first time the view is created.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.Registration;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Authorize
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.enter_from_right_animation,
        ExitAnimation = Resource.Animation.exit_to_left_animation,
        PopEnterAnimation = Resource.Animation.pop_enter_to_left_animation,
        PopExitAnimation = Resource.Animation.pop_exit_to_right_animation)]
    public class EnterNameAndSurnameView : BaseFragment<EnterNameAndSurnameViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // AdjustResize makes the window shrink when the soft keyboard opens, so the form and
            // next button stay above it.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
            var view = this.BindingInflate(Resource.Layout.CBViewEnterNameSurname, null);
            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<EnterNameAndSurnameView, EnterNameAndSurnameViewModel>();

            var close = View.FindViewById<ImageButton>(Resource.Id.closeEditProfileLabel);
            set.Bind(close).For("Click").To(vm => vm.BackCommand);
            // The close button both runs BackCommand through the binding and hides the keyboard
            // through this handler.
            close.Click += HideKeyboardOnClick;

            var title = View.FindViewById<TextView>(Resource.Id.welcomeLabel);
            set.Bind(title).For(t => t.Text).ToFlyLocalizationId("Title").OneWay();

            var firstName = View.FindViewById<EditText>(Resource.Id.registerName);
            set.Bind(firstName).For(x => x.Text).To(vm => vm.FirstName);
            set.Bind(firstName).For(x => x.Hint).ToFlyLocalizationId("FirstNamePlaceholder").OneWay();
            // While SetNameCommand runs, IsCommandRunning is true, NotValueConverter turns it into
            // false, and the field is disabled until the command finishes.
            set.Bind(firstName).For(x => x.Enabled).To(vm => vm.SetNameCommand.IsCommandRunning).WithConversion<NotValueConverter>();

            var lastName = View.FindViewById<EditText>(Resource.Id.registerSurname);
            set.Bind(lastName).For(x => x.Text).To(vm => vm.LastName);
            set.Bind(lastName).For(x => x.Hint).ToFlyLocalizationId("LastNamePlaceholder").OneWay();
            set.Bind(lastName).For(x => x.Enabled).To(vm => vm.SetNameCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            // Pressing the keyboard's action key in the last-name field submits the form, just as
            // tapping the next button does.
            lastName.EditorAction += (s, e) => { ViewModel.SetNameCommand.Execute(); };

            var nextButton = View.FindViewById<ImageButton>(Resource.Id.nextPageButton);
            set.Bind(nextButton).For("Click").To(vm => vm.SetNameCommand);
            set.Bind(nextButton).For(t => t.Alpha).To(vm => vm.SetNameCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            set.Bind(nextButton).For(t => t.Enabled).To(vm => vm.SetNameCommand.IsCommandRunning).WithConversion<NotValueConverter>();

            var waitingIndicator = View.FindViewById<ProgressBar>(Resource.Id.waitingIndicator);
            // This binds to the running flag directly, without the converter used for the next
            // button, so the indicator shows while the command runs.
            set.Bind(waitingIndicator).For(t => t.Alpha).To(vm => vm.SetNameCommand.IsCommandRunning);
            set.Apply();


            // The handler reacts only to IsValid changes, so until the first change the button
            // keeps whatever background the layout gives it.
            ViewModel.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName == nameof(ViewModel.IsValid))
                {
                    nextButton.SetBackgroundResource(ViewModel.IsValid ? Resource.Drawable.bg_primary_button : Resource.Drawable.bg_primary_button_disabled);
                }
            };

            if (FirstTimeOnCreateView)
            {
                ShowKeyboard(View.FindViewById<EditText>(Resource.Id.registerName));
            }
        }
    }
}
