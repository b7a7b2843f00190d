/*
 * Creates category row holders for the service filter list. Each holder gets its own binding
 * context, built from the parent view's context and the adapter's layout inflater holder, and its
 * row is inflated from the adapter's item template.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android.Utils;

public class ServiceFilterCategoryRecyclerAdapter : MvxRecyclerAdapter
{
    public ServiceFilterCategoryRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
    {
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
        return new ServiceFilterCategoryRecyclerViewHolder(InflateViewForHolder(parent, viewType, context), context);
    }
}
