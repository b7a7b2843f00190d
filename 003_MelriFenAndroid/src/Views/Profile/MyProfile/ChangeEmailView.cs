/*
 * Shows a back-stacked fragment where the user types a new email address and submits it for
 * verification. OnCreateView inflates the bound layout and sets up the toolbar. SetBindings reads
 * child views through View, so it only works once that layout is attached. It binds the localized
 * texts and the two-way email field, and it ties the button's enabled state, opacity and spinner
 * to the view model. A click first hides the keyboard and then runs ChangeEmailCommand.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Converters;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using CheckBox = Android.Widget.CheckBox;
using InputTypes = Android.Text.InputTypes;
using View = Android.Views.View;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    /// <summary>
    /// Pushes the fragment into the activity's content root on the back stack, so Back pops it with
    /// the close animations.
    /// </summary>
    [MvxFragmentPresentation(AddToBackStack = true, FragmentContentId = global::Android.Resource.Id.Content, EnterAnimation = Resource.Animation.fragment_open_enter, ExitAnimation = Resource.Animation.fragment_open_exit, PopEnterAnimation = Resource.Animation.fragment_close_enter, PopExitAnimation = Resource.Animation.fragment_close_exit)]
    public class ChangeEmailView : BaseFragment<ChangeEmailViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded; the view returned here is the one inflated with
            // bindings below.
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_email, null);
            // A single space is passed as the toolbar title, so the toolbar shows no heading text.
            SetupNavigationBar(view, Resource.Id.toolbar, Resource.Id.toolbarTitleText, " ", Resource.Id.rightButton);

            return view;
        }

        public override void OnDestroyView()
        {
            // Hides the keyboard before the base teardown, so it is not left open over the screen
            // revealed by popping this one.
            HideKeyboard();
            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ChangeEmailView, ChangeEmailViewModel>();

            var title = View.FindViewById<TextView>(Resource.Id.titleText);
            set.Bind(title).ToFlyLocalizationId("Title");

            var subtitle = View.FindViewById<TextView>(Resource.Id.descriptionText);
            set.Bind(subtitle).ToFlyLocalizationId("Subtitle");

            var emailField = View.FindViewById<FilledFloatingEditText>(Resource.Id.emailField);
            set.Bind(emailField).For(t => t.Hint).ToFlyLocalizationId("EmailPlaceholder").OneWay();
            // No binding mode is given, so the default for Text applies and typed input is
            // expected to reach Email, which IsValid depends on.
            set.Bind(emailField).For(t => t.Text).To(vm => vm.Email);
            emailField.SetMaxLength(FieldLengths.SemiLongest);

            var mainButton = View.FindViewById<MainButton>(Resource.Id.actionButton);
            set.Bind(mainButton).For(t => t.Text).ToFlyLocalizationId("Verify");
            set.Bind(mainButton).For(t => t.Enabled).To(vm => vm.IsValid);
            // The same IsValid flag also drives opacity through a converter, so an invalid address
            // dims the button as well as disabling it.
            set.Bind(mainButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();
            set.Bind(mainButton).For(t => t.IsRunning).To(vm => vm.ChangeEmailCommand.IsCommandRunning);
            // A click handler is used instead of a command binding so the keyboard can be hidden
            // before the command starts.
            mainButton.Click += async (_, __) =>
            {
                HideKeyboard();
                await ViewModel.ChangeEmailCommand?.ExecuteAsync();
            };

            emailField.SetInputType(InputTypes.ClassText | InputTypes.TextVariationEmailAddress);
            // Posting defers the focus request until the view has been laid out; requesting focus
            // while bindings are still being built may have no effect.
            View.Post(emailField.RequestFocus);

            set.Apply();
        }

    }
}
