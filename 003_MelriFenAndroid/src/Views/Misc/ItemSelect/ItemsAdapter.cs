/*
 * Renders the rows of the item selection list. Each row is inflated from a layout chosen by the
 * parent view model's item type, filled from its cell view model, and forwards taps to the
 * parent's selection command. The adapter reads the view model's collection directly, so its count
 * follows that collection, while redraws depend on whoever notifies the adapter.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Core.Enum;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android.Views.Misc.ItemSelect;

public sealed class ItemsAdapter : RecyclerView.Adapter
{
    private readonly ItemSelectViewModel _parentViewModel;
    private readonly SmartObservableCollection<ItemCellViewModel> _items;

    public ItemsAdapter(
        SmartObservableCollection<ItemCellViewModel> items,
        ItemSelectViewModel parentViewModel)
    {
        _items = items;
        _parentViewModel = parentViewModel;
    }

    /// <summary>
    /// The count comes from the shared collection itself, so it changes as soon as the view model
    /// edits the list.
    /// </summary>
    public override int ItemCount => _items.Count;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        ((ItemViewHolder)holder).Bind(_items[position]);
    }

    /// <summary>
    /// Every row uses the same layout, picked from the parent view model's item type when the
    /// holder is created; the viewType argument is not consulted.
    /// </summary>
    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        return new ItemViewHolder(
            LayoutInflater.From(parent.Context)?.Inflate(
                GetItemLayoutResourceId(_parentViewModel.ItemType),
                parent,
                false),
            _parentViewModel
        );
    }

    /// <summary>
    /// Country rows use the base cell and PhoneCode rows the medium cell; any other type throws, so
    /// a new type needs a layout mapping here before it can be shown.
    /// </summary>
    private int GetItemLayoutResourceId(ItemSelectItemType itemType)
    {
        return itemType switch
        {
            ItemSelectItemType.Country => Resource.Layout.item_select_cell,
            ItemSelectItemType.PhoneCode => Resource.Layout.item_select_cell_medium,
            _ => throw new ArgumentOutOfRangeException(nameof(itemType), itemType, null)
        };
    }

    private sealed class ItemViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
    {
        private readonly TextView _titleTextView;
        private readonly TextView _subtitleTextView;
        private readonly ImageView _mainImageView;
        private readonly ImageView _isSelectedImageView;
        private readonly FrameLayout _separator;

        private readonly ItemSelectViewModel _parentViewModel;
        private ItemCellViewModel? _itemCellViewModel;

        /// <summary>
        /// Views are looked up once per holder; the null checks in Bind let a layout omit any of
        /// them, such as the subtitle.
        /// </summary>
        public ItemViewHolder(View itemView, ItemSelectViewModel parentViewModel) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.items_select_cell_title)!;
            _subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.items_select_cell_subtitle)!;
            _mainImageView = itemView.FindViewById<ImageView>(Resource.Id.items_select_cell_image)!;
            _isSelectedImageView = itemView.FindViewById<ImageView>(Resource.Id.items_select_cell_checkmark)!;
            _separator = itemView.FindViewById<FrameLayout>(Resource.Id.item_select_cell_separator)!;

            _parentViewModel = parentViewModel;

            itemView.SetOnClickListener(this);
        }

        /// <summary>
        /// Keeps the bound cell so that OnClick reports the row currently shown, since holders are
        /// reused for other positions.
        /// </summary>
        public void Bind(ItemCellViewModel itemCellViewModel)
        {
            _itemCellViewModel = itemCellViewModel;
            if (_titleTextView is not null)
            {
                _titleTextView.Text = _itemCellViewModel.Title;
            }

            if (_subtitleTextView is not null)
            {
                _subtitleTextView.Text = _itemCellViewModel.Subtitle;
            }

            if (_isSelectedImageView is not null)
            {
                _isSelectedImageView.Visibility =
                    _itemCellViewModel.IsSelected ? ViewStates.Visible : ViewStates.Gone;
            }

            if (_separator is not null)
            {
                // Invisible, unlike Gone, hides the last row's separator but keeps its space, so
                // the last row stays the same height as the others.
                _separator.Visibility = _itemCellViewModel.IsLast ? ViewStates.Invisible : ViewStates.Visible;
            }

            if (_mainImageView is not null)
            {
                // MainImagePath is treated as a mipmap resource name in this package.
                // GetIdentifier returns 0 when no such resource exists, and in that case no image
                // is set.
                var imageResourceId = _mainImageView.Context.Resources.GetIdentifier(
                    _itemCellViewModel.MainImagePath, "mipmap", _mainImageView.Context.PackageName);

                if (imageResourceId is not 0)
                {
                    _mainImageView.SetImageResource(imageResourceId);
                }
            }
        }

        /// <summary>
        /// Passes the last bound cell to the parent's command; before any Bind call this value is
        /// null.
        /// </summary>
        public void OnClick(View? v)
        {
            _parentViewModel.ItemSelectedCommand.Execute(_itemCellViewModel);
        }
    }
}
