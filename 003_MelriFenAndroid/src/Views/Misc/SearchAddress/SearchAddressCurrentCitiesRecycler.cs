/*
 * Shows a RecyclerView of saved or current locations, bound row by row through MvvmCross.
 * Inflation from layout installs a custom adapter. The adapter creates a per-row binding context
 * and holder. Each holder binds its row to a SearchAddressSavedLocationsViewModel: the place title
 * as text, IsSelected driving a selection mark and IsLastItem driving the divider.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Misc.SearchAddress;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Object = Java.Lang.Object;

namespace MelriFen.Android.Views.Misc.SearchAddress
{
    public class SearchAddressCurrentCitiesRecycler : MvxRecyclerView
    {
        public SearchAddressCurrentCitiesRecycler(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The constructing context must implement IMvxLayoutInflaterHolder, otherwise this
            // cast throws an InvalidCastException during layout inflation.
            Adapter = new SearchAddressCurrentCitiesRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }

        public class SearchAddressCurrentCitiesRecyclerAdapter : MvxRecyclerAdapter
        {
            public SearchAddressCurrentCitiesRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                // The row view is inflated for the given viewType with the row's own binding
                // context, so its bindings resolve against the item MvvmCross assigns to this
                // holder.
                return new SearchAddressCurrentCitiesRecyclerHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
            }
        }

        public class SearchAddressCurrentCitiesRecyclerHolder : MvxRecyclerViewHolder
        {
            public SearchAddressCurrentCitiesRecyclerHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                var set = this.CreateBindingSet<SearchAddressCurrentCitiesRecyclerHolder, SearchAddressSavedLocationsViewModel>();

                var name = itemView.FindViewById<TextView>(2131362028);
                // The text follows the nested path PlacePredictionItem.Title and flows one way,
                // from the item to the view only.
                set.Bind(name).For(t => t.Text).To(vm => vm.PlacePredictionItem.Title).OneWay();

                var ivSelected = itemView.FindViewById<ImageView>(2131362024);
                // IsSelected and IsLastItem go through the same converter but with different
                // parameters: false here and true for the divider.
                set.Bind(ivSelected).For(t => t.Visibility).To(vm => vm.IsSelected).WithConversion<BooleanToVisibiltyValueConverter>(false);

                var divider = itemView.FindViewById<FrameLayout>(Resource.Id.divider);
                set.Bind(divider).For(t => t.Visibility).To(vm => vm.IsLastItem).WithConversion<BooleanToVisibiltyValueConverter>(true);

                // Apply creates all three bindings at once; the declarations above do nothing
                // until it runs.
                set.Apply();
            }
        }
    }
}
