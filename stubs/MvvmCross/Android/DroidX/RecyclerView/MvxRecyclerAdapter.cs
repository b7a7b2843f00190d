// Stand-in for MvvmCross.DroidX.RecyclerView (package MvvmCross.DroidX.RecyclerView): the bindable adapter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using RecyclerViewAdapter = AndroidX.RecyclerView.Widget.RecyclerView.Adapter;
using ViewHolder = AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder;

namespace MvvmCross.DroidX.RecyclerView
{
    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }

        IMvxTemplateSelector ItemTemplateSelector { get; set; }

        ICommand ItemClick { get; set; }

        ICommand ItemLongClick { get; set; }

        object GetItem(int viewPosition);

        void NotifyDataSetChanged();
    }

    /// <summary>
    /// Shows ItemsSource: one holder per item, its view inflated from the template of the item's
    /// view type with a binding context of its own whose data context is the item. A collection
    /// that tells of its changes moves the list's items with it (on the main thread). ItemClick
    /// and ItemLongClick run with the item tapped.
    /// </summary>
    public class MvxRecyclerAdapter : RecyclerViewAdapter, IMvxRecyclerAdapter
    {
        private readonly HashSet<IMvxRecyclerViewHolder> _attached = new HashSet<IMvxRecyclerViewHolder>();
        private IEnumerable _itemsSource;
        private INotifyCollectionChanged _subscribed;
        private IMvxTemplateSelector _itemTemplateSelector = new MvxDefaultTemplateSelector();
        private ICommand _itemClick;
        private ICommand _itemLongClick;

        public MvxRecyclerAdapter() : this(null)
        {
        }

        public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
        {
            // A null binding context stays null in this stub, so OnCreateViewHolder passes no
            // inflater holder; MvvmCross falls back to MvxAndroidBindingContextHelpers.Current()
            // instead.
            BindingContext = bindingContext;
        }

        protected MvxRecyclerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IMvxAndroidBindingContext BindingContext { get; internal set; }

        public virtual IEnumerable ItemsSource
        {
            get => _itemsSource;
            set => SetItemsSource(value);
        }

        protected virtual void SetItemsSource(IEnumerable value)
        {
            if (ReferenceEquals(_itemsSource, value))
                return;
            if (_subscribed != null)
            {
                _subscribed.CollectionChanged -= OnItemsSourceCollectionChanged;
                _subscribed = null;
            }
            _itemsSource = value;
            if (value is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += OnItemsSourceCollectionChanged;
                _subscribed = observable;
            }
            NotifyDataSetChanged();
        }

        public virtual IMvxTemplateSelector ItemTemplateSelector
        {
            get => _itemTemplateSelector;
            set
            {
                if (ReferenceEquals(_itemTemplateSelector, value))
                    return;
                _itemTemplateSelector = value;
                if (_itemsSource != null)
                    NotifyDataSetChanged();
            }
        }

        public ICommand ItemClick
        {
            get => _itemClick;
            set
            {
                _itemClick = value;
                foreach (var holder in AttachedHolders)
                    holder.Click = value;
            }
        }

        public ICommand ItemLongClick
        {
            get => _itemLongClick;
            set
            {
                _itemLongClick = value;
                foreach (var holder in AttachedHolders)
                    holder.LongClick = value;
            }
        }

        private IMvxRecyclerViewHolder[] AttachedHolders
        {
            get
            {
                lock (_attached)
                {
                    return _attached.ToArray();
                }
            }
        }

        public override int ItemCount => _itemsSource switch
        {
            null => 0,
            ICollection collection => collection.Count,
            _ => _itemsSource.Cast<object>().Count()
        };

        public virtual object GetItem(int viewPosition)
        {
            switch (_itemsSource)
            {
                case null:
                    return null;
                case IList list:
                    return viewPosition >= 0 && viewPosition < list.Count ? list[viewPosition] : null;
                default:
                    return _itemsSource.Cast<object>().ElementAtOrDefault(viewPosition);
            }
        }

        public override int GetItemViewType(int position) => ItemTemplateSelector.GetItemViewType(GetItem(position));

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext?.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext)
            {
                Click = ItemClick,
                LongClick = ItemLongClick
            };
        }

        /// <summary>
        /// The layout of the view type (see IMvxTemplateSelector.GetItemLayoutId), bound to the
        /// holder's binding context, not attached to the list.
        /// </summary>
        protected virtual View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            var layoutId = ItemTemplateSelector.GetItemLayoutId(viewType);
            return bindingContext.BindingInflate(layoutId, parent, false);
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            if (holder is IMvxRecyclerViewHolder viewHolder)
            {
                viewHolder.DataContext = GetItem(position);
                if (viewHolder.Id == -1)
                    viewHolder.Id = holder.GetHashCode();
            }
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);
            if (holder is IMvxRecyclerViewHolder viewHolder)
            {
                viewHolder.OnAttachedToWindow();
                viewHolder.Click = ItemClick ?? viewHolder.Click;
                viewHolder.LongClick = ItemLongClick ?? viewHolder.LongClick;
                lock (_attached)
                {
                    _attached.Add(viewHolder);
                }
            }
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            if (holder is IMvxRecyclerViewHolder viewHolder)
            {
                lock (_attached)
                {
                    _attached.Remove(viewHolder);
                }
                viewHolder.OnDetachedFromWindow();
            }
            base.OnViewDetachedFromWindow(holder);
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            (holder as IMvxRecyclerViewHolder)?.OnViewRecycled();
            base.OnViewRecycled(holder);
        }

        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Looper.MainLooper.IsCurrentThread)
                NotifyDataSetChanged(e);
            else
                new Handler(Looper.MainLooper).Post(() => NotifyDataSetChanged(e));
        }

        /// <summary>
        /// Tells the list of the change as precisely as the collection said it.
        /// </summary>
        public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add when e.NewStartingIndex >= 0 && e.NewItems != null:
                    NotifyItemRangeInserted(e.NewStartingIndex, e.NewItems.Count);
                    break;
                case NotifyCollectionChangedAction.Remove when e.OldStartingIndex >= 0 && e.OldItems != null:
                    NotifyItemRangeRemoved(e.OldStartingIndex, e.OldItems.Count);
                    break;
                case NotifyCollectionChangedAction.Replace when e.NewStartingIndex >= 0 && e.NewItems != null:
                    NotifyItemRangeChanged(e.NewStartingIndex, e.NewItems.Count);
                    break;
                case NotifyCollectionChangedAction.Move when e.NewItems != null && e.NewItems.Count == 1 && e.OldStartingIndex >= 0 && e.NewStartingIndex >= 0:
                    NotifyItemMoved(e.OldStartingIndex, e.NewStartingIndex);
                    break;
                default:
                    NotifyDataSetChanged();
                    break;
            }
        }
    }
}
