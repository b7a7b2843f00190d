/*
 * Shows nearby asset items in a RecyclerView whose rows are bound to AssetItemViewModel through
 * MvvmCross. The list builds its own adapter. The adapter creates one row holder per inflated view
 * and gives each holder a binding context made from the parent's context. Each holder wires its
 * data bindings once, in its constructor. Text color and discount icon are instead set by hand on
 * every bind, after the base adapter has attached the row's view model. A DisabledTouch flag lets
 * callers freeze the list so that neither it nor its rows react to touches.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Utils
{
    public class NearbyAssetsListView : MvxRecyclerView
    {
        /// <summary>
        /// When true, the list consumes every touch itself: intercepting keeps touches away from
        /// the rows, and the touch handler reports them as handled without scrolling.
        /// </summary>
        public bool DisabledTouch { get; set; }
        
        public NearbyAssetsListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // The hosting context must implement IMvxLayoutInflaterHolder, otherwise this cast
            // throws InvalidCastException when the view is inflated.
            Adapter = new NearbyAssetsListViewItemViewAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context, null));
            // Turns off the edge effect shown when scrolling past either end.
            OverScrollMode = OverScrollMode.Never;
        }
        
        public override bool OnTouchEvent(MotionEvent? e)
        {
            // Short-circuits so that, with DisabledTouch set, the base never sees the event, which
            // blocks scrolling and flinging while still reporting the event as handled.
            return DisabledTouch || base.OnTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent? ev)
        {
            if (DisabledTouch)
            {
                // Intercepting every event routes the whole gesture to OnTouchEvent above, so row
                // views never receive taps.
                return true;
            }

            return base.OnInterceptTouchEvent(ev);
        }

        private class NearbyAssetsListViewItemViewAdapter : MvxRecyclerAdapter
        {
            public NearbyAssetsListViewItemViewAdapter(IMvxAndroidBindingContext bindingContext)
                : base(bindingContext)
            {
                NotifyItemChanged(0);
            }

            public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each holder gets its own binding context, built from the list's layout inflater
                // holder, so row bindings do not share one context.
                var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder, null);
                return new NearbyAssetItemView(InflateViewForHolder(parent, viewType, context), context);
            }

            public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            {
                // The base call sets the holder's DataContext to the item at this position, and
                // the two calls below read that DataContext, so they must come after it.
                base.OnBindViewHolder(holder, position);

                var itemView = holder as NearbyAssetItemView;

                // These are plain setters, not bindings, so a later change on the view model shows
                // up only when the row is bound again.
                itemView.BindToButtonBackgroundColorChange();
                itemView.BindToDiscountIconChange();
            }

            public override void NotifyDataSetChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                base.NotifyDataSetChanged(e);
                // After the base handles the collection change, the first row is marked changed
                // again, so it is rebound whatever range the change covered.
                NotifyItemChanged(0);
            }
        }

        private class NearbyAssetItemView : MvxRecyclerViewHolder
        {
            private readonly TextView _tripDistance;
            private readonly ImageView? _discountIcon;

            public NearbyAssetItemView(View itemView, IMvxAndroidBindingContext context)
                : base(itemView, context)
            {
                // All bindings below are collected in one set and take effect only at Apply, at
                // the end of the constructor.
                var set = this.CreateBindingSet<NearbyAssetItemView, AssetItemViewModel>();

                var image = itemView.FindViewById<CachedImage>(Resource.Id.ivImage);
                set.Bind(image).For(t => t.ImagePath).To(vm => vm.Image2dUri).OneWay();

                var text = itemView.FindViewById<TextView>(Resource.Id.tvName);
                set.Bind(text).For(t => t.Text).To(vm => vm.FullName).OneWay();

                var price = itemView.FindViewById<TextView>(Resource.Id.tvPrice);
                set.Bind(price).For(t => t.Text).To(vm => vm.CalculatedPrice).OneWay();

                var distance = itemView.FindViewById<TextView>(Resource.Id.tvDistance);
                set.Bind(distance).For(t => t.Text).To(vm => vm.Address).OneWay();

                var walkDistance = itemView.FindViewById<TextView>(Resource.Id.tvWalkingDistance);
                set.Bind(walkDistance).For(t => t.Text).To(vm => vm.WalkDistanceText).OneWay();

                _tripDistance = itemView.FindViewById<TextView>(Resource.Id.tvTripDistance);
                set.Bind(_tripDistance).For(t => t.Text).To(vm => vm.TripDistanceText).OneWay();

                var fuelIcon = itemView.FindViewById<CachedImage>(Resource.Id.ivFuel);
                set.Bind(fuelIcon).For(t => t.ImagePath).To(vm => vm.FuelIcon).OneWay();

                var newArrivalIcon = itemView.FindViewById<ImageView>(Resource.Id.ivNewArrivalIcons);
                set.Bind(newArrivalIcon).For(t => t.Visibility).To(vm => vm.IsNewArrival).WithConversion<BooleanToVisibiltyValueConverter>();

                // Every content view takes its visibility from IsPlaceholder with converter
                // parameter true. The discount frames further down use false, so the two groups
                // respond to the same flag with different parameters.
                set.Bind(image).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(price).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(text).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(walkDistance).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(distance).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(_tripDistance).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(fuelIcon).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);

                var walkIcon = itemView.FindViewById<ImageView>(Resource.Id.ivWalkingIcon);
                set.Bind(walkIcon).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);

                var distanceIcon = itemView.FindViewById<ImageView>(Resource.Id.ivDistanceIcon);
                set.Bind(distanceIcon).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);

                var constraintLayout = itemView.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.constraintLayout1);
                // Alpha is bound straight to PlaceholderAlpha, with no converter and the default
                // binding mode.
                set.Bind(constraintLayout).For(i => i.Alpha).To(vm => vm.PlaceholderAlpha);

                var fms = itemView.FindViewById<FrameLayout>(Resource.Id.flMainDiscount);
                set.Bind(fms).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(false);
                
                var fmp = itemView.FindViewById<FrameLayout>(Resource.Id.flPaybackDiscount);
                set.Bind(fmp).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(false);

                var fml = itemView.FindViewById<FrameLayout>(Resource.Id.flTripDiscount);
                set.Bind(fml).For(i => i.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(false);

                _discountIcon = itemView.FindViewById<ImageView>(Resource.Id.ivDiscountIcon);
                // Discount icon visibility follows IsAnyDiscountAvailable, not IsPlaceholder; the
                // icon image itself is set in BindToDiscountIconChange.
                set.Bind(_discountIcon).For(i => i.Visibility).To(vm => vm.IsAnyDiscountAvailable).WithConversion<BooleanToVisibiltyValueConverter>(false);

                set.Apply();
            }

            public void BindToButtonBackgroundColorChange()
            {
                // Returns early when the row has no AssetItemViewModel bound, which leaves the
                // previous text color in place.
                if (DataContext is not AssetItemViewModel viewModel)
                {
                    return;
                }

                // Each color component is treated as a fraction of 1, multiplied by 255 and
                // truncated to a byte. For example, a Red of 0.5 gives 127.5, stored as 127, and
                // 1.0 gives 255.
                _tripDistance.SetTextColor(new Color( (byte) (viewModel.TripDistanceTextColor.Red * 255), (byte) (viewModel.TripDistanceTextColor.Green * 255),
                    (byte) (viewModel.TripDistanceTextColor.Blue * 255)));
            }

            public void BindToDiscountIconChange()
            {
                if (DataContext is not AssetItemViewModel viewModel)
                {
                    return;
                }

                // FindViewById returns null when the layout has no such view, so a row without the
                // icon is skipped.
                if (_discountIcon == null)
                {
                    return;
                }

                // Each discount type shows its own icon.
                _discountIcon.SetImageResourceByAssetDiscount(viewModel.DiscountType);
            }
        }
    }
}
