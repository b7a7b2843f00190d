// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the bindable linear layout.
using System;
using System.Collections;
using System.Collections.Specialized;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    /// <summary>
    /// A linear layout whose children are the item views its adapter makes for ItemsSource
    /// (template: ItemTemplateId or the MvxItemTemplate attribute), made again on every change (an item view
    /// at the same place with the same template is reused with its new item).
    /// </summary>
    public class MvxLinearLayout : LinearLayout
    {
        private IMvxAdapterWithChangedEvent _adapter;

        public MvxLinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapterWithChangedEvent(context))
        {
        }

        public MvxLinearLayout(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter) : base(context, attrs)
        {
            if (adapter == null)
                return;
            adapter.ItemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(attrs);
            Adapter = adapter;
        }

        protected MvxLinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IMvxAdapterWithChangedEvent Adapter
        {
            get => _adapter;
            set
            {
                if (ReferenceEquals(_adapter, value))
                    return;
                var existing = _adapter;
                if (existing != null)
                {
                    existing.DataSetChanged -= OnDataSetChanged;
                    if (value != null)
                    {
                        value.ItemsSource = existing.ItemsSource;
                        if (value.ItemTemplateId == 0)
                            value.ItemTemplateId = existing.ItemTemplateId;
                    }
                }
                _adapter = value;
                if (value != null)
                    value.DataSetChanged += OnDataSetChanged;
                Refill();
            }
        }

        public IEnumerable ItemsSource
        {
            get => _adapter?.ItemsSource;
            set
            {
                if (_adapter != null)
                    _adapter.ItemsSource = value;
            }
        }

        public int ItemTemplateId
        {
            get => _adapter?.ItemTemplateId ?? 0;
            set
            {
                if (_adapter != null)
                    _adapter.ItemTemplateId = value;
            }
        }

        private void OnDataSetChanged(object sender, NotifyCollectionChangedEventArgs e) => Refill();

        // The adapter may reuse the item view that stood at the same place.
        private void Refill()
        {
            var old = new global::Android.Views.View[ChildCount];
            for (var i = 0; i < old.Length; i++)
                old[i] = GetChildAt(i);
            RemoveAllViews();
            var adapter = _adapter;
            if (adapter == null)
                return;
            for (var i = 0; i < adapter.Count; i++)
            {
                var view = adapter.GetView(i, i < old.Length ? old[i] : null, this);
                if (view != null)
                    AddView(view);
            }
        }
    }
}
