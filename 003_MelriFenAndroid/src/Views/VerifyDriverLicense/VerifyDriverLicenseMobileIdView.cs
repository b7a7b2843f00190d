/*
 * A fragment screen collects a personal code and a phone number, binds both two-way to its view
 * model, and starts mobile identity verification from its main button. SetBindings looks up the
 * views, stores them in fields, and wires up the event handlers and bindings. OnGlobalLayout reads
 * those fields. Focusing either input sets _isCheckForScrollNeeded. The next layout pass with the
 * keyboard open then scrolls the phone field above the footer separator, collapses the app bar,
 * and clears the flag. The footer separator's visibility is recomputed on every app-bar offset
 * change and content scroll. The clear button follows the phone field's text and focus.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.VerifyDriverLicense;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.VerifyDriverLicense
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_slide_in_bottom, PopEnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out, PopExitAnimation = Resource.Animation.abc_slide_out_bottom)]
    public class VerifyDriverLicenseMobileIdView : BaseFragment<VerifyDriverLicenseMobileIdViewModel>, ITextWatcher, ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Gap in dp, converted to pixels in OnGlobalLayout, that is left between the phone field's
        /// bottom and the footer separator after scrolling.
        /// </summary>
        private const float BottomMarginToKeyboard = 16;

        /// <summary>
        /// Set by focus changes on either input and cleared once a check runs with the keyboard
        /// open, so each focus gain causes at most one automatic scroll.
        /// </summary>
        private bool _isCheckForScrollNeeded;

        /// <summary>
        /// View references found in SetBindings and shared with OnGlobalLayout and the event
        /// handlers.
        /// </summary>
        private EditText _phoneNumberEditText;
        private ImageButton _clearButton;
        private FrameLayout _footerSeparator;
        private NestedScrollView _contentScrollView;
        private AppBarLayout _appBar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflates with MvvmCross binding support and no parent, so the bindings in
            // SetBindings can attach to these views.
            var view = this.BindingInflate(Resource.Layout.verify_driver_license_mobile_id, null);

            SetupNavigationBar(view, Resource.Id.verify_driver_license_mobile_id_toolbar, Resource.Id.verify_driver_license_mobile_id_navigation_bar_title, "VerifyDriverLicenseMobileIdViewModel.Title".GetTranslated(), Resource.Id.verify_driver_license_mobile_id_app_bar, true);
            
            view.FindViewById<TextView>(Resource.Id.appBarViewTitleTextView).Text = "VerifyDriverLicenseNumberViewModel.Title".GetTranslated();

            // Layout passes happen when the keyboard resizes the window, which is what
            // OnGlobalLayout watches for; the listener is removed again in OnDestroyView.
            view.ViewTreeObserver?.AddOnGlobalLayoutListener(this);

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // The null-conditional calls make this a no-op when no view remains.
            View?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(this);
        }

        public void OnGlobalLayout()
        {
            if (View == null)
            {
                return;
            }

            if (!_isCheckForScrollNeeded)
            {
                return;
            }

            // If the root view is taller than this fragment's view by no more than the 200 dp
            // threshold, the keyboard counts as closed. With a 600 px threshold, a 100 px
            // difference returns here and a 1000 px difference continues.
            if ((View.RootView?.Height ?? 0) - View.Height <= DensityHelper.DpToPx(200, Context))
            {
                return; // Keyboard is not open
            }

            // The flag is cleared before measuring, so later layout passes while the keyboard
            // stays open do not scroll again, even when this pass needs no scroll.
            _isCheckForScrollNeeded = false;
            
            // GetLocationOnScreen fills [x, y], so index 1 is the top edge. If a view is null, its
            // array stays at zero.
            var phoneNumberEditTextLocation = new int[2];
            var footerSeparatorLocation = new int[2];

            _footerSeparator?.GetLocationOnScreen(footerSeparatorLocation);
            _phoneNumberEditText?.GetLocationOnScreen(phoneNumberEditTextLocation);
            
            var footerSeparatorTopY = footerSeparatorLocation[1];
            // This is a nullable int; if the phone field is null it is null, the comparison below
            // is false and nothing scrolls.
            var fieldBottomY = phoneNumberEditTextLocation[1] + _phoneNumberEditText?.Height;
            
            if (footerSeparatorTopY < fieldBottomY)
            {
                // Scrolls by the field's overshoot plus the margin. Example: field top 1500 px,
                // height 150, separator top 1600 px, margin 48 px gives 1500 − 1600 + 150 + 48 =
                // 98 px, leaving the field 48 px above the separator.
                _contentScrollView?.SmoothScrollBy(0, phoneNumberEditTextLocation[1] - footerSeparatorLocation[1] + (_phoneNumberEditText?.Height ?? 0) + DensityHelper.DpToPx(BottomMarginToKeyboard, Context));
                // Collapses the app bar with animation, so the header gives its space to the
                // scrolled content.
                _appBar?.SetExpanded(false, true);
            }
        }

        /// <summary>
        /// Runs after every edit, whether typed or pushed in through the binding. It shows the
        /// clear button for non-empty text and hides it for empty text.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
            if (_phoneNumberEditText == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(s.ToString()))
            {
                HideClearButton();
            }
            else
            {
                ShowClearButton();
            }
        }

        /// <summary>
        /// Needed only to satisfy ITextWatcher; nothing is done before or during a change.
        /// </summary>
        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after) { }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count) { }

        protected override void SetBindings()
        {
            if (View == null)
            {
                return;
            }

            _footerSeparator = View.FindViewById<FrameLayout>(Resource.Id.footerSeparator);
            _contentScrollView = View.FindViewById<NestedScrollView>(Resource.Id.contentScrollView);
            _phoneNumberEditText = View.FindViewById<EditText>(Resource.Id.phoneNumberEditText);
            _appBar = View.FindViewById<AppBarLayout>(Resource.Id.verify_driver_license_mobile_id_app_bar);

            var phoneNumberBackground = View.FindViewById<FrameLayout>(Resource.Id.phoneNumberBackground);

            View.FindViewById<TextView>(Resource.Id.subTitleTextView).Text = "VerifyDriverLicenseMobileIdViewModel.Subtitle".GetTranslated();

            var personalCodeEditText = View.FindViewById<FilledFloatingEditText>(Resource.Id.personalCode);
            personalCodeEditText.Hint = "VerifyDriverLicenseMobileIdViewModel.PersonalCodePlaceholder".GetTranslated();
            // Focusing the personal code also arms the scroll check, yet OnGlobalLayout always
            // measures the phone field. Losing focus disarms it.
            personalCodeEditText.FocusChanged += (_, e) =>
            {
                _isCheckForScrollNeeded = e;
            };

            _phoneNumberEditText.AddTextChangedListener(this);
            _phoneNumberEditText.Hint = "VerifyDriverLicenseMobileIdViewModel.PhoneNumberPlaceholder".GetTranslated();            

            // The first of two FocusChange handlers on the phone field; it only arms or disarms
            // the scroll check.
            _phoneNumberEditText.FocusChange += (_, e) =>
            {
                _isCheckForScrollNeeded = e.HasFocus;
            };

            _clearButton = View.FindViewById<ImageButton>(Resource.Id.phoneNumberEraseButtonView);
            _clearButton.Click += (_, _) =>
            {
                ClearPhoneNumber();
            };

            var actionButton = View.FindViewById<MainButton>(Resource.Id.mainButton);
            actionButton.Text = "VerifyDriverLicenseMobileIdViewModel.ActionButtonTitle".GetTranslated();
            // The keyboard is hidden before the command runs. A null ViewModel awaits a completed
            // task, so nothing happens.
            actionButton.Click += async (_, _) =>
            {
                HideKeyboard();
                await (ViewModel?.StartMobileIdVerificationCommand.ExecuteAsync() ?? Task.CompletedTask);
            };

            var phoneNumberDropdownView = View.FindViewById<FrameLayout>(Resource.Id.phoneNumberDropdownView);
            phoneNumberDropdownView.Click += async (_, _) =>
            {
                await (ViewModel?.OpenPhoneCodeSelectCommand.ExecuteAsync() ?? Task.CompletedTask);
            };

            // The sum is the app bar's remaining collapsible height, because VerticalOffset runs
            // from 0 down to −TotalScrollRange. Example: range 300, offset −100 gives 200.
            _appBar.OffsetChanged += (_, e) =>
            {
                // Invisible rather than Gone keeps the separator's space, so the layout does not
                // shift as it toggles.
                _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible(_appBar.TotalScrollRange + e.VerticalOffset) ? ViewStates.Invisible : ViewStates.Visible;
            };

            _contentScrollView.ScrollChange += (_, e) =>
            {
                _footerSeparator.Visibility = _contentScrollView.IsContentBottomFullyVisible() ? ViewStates.Invisible : ViewStates.Visible;
            };

            // The second FocusChange handler; it tints the field's background and shows or hides
            // the clear button.
            _phoneNumberEditText.FocusChange += (_, _) =>
            {
                if (_phoneNumberEditText.HasFocus)
                {
                    // The colour resource is read as a string and parsed into a colour for the
                    // active-border tint.
                    phoneNumberBackground.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor(Resources.GetString(Resource.Color.ColorBorderActive)));
                    
                    if (!string.IsNullOrEmpty(_phoneNumberEditText.Text))
                    {
                        ShowClearButton();
                    }
                }
                else
                {
                    // A null tint list removes the focus tint set above.
                    phoneNumberBackground.BackgroundTintList = null;
                    
                    HideClearButton();
                }
            };
            
            var set = this.CreateBindingSet<VerifyDriverLicenseMobileIdView, VerifyDriverLicenseMobileIdViewModel>();
            
            set.Bind(personalCodeEditText).For(t => t.Text).To(vm => vm.PersonalCode);
            set.Bind(_phoneNumberEditText).For(t => t.Text).To(vm => vm.PhoneNumber);
            
            set.Bind(actionButton).For(t => t.Enabled).To(vm => vm.IsValid);
            // Enabled and alpha both follow IsValid. The alpha binding is one-way and converts the
            // boolean into a float.
            set.Bind(actionButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();
            // Drives the button's running state while the verification command executes.
            set.Bind(actionButton).For(t => t.IsRunning).To(vm => vm.StartMobileIdVerificationCommand.IsCommandRunning);
            
            // Without a For clause, this binds the TextView's default target to the selected
            // country's phone code.
            set.Bind(View.FindViewById<TextView>(Resource.Id.phoneCodeTextView)).To(vm => vm.SelectedCountry.Phone);
            set.Bind(View.FindViewById<CachedImage>(Resource.Id.countryIconImageView)).For(t => t.ImagePath).To(vm => vm.SelectedCountry.Icon);
            
            set.Apply();
        }

        private void ShowClearButton()
        {
            // Skips the update when the fragment has no Context.
            if (Context == null)
            {
                return;
            }

            _clearButton.Visibility = ViewStates.Visible;
        }

        private void HideClearButton()
        {
            if (Context == null)
            {
                return;
            }

            _clearButton.Visibility = ViewStates.Gone;
        }

        private void ClearPhoneNumber()
        {
            // The view model clears the number, and the empty value reaches the field through the
            // PhoneNumber binding.
            ViewModel?.ClearPhoneNumberCommand.Execute();
            HideClearButton();
        }
    }
}
