/*
 * Runs a registration step that collects a first name, a last name and an email, then runs the
 * view model's finish command. The fragment is pushed onto the back stack with slide animations.
 * OnCreateView inflates the layout and sets up the navigation bar. OnViewCreated raises the app
 * bar's elevation while the content is scrolled. SetBindings binds each field's hint, text and
 * enabled state, and the button's text, enabled state and opacity. The button's click hides the
 * keyboard and awaits the finish command. Focus goes to the first name field once the view has
 * been laid out.
 */
using System;

using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Core.Converters;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Registration;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Base;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using Android.Views.InputMethods;
using Google.Android.Material.AppBar;
using AndroidX.Core.Widget;

namespace MelriFen.Android.Views.Registration
{
    [MvxFragmentPresentation(
     FragmentContentId = global::Android.Resource.Id.Content,
     AddToBackStack = true,
     EnterAnimation = Resource.Animation.push_left_in,
     ExitAnimation = Resource.Animation.push_left_out,
     PopEnterAnimation = Resource.Animation.push_right_in,
     PopExitAnimation = Resource.Animation.push_right_out)]
    public class EnterContactDetailsView : BaseFragment<EnterContactDetailsViewModel>
    {
        private AppBarLayout _appBarLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_1_choice, null);

            SetupNavigationBar(view, Resource.Id.navigationBar, Resource.Id.toolbarTitle, " ", Resource.Id.appBarLayout, false, NavigationBarTitleAppearance.Large);

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _appBarLayout = View.FindViewById<AppBarLayout>(Resource.Id.appBarLayout);

            var scrollView = view.FindViewById<NestedScrollView>(Resource.Id.scrollView);

            // With nested scrolling off, scroll events are not passed to the app bar's
            // coordinating parent. The app bar reacts only through the elevation handler below.
            scrollView.NestedScrollingEnabled = false;

            scrollView.ScrollChange += (_, e) =>
            {
                // At ScrollY 0 the bar lies flat. Any other offset gives it a 3dp shadow,
                // converted to pixels for this context.
                _appBarLayout.Elevation = e.ScrollY != 0 ? DensityHelper.DpToPx(3, Context) : 0;
            };

        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<EnterContactDetailsView, EnterContactDetailsViewModel>();

            var titleTextView = View.FindViewById<TextView>(Resource.Id.textViewTitle);

            // The localization key is the property name "Title", not the property's value.
            set.Bind(titleTextView).ToFlyLocalizationId(nameof(ViewModel.Title));

            var subTitleTextView = View.FindViewById<TextView>(Resource.Id.textViewSubTitle);

            set.Bind(subTitleTextView).ToFlyLocalizationId(nameof(ViewModel.Subtitle));

            var firstNameTextEdit = View.FindViewById<FilledFloatingEditText>(Resource.Id.editTextFirstName);

            set.Bind(firstNameTextEdit)
                .For(t => t.Hint)
                .ToFlyLocalizationId(nameof(ViewModel.FirstName))
                .OneWay();

            set.Bind(firstNameTextEdit)
                .For(t => t.Text)
                .To(vm => vm.FirstName);

            // While FinishRegistrationCommand runs, IsCommandRunning is true and NotValueConverter
            // turns it into false. The field is then locked until the command finishes.
            set.Bind(firstNameTextEdit)
                .For(t => t.Enabled)
                .To(vm => vm.FinishRegistrationCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();

            

            var lastNameTextEdit = View.FindViewById<FilledFloatingEditText>(Resource.Id.editTextLastName);

            set.Bind(lastNameTextEdit)
                .For(t => t.Hint)
                .ToFlyLocalizationId(nameof(ViewModel.LastName))
                .OneWay();

            set.Bind(lastNameTextEdit)
                .For(t => t.Text)
                .To(vm => vm.LastName);

            set.Bind(lastNameTextEdit)
                .For(t => t.Enabled)
                .To(vm => vm.FinishRegistrationCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();



            var emailTextEdit = View.FindViewById<FilledFloatingEditText>(Resource.Id.editTextEmail);

            set.Bind(emailTextEdit)
                .For(t => t.Hint)
                .ToFlyLocalizationId(nameof(ViewModel.Email))
                .OneWay();

            set.Bind(emailTextEdit)
                .For(t => t.Text)
                .To(vm => vm.Email);

            set.Bind(emailTextEdit)
                .For(t => t.Enabled)
                .To(vm => vm.FinishRegistrationCommand.IsCommandRunning)
                .WithConversion<NotValueConverter>();

            // Email input is capped at FieldLengths.SemiLongest characters. The name fields get no
            // cap here.
            emailTextEdit.SetMaxLength(FieldLengths.SemiLongest);


            var button = View.FindViewById<Button>(Resource.Id.buttonNext);

            set.Bind(button)
                .For(t => t.Text)
                .ToFlyLocalizationId(nameof(ViewModel.Continue));

            // The button is enabled only while IsValid is true, so the click handler below can run
            // only for valid input.
            set.Bind(button)
                .For(t => t.Enabled)
                .To(vm => vm.IsValid);

            // BooleanToFloatValueConverter maps IsValid to an opacity, which dims an invalid
            // button. The binding is one-way because opacity is never written back to the view
            // model.
            set.Bind(button)
                .For(t => t.Alpha)
                .To(vm => vm.IsValid)
                .WithConversion<BooleanToFloatValueConverter>()
                .OneWay();

            button.Click += async (_, __) =>
            {
                // The keyboard is hidden before the command runs, so it does not stay over the
                // screen while registration finishes.
                HideKeyboard();

                await ViewModel.FinishRegistrationCommand?.ExecuteAsync();
            };

            // The email variation flag only has effect together with the text class, so both are
            // combined.
            emailTextEdit.SetInputType(global::Android.Text.InputTypes.TextVariationEmailAddress | global::Android.Text.InputTypes.ClassText);            

            //dostane fokus !

            View.Post(firstNameTextEdit.RequestFocus);

            // None of the bindings above take effect until Apply runs. The focus request was
            // posted to the view, so it runs after this method returns.
            set.Apply();
        }
    }
}
