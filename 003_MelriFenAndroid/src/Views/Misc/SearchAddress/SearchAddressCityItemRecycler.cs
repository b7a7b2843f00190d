/*
 * Shows a RecyclerView of city entries through MvvmCross data binding. When the view is inflated
 * from layout, it installs its own adapter. The adapter gives each new row a fresh binding context
 * and wraps the inflated row in a holder. The holder binds that row's icon, name and divider to
 * the SearchCityModel that MvvmCross later sets as the row's data context.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.Misc.SearchAddress;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Object = Java.Lang.Object;

namespace MelriFen.Android.Views.Misc.SearchAddress
{
    public class SearchAddressCityItemRecycler : MvxRecyclerView
    {
        public SearchAddressCityItemRecycler(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The hosting context is cast to IMvxLayoutInflaterHolder, so this view can only be
            // inflated inside a context that implements it; any other context throws an
            // InvalidCastException here.
            Adapter = new SearchAddressCityItemRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }

        public class SearchAddressCityItemRecyclerAdapter : MvxRecyclerAdapter
        {
            public SearchAddressCityItemRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each row gets its own binding context, so its bindings follow that row's data
                // item rather than the list's.
                var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                return new SearchAddressCityItemRecyclerHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
            }
        }

        public class SearchAddressCityItemRecyclerHolder : MvxRecyclerViewHolder
        {
            public SearchAddressCityItemRecyclerHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                var set = this.CreateBindingSet<SearchAddressCityItemRecyclerHolder, SearchCityModel>();

                var ivIcon = itemView.FindViewById<CachedImage>(Resource.Id.iv_pin);
                set.Bind(ivIcon).For(t => t.ImagePath).To(vm => vm.IconName);

                var name = itemView.FindViewById<TextView>(2131362027);
                set.Bind(name).For(t => t.Text).To(vm => vm.Name).OneWay();

                var divider = itemView.FindViewById<FrameLayout>(Resource.Id.divider);
                // The converter derives the divider's visibility from IsLastItem, and true is
                // passed as the converter parameter.
                set.Bind(divider).For(t => t.Visibility).To(vm => vm.IsLastItem).WithConversion<BooleanToVisibiltyValueConverter>(true);

                // Apply is what creates the bindings declared above; without it none of the row's
                // views would follow the model.
                set.Apply();
            }
        }
    }
}
