// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the bindable list adapter.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public interface IMvxAdapter : IListAdapter
    {
        IEnumerable ItemsSource { get; set; }

        int ItemTemplateId { get; set; }

        object GetRawItem(int position);
    }

    public interface IMvxAdapterWithChangedEvent : IMvxAdapter
    {
        event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;
    }

    /// <summary>
    /// Shows ItemsSource: each item's view is an IMvxListItemView made from the item template
    /// (CreateBindableView) whose data context is the item; a view handed back for reuse with the
    /// same template only gets the new item. With no template, an item shows as its text. A collection that tells of its changes refreshes
    /// the list (on the main thread).
    /// </summary>
    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        private IEnumerable _itemsSource;
        private INotifyCollectionChanged _subscribed;
        private int _itemTemplateId;

        /// <summary>
        /// This stub builds a fresh binding context from the context, while MvvmCross's MvxAdapter
        /// takes the current one from MvxAndroidBindingContextHelpers.Current().
        /// </summary>
        public MvxAdapter(Context context) : this(context, new MvxAndroidBindingContext(context, context))
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            Context = context;
            BindingContext = bindingContext;
        }

        protected MvxAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected Context Context { get; }

        public IMvxAndroidBindingContext BindingContext { get; }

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

        public int ItemTemplateId
        {
            get => _itemTemplateId;
            set
            {
                if (_itemTemplateId == value)
                    return;
                _itemTemplateId = value;
                if (_itemsSource != null)
                    NotifyDataSetChanged();
            }
        }

        public override int Count => _itemsSource switch
        {
            null => 0,
            ICollection collection => collection.Count,
            _ => _itemsSource.Cast<object>().Count()
        };

        public virtual object GetRawItem(int position)
        {
            switch (_itemsSource)
            {
                case null:
                    return null;
                case IList list:
                    return position >= 0 && position < list.Count ? list[position] : null;
                default:
                    return _itemsSource.Cast<object>().ElementAtOrDefault(position);
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = GetRawItem(position);
            return item as Java.Lang.Object ?? new MvxJavaContainer(item);
        }

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent) =>
            GetBindableView(convertView, GetRawItem(position), parent, ItemTemplateId);

        protected virtual View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            if (templateId == 0)
                return GetSimpleView(convertView, dataContext);
            if (convertView is IMvxListItemView reusable && reusable.TemplateId == templateId)
            {
                reusable.DataContext = dataContext;
                return convertView;
            }
            return CreateBindableView(dataContext, parent, templateId) as View;
        }

        /// <summary>
        /// With no item template, the item's text in a text view.
        /// </summary>
        protected virtual View GetSimpleView(View convertView, object dataContext)
        {
            // This stub makes a bare TextView, while MvvmCross's adapter inflates Android's
            // simple_list_item_1 layout for items with no template.
            var view = convertView as TextView ?? new TextView(Context);
            view.Text = dataContext?.ToString() ?? string.Empty;
            return view;
        }

        protected virtual IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId) =>
            new MvxListItemView(Context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);

        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Looper.MainLooper.IsCurrentThread)
                NotifyDataSetChanged(e);
            else
                new Handler(Looper.MainLooper).Post(() => NotifyDataSetChanged(e));
        }

        public override void NotifyDataSetChanged() =>
            NotifyDataSetChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e) => base.NotifyDataSetChanged();
    }

    /// <summary>
    /// An adapter that also raises DataSetChanged on every change (for MvxLinearLayout).
    /// </summary>
    public class MvxAdapterWithChangedEvent : MvxAdapter, IMvxAdapterWithChangedEvent
    {
        public MvxAdapterWithChangedEvent(Context context) : base(context)
        {
        }

        public MvxAdapterWithChangedEvent(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        protected MvxAdapterWithChangedEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;

        public override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            base.NotifyDataSetChanged(e);
            DataSetChanged?.Invoke(this, e);
        }
    }
}
