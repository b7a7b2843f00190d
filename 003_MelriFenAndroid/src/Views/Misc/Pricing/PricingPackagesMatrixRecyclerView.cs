/*
 * Presents the pricing matrix as a list whose rows are either regular package items or a single
 * kind of custom-package entry. The view installs its own adapter and divider decoration in the
 * constructor. The adapter picks a row layout from the type of each item's view model. After the
 * base binding step, it calls the holder's Bind to fill the views by hand. Each holder keeps the
 * current item's view model and awaits its ClickCommand when the row is tapped.
 */
using System;
using System.Threading.Tasks;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android.Views.Misc.Pricing;

public class PricingPackagesMatrixRecyclerView : MvxRecyclerView
{
    public PricingPackagesMatrixRecyclerView(global::Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
    {
        // The context must implement IMvxLayoutInflaterHolder, or this cast throws during
        // construction.
        Adapter = new PricingMatrixRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));

        var decoration = new MelrifenDividerItemDecorator(context, 0);
        decoration.Drawable = context.GetDrawable(2131231206);
        AddItemDecoration(decoration);
    }
    
    private class PricingMatrixRecyclerAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Values double as RecyclerView view types: Item is 0 and CustomItem is 1.
        /// </summary>
        private enum ItemViewType
        {
            Item,
            CustomItem
        }

        public PricingMatrixRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }
        
        /// <summary>
        /// The base matrix item type is tested first, so an item matching both checks is shown as a
        /// plain Item. Anything else falls back to the base adapter's type, which
        /// OnCreateViewHolder rejects unless it equals 0 or 1.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (GetItem(position) is BasePricingPackagesMatrixItemViewModel)
            {
                return (int) ItemViewType.Item;
            }
            
            if (GetItem(position) is PricingPackagesCustomPackageItemViewModel)
            {
                return (int) ItemViewType.CustomItem;
            }
            
            return base.GetItemViewType(position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets a new binding context that shares the adapter's layout inflater
            // holder.
            var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);

            switch (viewType)
            {
                case (int)ItemViewType.Item:
                    return new PricingMatrixItemViewHolder(InflateViewForHolder(parent, 2131558796, context), context);
                case (int)ItemViewType.CustomItem:
                    return new PricingMatrixCustomItemViewHolder(InflateViewForHolder(parent, 2131558795, context), context);
                default:
                    throw new ArgumentException($"Unrecognized viewType: {viewType}");
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The base call assigns the item to the holder's DataContext, which Bind then reads,
            // so the base call must come first.
            base.OnBindViewHolder(holder, position);
            switch (GetItemViewType(position))
            {
                case (int)ItemViewType.Item:
                    (holder as PricingMatrixItemViewHolder)!.Bind();
                    break;
                case (int)ItemViewType.CustomItem:
                    (holder as PricingMatrixCustomItemViewHolder)!.Bind();
                    break;
            }
        }
    }

    private class PricingMatrixCustomItemViewHolder : MvxRecyclerViewHolder
    {
        private readonly global::Android.Widget.TextView _title;

        private PricingPackagesCustomPackageItemViewModel? _viewModel;
        
        public PricingMatrixCustomItemViewHolder(global::Android.Views.View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
            _title = itemView.FindViewById<global::Android.Widget.TextView>(2131362999)!;
            // The click is subscribed once per holder. The lambda reads _viewModel at click time,
            // so a reused holder runs the command of its current item.
            itemView.Click += async (_, _) => await OnItemViewClick();
        }
        
        public void Bind()
        {
            _viewModel = DataContext as PricingPackagesCustomPackageItemViewModel;
            // The title text is the same for every custom row; only the stored view model changes
            // per item.
            _title.Text = "PricingPackageViewModel.CustomTitle".GetTranslated();
        }
        
        private async Task OnItemViewClick()
        {
            // With no view model or no command, this awaits a completed task and does nothing.
            await (_viewModel?.ClickCommand?.ExecuteAsync() ?? Task.CompletedTask);
        }
    }
    
    private class PricingMatrixItemViewHolder : MvxRecyclerViewHolder
    {
        /// <summary>
        /// Both backgrounds are loaded once per holder and swapped whenever selection changes.
        /// </summary>
        private readonly global::Android.Graphics.Drawables.Drawable _defaultItemBackground;
        private readonly global::Android.Graphics.Drawables.Drawable _selectedItemBackground;
        private readonly global::Android.Widget.TextView _valueTextView;
        private readonly global::Android.Widget.TextView _measureTextView;
        private readonly global::Android.Views.View _itemView;
        
        private BasePricingPackagesMatrixItemViewModel? _viewModel;
        
        public PricingMatrixItemViewHolder(global::Android.Views.View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
            _itemView = itemView;
            _defaultItemBackground = itemView.Context!.GetDrawable(2131231430);
            _selectedItemBackground = itemView.Context!.GetDrawable(2131231441);
            _valueTextView = itemView.FindViewById<global::Android.Widget.TextView>(2131363078)!;
            _measureTextView = itemView.FindViewById<global::Android.Widget.TextView>(2131362530)!;
            itemView.Click += async (_, _) => await OnItemViewClick();
        }
        
        public void Bind()
        {
            _viewModel = DataContext as BasePricingPackagesMatrixItemViewModel;

            // An item of another type leaves the row's views unchanged.
            if (_viewModel == null!)
            {
                /* Nothing to bind */
                return;
            }

            // Removing before adding keeps a single subscription when the same view model is bound
            // again.
            _viewModel!.PropertyChanged -= ViewModel_PropertyChanged;
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            _valueTextView.Text = _viewModel.Value;
            _measureTextView.Text = _viewModel.Measure;
            _itemView.Background = _viewModel.IsSelected ? _selectedItemBackground : _defaultItemBackground;
        }
        
        private void ViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof yields the string IsSelected, so any other property change leaves the
            // background alone.
            if (e.PropertyName == nameof(_viewModel.IsSelected))
            {
                _itemView.Background = _viewModel!.IsSelected ? _selectedItemBackground : _defaultItemBackground;
            }
        }
        
        private async Task OnItemViewClick()
        {
            await (_viewModel?.ClickCommand?.ExecuteAsync() ?? Task.CompletedTask);
        }
    }
}
