/*
 * Shows a passcode-reset confirmation screen as a fragment that slides in from the right and stays
 * on the back stack. OnCreateView inflates the layout through MvvmCross binding, and SetBindings
 * wires the close button, title, loader, six digit fields and a combined code field to the view
 * model in one binding set that is applied at the end. Each digit field gets its own text watcher
 * that shows or hides the matching error label. A PropertyChanged handler on the view model closes
 * the keyboard once the sixth digit is filled.
 */
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using System;
using Android.OS;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.Authorize;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Authorize
{
    /// <summary>
    /// The fragment replaces the activity's root content view, and because it is added to the back
    /// stack, Back pops it and plays the pop animations in reverse direction.
    /// </summary>
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true,
        EnterAnimation = Resource.Animation.enter_from_right,
        ExitAnimation = Resource.Animation.exit_to_left,
        PopEnterAnimation = Resource.Animation.enter_from_left,
        PopExitAnimation = Resource.Animation.exit_to_right)]
    public class ResetPasscodeConfirmationView : BaseFragment<ResetPasscodeConfirmationViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // This sets the activity window, not just the fragment, so the window resizes around
            // the soft keyboard and keeps the fields visible.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
            // The root is null, so the inflated view is not attached here; the fragment manager
            // attaches the returned view.
            var view = this.BindingInflate(Resource.Layout.fragment_reset_passcode_confirmation, null);
            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ResetPasscodeConfirmationView, ResetPasscodeConfirmationViewModel>();

            //Setup
            var closeButton = View.FindViewById<ImageButton>(Resource.Id.close_button);
            // Clicking runs both BackCommand and the HideKeyboardOnClick handler added on the next
            // line.
            set.Bind(closeButton).For(nameof(ImageButton.Click)).To(vm => vm.BackCommand);
            closeButton.Click += HideKeyboardOnClick;

            var titleTextView = View.FindViewById<TextView>(Resource.Id.title_text_view);
            set.Bind(titleTextView).For(t => t.Text).To(vm => vm.Explanation);

            var loaderBarView = View.FindViewById<ProgressBar>(Resource.Id.loader_bar_view);
            // The loader and the verify label both take their Alpha from IsRunning, so they change
            // together.
            set.Bind(loaderBarView).For(t => t.Alpha).To(vm => vm.IsRunning);

            var verifyTextView = View.FindViewById<TextView>(Resource.Id.verify_text_view);
            set.Bind(verifyTextView).For(t => t.Alpha).To(vm => vm.IsRunning);
            set.Bind(verifyTextView).For(t => t.Text).ToFlyLocalizationId("Verify").OneWay();

            // Field 1
            var field1EditText = View.FindViewById<EditText>(Resource.Id.first_edit_text);
            var error1TextView = View.FindViewById<TextView>(Resource.Id.error_1_text_view);
            set.Bind(field1EditText).For(t => t.Text).To(vm => vm.Digit1);

            // Field 2
            var field2EditText = View.FindViewById<EditText>(Resource.Id.second_edit_text);
            var error2TextView = View.FindViewById<TextView>(Resource.Id.error_2_text_view);
            set.Bind(field2EditText).For(t => t.Text).To(vm => vm.Digit2);

            // Field 3
            var field3EditText = View.FindViewById<EditText>(Resource.Id.third_edit_text);
            var error3TextView = View.FindViewById<TextView>(Resource.Id.error_3_text_view);
            set.Bind(field3EditText).For(t => t.Text).To(vm => vm.Digit3);

            // Field 4
            var field4EditText = View.FindViewById<EditText>(Resource.Id.fourth_edit_text);
            var error4TextView = View.FindViewById<TextView>(Resource.Id.error_4_text_view);
            set.Bind(field4EditText).For(t => t.Text).To(vm => vm.Digit4);

            // Field 5
            var field5EditText = View.FindViewById<EditText>(Resource.Id.fifth_edit_text);
            var error5TextView = View.FindViewById<TextView>(Resource.Id.error_5_text_view);
            set.Bind(field5EditText).For(t => t.Text).To(vm => vm.Digit5);

            // Field 6
            var field6EditText = View.FindViewById<EditText>(Resource.Id.sixth_edit_text);
            var error6TextView = View.FindViewById<TextView>(Resource.Id.error_6_text_view);
            set.Bind(field6EditText).For(t => t.Text).To(vm => vm.Digit6);

            // Code
            var codeEditText = View.FindViewById<EditText>(Resource.Id.code_edit_text);

            set.Bind(codeEditText).For(t => t.Text).To(vm => vm.Code);
            // NotValueConverter inverts IsRunning, so the code field is clickable only while the
            // view model is not running.
            set.Bind(codeEditText).For(t => t.Clickable).To(vm => vm.IsRunning).WithConversion<NotValueConverter>();

            // Each watcher holds only the error label of its own field, so typing in one field
            // never affects another field's label.
            field6EditText.AddTextChangedListener(new ConfirmationEditTextWatcher(error6TextView));
            field5EditText.AddTextChangedListener(new ConfirmationEditTextWatcher(error5TextView));
            field4EditText.AddTextChangedListener(new ConfirmationEditTextWatcher(error4TextView));
            field3EditText.AddTextChangedListener(new ConfirmationEditTextWatcher(error3TextView));
            field2EditText.AddTextChangedListener(new ConfirmationEditTextWatcher(error2TextView));
            field1EditText.AddTextChangedListener(new ConfirmationEditTextWatcher(error1TextView));

            // The handler fires for every property change but only reacts to Digit6. Once the
            // sixth digit gets a non-empty value, the keyboard is dismissed.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.Digit6))
                {
                    if (!string.IsNullOrEmpty(ViewModel.Digit6))
                    {
                        HideKeyboard();
                    }
                }
            };

            // Bindings declared above take effect only here, so any Bind call must come before
            // Apply.
            set.Apply();

            // The keyboard opens on the code field only when FirstTimeOnCreateView is set, not on
            // later view creations.
            if (FirstTimeOnCreateView)
            {
                ShowKeyboard(View.FindViewById<EditText>(Resource.Id.code_edit_text));
            }
        }

        /// <summary>
        /// It derives from Java.Lang.Object so Android can hold it as a Java-side ITextWatcher
        /// listener.
        /// </summary>
        private sealed class ConfirmationEditTextWatcher : Java.Lang.Object, ITextWatcher
        {
            private readonly TextView _textView;

            public ConfirmationEditTextWatcher(TextView textField)
            {
                _textView = textField;
            }

            public void AfterTextChanged(IEditable s)
            {
                // For example, typing "7" gives length 1 and hides the label, and clearing the
                // field gives length 0 and shows it again. A null editable leaves the label
                // unchanged.
                if (s != null && s.ToString().Length > 0)
                {
                    _textView.Visibility = ViewStates.Gone;
                }
                else if (s != null && s.ToString().Length == 0)
                {
                    _textView.Visibility = ViewStates.Visible;
                }
            }

            /// <summary>
            /// This and OnTextChanged stay empty because the ITextWatcher interface requires them,
            /// and only the final text matters.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
            }
        }
    }
}
