/*
 * Shows service filter categories in a RecyclerView with a divider decoration between items. Its
 * adapter creates a typed holder for each row, each with its own binding context. After the base
 * binding sets a row's data, the adapter asks the holder to apply its card background color.
 */
using MelriFen.Android.Controls;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Content;
using Android.Util;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Enum;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Utils
{
    public class ServiceFilterCategoryItemRecyclerView : MvxRecyclerView
    {
        public ServiceFilterCategoryItemRecyclerView(Context context, IAttributeSet attrs)
             : base(context, attrs)
        {
            // The hosting context must implement IMvxLayoutInflaterHolder, or this cast throws.
            Adapter = new ServiceFilterCategoryItemRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context, null));

            // The decorator takes its divider drawable from resources, and the initializer sets it
            // right after construction.
            var dividerItemDecoration = new MelrifenDividerItemDecorator(context, AndroidX.RecyclerView.Widget.DividerItemDecoration.Horizontal)
            {
                Drawable = context.GetDrawable(Resource.Drawable.recycler_view_divider_17dp_padding)
            };
            
            AddItemDecoration(dividerItemDecoration);
        }
    }

    public class ServiceFilterCategoryItemRecyclerAdapter : MvxRecyclerAdapter
    {
        public ServiceFilterCategoryItemRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder, null);
            return new ServiceFilterCategoryItemRecyclerViewHolder(InflateViewForHolder(parent, viewType, context), context);
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // Base binding comes first, so the holder's data is in place before the color is
            // applied.
            base.OnBindViewHolder(holder, position);

            var vh = holder as ServiceFilterCategoryItemRecyclerViewHolder;
            vh.BindCardBackgroundColor();
        }
    }
}
