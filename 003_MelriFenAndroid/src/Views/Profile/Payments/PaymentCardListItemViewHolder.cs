/*
 * A view holder binds one payment-card row to a CreditCardItemViewModel. It sets the card icon,
 * name, description and checkmark image, and the visibility of the icon frame. The bindings are
 * created once in the constructor. They then follow whichever item view model the adapter sets as
 * the data context.
 */
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Utils.SwipeableRecyclerView;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MelriFen.Android.Views.Profile.Payments
{
    public class PaymentCardListItemViewHolder : MvxRecyclerViewHolder
    {
        public PaymentCardListItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
            var set = this.CreateBindingSet<PaymentCardListItemViewHolder, CreditCardItemViewModel>();
            set.Bind(itemView.FindViewById<MainCachedImage>(Resource.Id.imageSource)).For(c => c.LocalPath).To(vm => vm.CardIcon);
            set.Bind(itemView.FindViewById<TextView>(Resource.Id.textView2)).For(t => t.Text).To(vm => vm.Name);
            set.Bind(itemView.FindViewById<TextView>(Resource.Id.textView3)).For(t => t.Text).To(vm => vm.Description);
            set.Bind(itemView.FindViewById<MainCachedImage>(Resource.Id.checkmarkIcon)).For(c => c.LocalPath).To(vm => vm.CheckmarkImage);
            // The frame's visibility follows IsLast through the converter. The converter receives
            // the parameter true, and that parameter decides how IsLast maps to a visibility
            // value.
            set.Bind(itemView.FindViewById<FrameLayout>(Resource.Id.imageSourceView)).For(t => t.Visibility).To(vm => vm.IsLast).WithConversion<BooleanToVisibiltyValueConverter>(true);
            set.Apply();
        }
    }
}
