/*
 * Binds one service card in the horizontal services list: icon, name, price per minute and the new
 * badge's visibility go through a binding set applied in the constructor. The card background
 * follows the item's IsChecked value, but not through a binding. BindCardBackgroundColor
 * subscribes to the current view model's PropertyChanged by hand. It keeps the view model and
 * handler in fields so the subscription can be dropped when the holder is reused for another item.
 */
using System.ComponentModel;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MelriFen.Android.Utils;

public class ServiceFilterCategoryItemRecyclerViewHolder : MvxRecyclerViewHolder
{
    private readonly CardView _itemWrapperCardView;
    private ServiceFilterItemViewModel _subscribedViewModel;
    /// <summary>
    /// Kept so the exact delegate that was added can be removed later; a new lambda would not
    /// match, and the old item would keep repainting this recycled card.
    /// </summary>
    private PropertyChangedEventHandler _propertyChangedHandler;

    public ServiceFilterCategoryItemRecyclerViewHolder(View itemView,
        IMvxAndroidBindingContext context) : base(itemView, context)
    {
        _itemWrapperCardView = (CardView)itemView;

        var bindingSet = this.CreateBindingSet<ServiceFilterCategoryItemRecyclerViewHolder, ServiceFilterItemViewModel>();

        var cachedImageServiceIcon = itemView.FindViewById<CachedImage>(Resource.Id.serviceIcon);
        bindingSet.Bind(cachedImageServiceIcon)
            .For(t => t.ImagePath)
            .To(vm => vm.IconUri);

        var textViewServiceName = itemView.FindViewById<TextView>(Resource.Id.serviceName);
        bindingSet.Bind(textViewServiceName)
            .For(t => t.Text)
            .To(vm => vm.ServiceName);

        var textViewPricePerMinute = ItemView.FindViewById<TextView>(Resource.Id.pricePerMinute);
        bindingSet.Bind(textViewPricePerMinute)
            .For(t => t.Text)
            .To(vm => vm.PricePerMinute);

        var cachedImageServiceIsNew = itemView.FindViewById<CachedImage>(Resource.Id.service_is_new);
        bindingSet.Bind(cachedImageServiceIsNew)
            .For(t => t.Visibility)
            .To(vm => vm.IsNew)
            .WithConversion<BooleanToVisibiltyValueConverter>();

        bindingSet.Apply();
    }

    /// <summary>
    /// Call after DataContext is set. Each call removes the PropertyChanged handler added by the
    /// previous call before adding one for the current item.
    /// </summary>
    public void BindCardBackgroundColor()
    {
        // Unsubscribing runs before the type check, so a null or non-matching DataContext still
        // leaves the holder with no handler.
        if (_subscribedViewModel is not null)
        {
            _subscribedViewModel.PropertyChanged -= _propertyChangedHandler;
            _subscribedViewModel = null;
        }

        if (DataContext is not ServiceFilterItemViewModel viewModel)
        {
            return;
        }

        // The color is set once up front because the handler only reacts to later changes.
        UpdateCardbackgroundColor(viewModel.IsChecked);

        _propertyChangedHandler = (_, a) =>
        {
            // Only IsChecked changes repaint; other property notifications are ignored.
            if (a.PropertyName == nameof(viewModel.IsChecked))
            {
                UpdateCardbackgroundColor(viewModel.IsChecked);
            }
        };
        viewModel.PropertyChanged += _propertyChangedHandler;
        _subscribedViewModel = viewModel;
    }

    private void UpdateCardbackgroundColor(bool isChecked)
    {
        if (_itemWrapperCardView is null)
        {
            return;
        }

        // Each change loads a new drawable from the card's context, choosing the selected or
        // unselected background by the flag.
        var backgroundColorDrawable = _itemWrapperCardView.Context.GetDrawable(
            isChecked
            ? Resource.Drawable.service_filter_category_item_recycler_view_item_wrapper_selected_background
            : Resource.Drawable.service_filter_category_item_recycler_view_item_wrapper_unselected_background);

        _itemWrapperCardView.Background = backgroundColorDrawable;
    }
}
