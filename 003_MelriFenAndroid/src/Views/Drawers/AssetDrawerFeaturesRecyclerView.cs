/*
 * Displays a list of asset feature items in a drawer, each row bound to an
 * AssetDrawerFeaturesItemViewModel through MvvmCross. The recycler view installs its own adapter
 * when it is constructed. The adapter gives each row holder a fresh binding context, and the
 * holder's constructor wires the row layout's child views to the item's properties once. When
 * MvvmCross reuses a holder for another item, those same bindings follow the new data context, so
 * no per-bind code is needed here.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Map;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color;
using MvvmCross.Plugin.Color.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;


namespace MelriFen.Android.Views.Drawers
{
    public class AssetDrawerFeaturesRecyclerView : MvxRecyclerView
    {
        public AssetDrawerFeaturesRecyclerView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // The hosting Context must implement IMvxLayoutInflaterHolder. The direct cast throws
            // InvalidCastException for any other context, so this view can only be inflated inside
            // an MvvmCross-aware activity.
            Adapter = new AssetDrawerFeaturesRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }

        private sealed class AssetDrawerFeaturesRecyclerAdapter : MvxRecyclerAdapter
        {
            public AssetDrawerFeaturesRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
                : base(bindingContext)
            {
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each holder gets its own binding context, built from the parent's context and
                // the adapter's inflater holder, so one row's bindings and data context stay
                // separate from every other row's.
                var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                // The row layout for viewType is inflated with that same context, and the holder
                // attaches all its bindings in its constructor before it is returned.
                return new AssetDrawerFeaturesHolder(InflateViewForHolder(parent, viewType, context), context);
            }
        }

        private sealed class AssetDrawerFeaturesHolder : MvxRecyclerViewHolder
        {
            public AssetDrawerFeaturesHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                // Bindings are declared against the item view model type but only take effect once
                // Apply runs at the end of this constructor.
                var bindingSet = this.CreateBindingSet<AssetDrawerFeaturesHolder, AssetDrawerFeaturesItemViewModel>();

                var mainImage = itemView.FindViewById<CachedImage>(Resource.Id.mainImage);
                bindingSet.Bind(mainImage).For(t => t.ImagePath).To(vm => vm.MainIcon);

                var labelView = itemView.FindViewById<TextView>(Resource.Id.labelView);
                bindingSet.Bind(labelView).For(t => t.Text).To(vm => vm.MainLabel).OneWay();
                // The plain label, the bottom-left container and the top-right container all take
                // their visibility from IsInverted through the same converter. Only the parameter
                // differs: true for the first two and false for the top-right one.
                bindingSet.Bind(labelView).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>(true);
                bindingSet.Bind(labelView).For(t => t.BindTextColor()).To(vm => vm.TextColorOverride).WithConversion(new MvxRGBAValueConverter());

                var bottomLeftMainLabelContainer = itemView.FindViewById<LinearLayout>(Resource.Id.mainLabelContainerBottomLeft);
                bindingSet.Bind(bottomLeftMainLabelContainer).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>(true);
                var topRightMainLabelContainer = itemView.FindViewById<LinearLayout>(Resource.Id.mainLabelContainerTopRight);
                bindingSet.Bind(topRightMainLabelContainer).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>(false);

                var bottomLeftMainLabelView = itemView.FindViewById<TextView>(Resource.Id.bottomLeftMainLabelView);
                bindingSet.Bind(bottomLeftMainLabelView).For(t => t.Text).To(vm => vm.MainLabel).OneWay();
                // The bottom-left, top-right, secondary and top-left labels each show or hide
                // through ValueToVisibilityConverter, fed by the same property that supplies their
                // text.
                bindingSet.Bind(bottomLeftMainLabelView).For(t => t.Visibility).To(vm => vm.MainLabel).WithConversion<ValueToVisibilityConverter>();
                bindingSet.Bind(bottomLeftMainLabelView).For(t => t.BindTextColor()).To(vm => vm.TextColorOverride).WithConversion(new MvxRGBAValueConverter());

                var topRightMainLabelView = itemView.FindViewById<TextView>(Resource.Id.topRightMainLabelView);
                bindingSet.Bind(topRightMainLabelView).For(t => t.Text).To(vm => vm.SecondaryLabel).OneWay();
                bindingSet.Bind(topRightMainLabelView).For(t => t.Visibility).To(vm => vm.SecondaryLabel).WithConversion<ValueToVisibilityConverter>();

                var secondaryLabelView = itemView.FindViewById<TextView>(Resource.Id.secondaryLabelView);
                bindingSet.Bind(secondaryLabelView).For(t => t.Text).To(vm => vm.SecondaryLabel).OneWay();
                bindingSet.Bind(secondaryLabelView).For(t => t.Visibility).To(vm => vm.SecondaryLabel).WithConversion<ValueToVisibilityConverter>();

                var topLeftSecondaryLabelView = itemView.FindViewById<TextView>(Resource.Id.topLeftSecondaryLabelView);
                bindingSet.Bind(topLeftSecondaryLabelView).For(t => t.Text).To(vm => vm.SecondaryLabel).OneWay();
                bindingSet.Bind(topLeftSecondaryLabelView).For(t => t.Visibility).To(vm => vm.SecondaryLabel).WithConversion<ValueToVisibilityConverter>();

                var clickableIcon = itemView.FindViewById<CachedImage>(Resource.Id.clickableIconView);
                // The clickable icon is faded through Alpha rather than removed, so it keeps its
                // place in the layout whatever IsClickableIconVisible holds.
                bindingSet.Bind(clickableIcon).For(t => t.Alpha).To(vm => vm.IsClickableIconVisible);
                bindingSet.Bind(clickableIcon).For(t => t.ImagePath).To(vm => vm.ClickableIcon);

                var fullFrameLayout = itemView.FindViewById<CardView>(Resource.Id.fullFrameLayout);
                // A tap anywhere on the card runs the item's ItemClickCommand.
                bindingSet.Bind(fullFrameLayout).For(t => t.BindClick()).To(vm => vm.ItemClickCommand);

                // Without this call none of the declarations above attach, and the row would show
                // nothing from its view model.
                bindingSet.Apply();
            }
        }
    }
}
