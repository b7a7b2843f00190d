/*
 * A recycler view that supplies its own adapter, whose row holders bind an icon and two text views
 * to an AppliedDiscountsItemViewModel's IconPath, InfoLabel and ValueLabel. The view builds the
 * adapter, the adapter creates one holder per row view, and each holder sets up its bindings once
 * in its constructor.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    public class AppliedDiscountsRecyclerView : MvxRecyclerView
    {
        public AppliedDiscountsRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The cast requires the hosting context to implement IMvxLayoutInflaterHolder; any
            // other context throws InvalidCastException here.
            Adapter = new AppliedDiscountsRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }

        private sealed class AppliedDiscountsRecyclerAdapter : MvxRecyclerAdapter
        {
            public AppliedDiscountsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each holder gets its own binding context, so each row binds to its own item,
                // while the adapter's inflater holder is reused.
                var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                return new AppliedDiscountsHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
            }
        }

        private sealed class AppliedDiscountsHolder : MvxRecyclerViewHolder
        {
            public AppliedDiscountsHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                // Bindings are created once per holder; when a recycled holder receives a new
                // item, the bound views follow the new data context.
                var set = this.CreateBindingSet<AppliedDiscountsHolder, AppliedDiscountsItemViewModel>();

                var image = itemView.FindViewById<CachedImage>(Resource.Id.icon);
                set.Bind(image).For(t => t.ImagePath).To(vm => vm.IconPath);

                var title = itemView.FindViewById<TextView>(2131361913);
                set.Bind(title).For(t => t.Text).To(vm => vm.InfoLabel);

                var description = itemView.FindViewById<TextView>(2131361910);
                set.Bind(description).For(t => t.Text).To(vm => vm.ValueLabel);

                // Apply must come after every Bind call; none of the bindings take effect before
                // it runs.
                set.Apply();
            }
        }
    }
}
