/*
 * Adapts a bound list for a RecyclerView: each row gets a NewsListItemViewHolder with its own
 * binding context, and each bind raises NewItemAppeared with the row's position before the
 * holder's SetIcon runs.
 */
using System;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using static Android.Views.ViewGroup;

namespace MelriFen.Android.Views.Profile.News
{
    public class NewsListItemAdapter : MvxRecyclerAdapter
    {
        public event EventHandler<int> NewItemAppeared;
        public NewsListItemAdapter(IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The new context reuses the adapter's inflater holder but starts with a null data
            // context.
            var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder, null);
            return new NewsListItemViewHolder(InflateViewForHolder(parent, viewType, context), context);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
            // Raised after base binding on every bind, so scrolling back re-reports positions.
            NewItemAppeared?.Invoke(this, position);
            (holder as NewsListItemViewHolder).SetIcon();
        }
    }
}
