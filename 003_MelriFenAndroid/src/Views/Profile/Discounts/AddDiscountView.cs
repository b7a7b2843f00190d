/*
 * Fragment screen where the user types a discount code and applies it. OnCreateView inflates the
 * bound layout, and SetBindings then wires localized texts, the code field and the apply button to
 * the view model. The apply button, the keyboard's Done key and the close button all hide the
 * keyboard and clear the field's focus before calling a view model command. After the bindings are
 * applied, the code field takes focus and the keyboard opens, so the user can type at once.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.Discounts
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.mvx_fragment_open_enter,
        ExitAnimation = Resource.Animation.mvx_fragment_close_exit,
        PopEnterAnimation = Resource.Animation.mvx_fragment_open_exit,
        PopExitAnimation = Resource.Animation.mvx_fragment_close_enter)]
    public class AddDiscountView : BaseFragment<MelriFen.Core.ViewModels.Profile.Discounts.AddDiscountViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The base call's return value is ignored; the view returned is this bound layout, and
            // no parent is passed, so it is not attached to container here.
            return this.BindingInflate(Resource.Layout.view_add_discount, null);
        }

        protected override void SetBindings()
        {
            // Bindings added to this set take effect only when set.Apply runs at the end of the
            // method.
            var set = this.CreateBindingSet<AddDiscountView, MelriFen.Core.ViewModels.Profile.Discounts.AddDiscountViewModel>();

            var closeButton = View.FindViewById<ImageButton>(Resource.Id.viewAddDiscountCloseButton);

            var titleLabel = View.FindViewById<TextView>(Resource.Id.viewAddDiscountTitleLabel);
            set.Bind(titleLabel).ToFlyLocalizationId("Title");

            var discountCodeEditText = View.FindViewById<EditText>(Resource.Id.viewAddDiscountCodeEditText);
            set.Bind(discountCodeEditText).For(t => t.Hint).ToFlyLocalizationId("EnterDiscountCode");
            set.Bind(discountCodeEditText).For(t => t.Text).To(vm => vm.DiscountCode);

            var infoLabel = View.FindViewById<TextView>(Resource.Id.viewAddDiscountInfoLabel);
            set.Bind(infoLabel).ToFlyLocalizationId("Info");

            var addDiscountButton = View.FindViewById<MainButton>(Resource.Id.viewAddDiscountAddButton);
            set.Bind(addDiscountButton).For(t => t.Text).ToFlyLocalizationId("Apply");
            set.Bind(addDiscountButton).For(t => t.IsRunning).To(vm => vm.AddDiscountCommand.IsCommandRunning);
            // Enabled is the inverse of IsCommandRunning via NotValueConverter, so the button
            // cannot be pressed again while a discount request is still running.
            set.Bind(addDiscountButton).For(t => t.Enabled).To(vm => vm.AddDiscountCommand.IsCommandRunning).WithConversion<MelriFen.Core.Converters.NotValueConverter>(true);

            addDiscountButton.Click += async (_, __) =>
            {
                HideKeyboard();
                discountCodeEditText.ClearFocus();
                await ViewModel.AddDiscountCommand?.ExecuteAsync();
            };

            discountCodeEditText.EditorAction += async (_, e) =>
            {
                // Only the keyboard's Done action submits the code; any other editor action leaves
                // the event without submitting.
                if (e.ActionId != global::Android.Views.InputMethods.ImeAction.Done)
                    return;

                HideKeyboard();
                discountCodeEditText.ClearFocus();
                await ViewModel.AddDiscountCommand?.ExecuteAsync();
            };

            closeButton.Click += (_, __) =>
            {
                HideKeyboard();
                discountCodeEditText.ClearFocus();
                // Closing runs the back command synchronously, after the keyboard is hidden so it
                // does not stay open over the previous screen.
                ViewModel.BackCommand.Execute();
            };
            
            addDiscountButton.Click += async (_, __) =>
            {
                HideKeyboard();
                discountCodeEditText.ClearFocus();
                await ViewModel.AddDiscountCommand?.ExecuteAsync();
            };

            set.Apply();

            // Runs after Apply so the field is already bound when it receives focus and the
            // keyboard appears.
            discountCodeEditText.RequestFocus();
            ShowKeyboard(discountCodeEditText);
        }
    }
}
