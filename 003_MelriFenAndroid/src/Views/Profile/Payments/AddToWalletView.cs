/*
 * Shows an amount-entry screen for funding the wallet. Typed text flows one way into the view
 * model's Amount, and the fund button runs AddToWalletCommand. An input filter rejects any edit
 * that would make the text an invalid money amount. The field is disabled while the command runs.
 * The fund button is enabled once text is present, and the keyboard is shown on entry and hidden
 * on back, on fund, or when the root view takes focus.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.Payments;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.Payments
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class AddToWalletView : BaseFragment<AddToWalletViewModel>
    {
        /// <summary>
        /// These are the limits the input filter passes to IsValidMoneyAmount: the largest value
        /// and the most decimal places.
        /// </summary>
        private const int MaxInputValue = 9999;
        private const int MaxDecimalCount = 2;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.view_add_to_wallet, null);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<AddToWalletView, AddToWalletViewModel>();
            var backButton = this.View.FindViewById(Resource.Id.backButton);
            set.Bind(backButton).For("Click").To(vm => vm.BackCommand);
            backButton.Click += HideKeyboardOnClick;
            
            set.Bind(this.View.FindViewById<TextView>(Resource.Id.mainTitle)).For(t => t.Text).ToFlyLocalizationId( "MainTitle");
            set.Bind(this.View.FindViewById<TextView>(Resource.Id.amountTitle)).For(t => t.Text).ToFlyLocalizationId( "AmountTitle");

            MainButton fundButton = this.View.FindViewById<MainButton>(Resource.Id.fundButton);
            set.Bind(fundButton).For("Click").To(vm => vm.AddToWalletCommand);
            set.Bind(fundButton).For(btn=>btn.IsRunning).To(vm=>vm.AddToWalletCommand.IsCommandRunning);

            set.Bind(fundButton).For(t => t.Text).ToFlyLocalizationId("FundButtonText");

            EditText editText = this.View.FindViewById<EditText>(Resource.Id.editText);
            // With OneWayToSource, typing updates Amount, but changes to Amount never rewrite the
            // field.
            set.Bind(editText).For(t => t.Text).To(vm => vm.Amount).OneWayToSource();
            // NotValueConverter inverts IsCommandRunning, so the field is locked while funding
            // runs.
            set.Bind(editText).For(t => t.Enabled).To(vm => vm.AddToWalletCommand.IsCommandRunning).WithConversion<NotValueConverter>();
            
            editText.SetFilters(new IInputFilter [] {new DecimalNumberInputFilter()});
            editText.RequestFocus();

            ShowKeyboard(editText);

            editText.TextChanged += (_, e) =>
            {
                bool isNumber = int.TryParse(e.Text.ToString(), out var number);
                // Because && binds tighter than ||, any non-empty text enables the button; for "0"
                // the expression gives false || true.
                UpdateFundButtonState(isNumber && number != 0 || e.Text.ToString() != string.Empty, fundButton);
            };

            this.View.FocusChange += (_, e) =>
            {
                if (!e.HasFocus)
                {
                    return;
                }

                HideKeyboard();
            };

            this.View.FindViewById(Resource.Id.fundView).Click += (_, __) =>
            {
                // A disabled field, as while the command runs, must not regain focus or raise the
                // keyboard.
                if (!editText.Enabled)
                {
                    return;
                }

                editText.RequestFocus();
                ShowKeyboard(editText);
            };

            fundButton.Click += (_, __) =>
            {
                editText.Enabled = false;
                HideKeyboard();
            };

            // The call is posted so it runs after the current layout work, and the button starts
            // disabled until text is entered.
            fundButton.Post(() => { UpdateFundButtonState(false, fundButton); });
            
            set.Apply();
        }

        private void UpdateFundButtonState(bool enabled, Button button)
        {
            button.Enabled = enabled;
            button.Alpha = enabled ? 1f : 0.5f;
        }
        
        private sealed class DecimalNumberInputFilter : Java.Lang.Object, IInputFilter
        {
            public Java.Lang.ICharSequence FilterFormatted(Java.Lang.ICharSequence source, int start, int end,
                ISpanned dest, int dstart, int dend)
            {
                var destValue = dest.ToString();
                // This builds the text as it would read after the edit: for dest "12.3" and a
                // typed "4" at dstart = dend = 4, it gives "12.34".
                var newInput = destValue.Substring(0, dstart) + source.SubSequenceFormatted(start, end) + destValue.Substring(dend);

                // Under the InputFilter contract, an empty result discards the edit and null
                // accepts it unchanged.
                return !newInput.IsValidMoneyAmount(MaxInputValue, MaxDecimalCount) ? new Java.Lang.String(string.Empty) : null;
            }
        }
    }
}
