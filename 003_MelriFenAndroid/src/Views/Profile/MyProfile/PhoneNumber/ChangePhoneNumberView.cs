/*
 * Screen for entering a new phone number, shown as a back-stacked fragment over the activity
 * content with slide animations. OnCreateView inflates the bound layout, sets up the toolbar and
 * starts the Play Services SMS retriever. SetBindings, which reads from View and so relies on the
 * inflated view, wires widgets to the view model's localized texts, country, phone number and
 * commands. It also stores the phone field and clear button in the fields that the show/hide
 * helpers use. The fragment is the phone field's text watcher, and with the focus handler it
 * toggles the clear button and the field's right margin.
 */
using Android.Gms.Auth.Api.Phone;
using Android.Gms.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.Profile.MyProfile.PhoneNumber;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Java.Lang;
using Color = Android.Graphics.Color;

namespace MelriFen.Android.Views.Profile.MyProfile.PhoneNumber
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_slide_in_bottom, ExitAnimation = Resource.Animation.abc_slide_out_left, PopEnterAnimation = Resource.Animation.abc_slide_in_right, PopExitAnimation = Resource.Animation.abc_slide_out_bottom)]
    public class ChangePhoneNumberView : BaseFragment<ChangePhoneNumberViewModel>, ITextWatcher
    {
        /// <summary>
        /// Right margins in dp, converted to pixels per device by DensityHelper. With the button
        /// hidden the field keeps 16dp. With it visible the field gets 48dp, 32dp more, so text
        /// does not run under the button.
        /// </summary>
        private const int PhoneNumberEditTextClearButtonGoneMarginRight = 16;
        private const int PhoneNumberEditTextClearButtonVisibleMarginRight = 48;
        
        private EditText _phoneNumberEditText;
        private ImageButton _clearButton;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            
            var view = this.BindingInflate(Resource.Layout.change_phone_number_view, null);
            
            SetupNavigationBar(view, Resource.Id.toolbar, Resource.Id.ChangePhoneNumberCollapsingToolbarLayout, " ", Resource.Id.toolbar_left, false);

            // Uses the application context rather than the activity. Success and failure listeners
            // are attached to the start task.
            var client = SmsRetriever.GetClient(Activity.ApplicationContext);
            var task = client.StartSmsRetriever();
            task.AddOnSuccessListener(new SuccessListener());
            task.AddOnFailureListener(new FailureListener());
            
            return view;
        }

        public override void OnDestroy()
        {
            // Hides the keyboard before base teardown so it does not stay open after the screen
            // closes.
            HideKeyboard();
            base.OnDestroy();
        }
        
        /// <summary>
        /// Returns early while _phoneNumberEditText is still unassigned. Otherwise empty text hides
        /// the clear button and any text shows it. Typing a first digit shows it, and deleting the
        /// last digit hides it.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
            if (_phoneNumberEditText is null)
            {
                return;
            }
            
            if (string.IsNullOrEmpty(s.ToString()))
            {
                HideClearButton();
                return;
            }
            
            ShowClearButton();
        }

        /// <summary>
        /// Required by ITextWatcher; only AfterTextChanged drives the clear button.
        /// </summary>
        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ChangePhoneNumberView, ChangePhoneNumberViewModel>();
            
            var _toolbarTitle = View.FindViewById<TextView>(Resource.Id.toolbar_title);
            set.Bind(_toolbarTitle).ToFlyLocalizationId("Title");
            var _continueTitle = View.FindViewById<TextView>(Resource.Id.continue_title_text_view);
            set.Bind(_continueTitle).ToFlyLocalizationId("Subtitle");
            
            var _selectCountryView = View.FindViewById<FrameLayout>(Resource.Id.select_country_view);
            set.Bind(_selectCountryView).For(t => t.BindClick()).To(vm => vm.SelectCountryCommand);
            var _countryImageView = View.FindViewById<CachedImage>(Resource.Id.country_image_view);
            set.Bind(_countryImageView).For(t => t.ImagePath).To(vm => vm.SelectedCountry.Icon);
            var _countryPhoneTextView = View.FindViewById<TextView>(Resource.Id.country_phone_text_view);
            set.Bind(_countryPhoneTextView).To(vm => vm.SelectedCountry.Phone);
            
            var phoneNumberBackground = View.FindViewById<FrameLayout>(Resource.Id.phone_number_background);
            _phoneNumberEditText = View.FindViewById<EditText>(Resource.Id.phone_number_edit_text);
            set.Bind(_phoneNumberEditText).For(t => t.Hint).ToFlyLocalizationId("PhoneNumber");
            set.Bind(_phoneNumberEditText).For(t => t.Text).To(vm => vm.PhoneNumber);
            
            _clearButton = View.FindViewById<ImageButton>(Resource.Id.phone_number_edit_text_clear_button);
            _clearButton.Click += (_, __) => ClearPhoneNumber();
            
            var _continueButton = View.FindViewById<MainButton>(Resource.Id.continue_btn);
            set.Bind(_continueButton).For(t => t.Text).ToFlyLocalizationId("Continue");
            // The button shows its running state while ChangePhoneNumberCommand executes, and it
            // is enabled only when IsValid is true.
            set.Bind(_continueButton).For(t => t.IsRunning).To(vm => vm.ChangePhoneNumberCommand.IsCommandRunning);
            set.Bind(_continueButton).For(t => t.Enabled).To(vm => vm.IsValid);
            // One-way, so IsValid passes through the converter to set the button's opacity.
            set.Bind(_continueButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();
            _continueButton.Click += async (_, __) => 
            {
                // The keyboard is closed before the command runs, so it is not left over the
                // screen while the request is in progress.
                HideKeyboard();
                await ViewModel.ChangePhoneNumberCommand?.ExecuteAsync();
            };

            // A tap on the root view removes focus from the field, which fires the focus handler
            // below to clear the tint and hide the clear button.
            View.Click += (_, __) =>
            {
                _phoneNumberEditText.ClearFocus();
                HideKeyboard();
            };

            // Makes the whole background frame a touch target for focusing the field.
            phoneNumberBackground.Click += (_, __) =>
            {
                _phoneNumberEditText.RequestFocus();
            };

            // On focus the background gets a fixed tint, and the clear button appears only if text
            // is already present. On losing focus the tint is removed and the button hidden.
            _phoneNumberEditText.FocusChange += (_, __) =>
            {
                if (_phoneNumberEditText.HasFocus)
                {
                    phoneNumberBackground.BackgroundTintList =
                        global::Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#E1E1E1"));
                    if (!string.IsNullOrEmpty(_phoneNumberEditText.Text))
                    {
                        ShowClearButton();
                    }
                } 
                else
                {
                    phoneNumberBackground.BackgroundTintList = null;
                    HideClearButton();
                }
            };

            // Registered after _phoneNumberEditText is assigned, so the null guard in
            // AfterTextChanged passes for later edits.
            _phoneNumberEditText.AddTextChangedListener(this);
            
            set.Apply();

            // Auto-focus and the keyboard happen only on the first creation, not when the view is
            // rebuilt.
            if (FirstTimeOnCreateView)
            {
                _phoneNumberEditText.RequestFocus();
                ShowKeyboard(_phoneNumberEditText);
            }
        }

        private void ShowClearButton()
        {
            // DpToPx needs a Context, so the helper does nothing while the fragment has no
            // Context.
            if (Context is null)
            {
                return;
            }
            
            _clearButton.Visibility = ViewStates.Visible;
            var marginParams = (ViewGroup.MarginLayoutParams)_phoneNumberEditText.LayoutParameters;
            marginParams.RightMargin = DensityHelper.DpToPx(PhoneNumberEditTextClearButtonVisibleMarginRight, Context);
            // Assigning LayoutParameters back applies the new margin; changing the fetched object
            // alone does not trigger a relayout.
            _phoneNumberEditText.LayoutParameters = marginParams;
        }

        private void HideClearButton()
        {
            if (Context is null)
            {
                return;
            }
            
            _clearButton.Visibility = ViewStates.Gone;
            var marginParams = (ViewGroup.MarginLayoutParams)_phoneNumberEditText.LayoutParameters;
            marginParams.RightMargin = DensityHelper.DpToPx(PhoneNumberEditTextClearButtonGoneMarginRight, Context);
            _phoneNumberEditText.LayoutParameters = marginParams;
        }

        private void ClearPhoneNumber()
        {
            // Clearing goes through the view model command, and the button is hidden directly
            // rather than left to the text watcher.
            ViewModel.ClearPhoneNumberCommand?.Execute();
            HideClearButton();
        }
    }
    
    /// <summary>
    /// Passed to the SMS retriever start task in OnCreateView; the result argument is not read.
    /// </summary>
    internal class SuccessListener : Java.Lang.Object, IOnSuccessListener
    {
        public void OnSuccess(Java.Lang.Object result)
        {
        }
    }
    
    internal class FailureListener : Java.Lang.Object, IOnFailureListener
    {
        public void OnFailure(Java.Lang.Exception e)
        {
        }
    }
}
