/*
 * Recycler view that installs its own adapter, so each fines-and-damages row gets bindings made in
 * code. The adapter creates a holder with a fresh binding context for every inflated row. The
 * holder binds title, rate and divider to a FinesAndDamagesItemViewModel.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Misc.FinesAndDamages;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Utils
{
    public class FinesAndDamagesRecyclerView : MvxRecyclerView
    {
        public FinesAndDamagesRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The cast needs the hosting context to implement IMvxLayoutInflaterHolder; any other
            // context throws InvalidCastException here.
            Adapter = new FinesAndDamagesRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }

        private class FinesAndDamagesRecyclerAdapter : MvxRecyclerAdapter
        {
            public FinesAndDamagesRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each holder gets its own binding context but shares the adapter's layout
                // inflater holder.
                var mvxAndroidBindingContext =
                    new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                return new FinesAndDamagesRecyclerViewHolder(InflateViewForHolder(parent, viewType,
                    mvxAndroidBindingContext), mvxAndroidBindingContext);
            }
        }

        private class FinesAndDamagesRecyclerViewHolder : MvxRecyclerViewHolder
        {
            public FinesAndDamagesRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView,
                context)
            {
                // Bindings are declared once per holder, and MvvmCross re-evaluates them when a
                // recycled holder receives a new data context.
                var bindingSet = this.CreateBindingSet<FinesAndDamagesRecyclerViewHolder, FinesAndDamagesItemViewModel>();

                var title = itemView.FindViewById<TextView>(Resource.Id.title);
                bindingSet.Bind(title).For(t => t.Text).To(vm => vm.Title);

                var rate = itemView.FindViewById<TextView>(Resource.Id.rate);
                bindingSet.Bind(rate).For(t => t.Text).To(vm => vm.Rate);
                // The rate view's visibility follows HasRate, so rows without a rate hide it.
                bindingSet.Bind(rate).For(t => t.Visibility).To(vm => vm.HasRate).WithConversion<BooleanToVisibiltyValueConverter>();

                var divider = itemView.FindViewById<View>(Resource.Id.divider);
                // Divider visibility follows IsLast through BoolToInvisibleValueConverter.
                bindingSet.Bind(divider).For(t => t.Visibility).To(vm => vm.IsLast).WithConversion<BoolToInvisibleValueConverter>();

                // The fluent bindings above take effect only after Apply.
                bindingSet.Apply();
            }
        }
    }
}
