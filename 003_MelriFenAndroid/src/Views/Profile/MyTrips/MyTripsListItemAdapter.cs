/*
 * Supplies the trips list with view holders whose item views are inflated under a fresh binding
 * context per holder, and raises NewItemAppeared with the position every time an item is bound.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MelriFen.Android.Views.Profile.MyTrips
{
    public class MyTripsListItemAdapter : MvxRecyclerAdapter
    {
        public event EventHandler<int> NewItemAppeared;
        public MyTripsListItemAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext) { }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context, sharing the adapter's layout inflater, so
            // the bindings created in the holder's constructor belong to that item alone.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var itemView = this.InflateViewForHolder(parent, viewType, bindingContext);

            return new MyTripsListItemViewHolder(itemView, bindingContext);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
            // Fires after the base bind, and on every rebind of a recycled holder as well as on
            // first display.
            NewItemAppeared?.Invoke(this, position);
        }

    }
}
