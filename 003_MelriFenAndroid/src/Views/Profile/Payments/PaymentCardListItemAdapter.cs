/*
 * A recycler adapter builds a PaymentCardListItemViewHolder for each row. It also reports every
 * bind through NewItemAppeared, passing the row position.
 */
using Android.Views;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;

namespace MelriFen.Android.Views.Profile.Payments
{
    public class PaymentCardListItemAdapter : MvxRecyclerAdapter
    {
        public event EventHandler<int> NewItemAppeared;
        public PaymentCardListItemAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {

        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent,
                                                                                      int viewType)
        {
            // Each holder gets its own binding context on the parent's context, sharing the
            // adapter's layout inflater holder.
            var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var itemBindingContext = InflateViewForHolder(parent, viewType, context);
            return new PaymentCardListItemViewHolder(itemBindingContext, context);
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
            // This fires after the base bind, so handlers see the row already bound. It fires on
            // every rebind of a recycled position, not just the first.
            NewItemAppeared?.Invoke(this, position);
        }
    }
}
