// Stand-in for MvvmCross.DroidX.RecyclerView (package MvvmCross.DroidX.RecyclerView): the bindable recycler view.
using System;
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using RecyclerViewAdapter = AndroidX.RecyclerView.Widget.RecyclerView.Adapter;

namespace MvvmCross.DroidX.RecyclerView
{
    /// <summary>
    /// A recycler view with an MvxRecyclerAdapter (made here unless one is handed in): bind
    /// ItemsSource, set the item template (ItemTemplateId, or the MvxItemTemplate attribute in the
    /// layout) and ItemClick. Its children are the views of its items (see the RecyclerView
    /// stand-in). A new adapter takes over the old one's items, template and commands.
    /// </summary>
    public class MvxRecyclerView : global::AndroidX.RecyclerView.Widget.RecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs, defStyle, new MvxRecyclerAdapter(new MvxAndroidBindingContext(context, context)))
        {
        }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter)
            : base(context, attrs, defStyle)
        {
            if (adapter == null)
                return;
            if (GetLayoutManager() == null)
                SetLayoutManager(new LinearLayoutManager(context));
            // This stub always uses a single-template selector built from the MvxItemTemplate
            // attribute, whereas MvvmCross's own constructor also reads the MvxTemplateSelector
            // layout attribute and builds the selector it names when one is given.
            adapter.ItemTemplateSelector = new MvxDefaultTemplateSelector(MvxAttributeHelpers.ReadListItemTemplateId(attrs));
            Adapter = adapter;
        }

        protected MvxRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new IMvxRecyclerAdapter Adapter
        {
            get => GetAdapter() as IMvxRecyclerAdapter;
            set
            {
                var existing = Adapter;
                if (ReferenceEquals(existing, value))
                    return;
                if (value != null && existing != null)
                {
                    value.ItemsSource = existing.ItemsSource;
                    value.ItemTemplateSelector = existing.ItemTemplateSelector;
                    value.ItemClick = existing.ItemClick;
                    value.ItemLongClick = existing.ItemLongClick;
                }
                SwapAdapter((RecyclerViewAdapter)value, false);
                if (existing != null)
                    existing.ItemsSource = null;
            }
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set
            {
                var adapter = Adapter;
                if (adapter != null)
                    adapter.ItemsSource = value;
            }
        }

        public int ItemTemplateId
        {
            get => Adapter?.ItemTemplateSelector?.ItemTemplateId ?? 0;
            set
            {
                var adapter = Adapter;
                if (adapter == null)
                    return;
                if (adapter.ItemTemplateSelector is MvxDefaultTemplateSelector selector)
                {
                    selector.ItemTemplateId = value;
                    adapter.NotifyDataSetChanged();
                }
                else
                {
                    adapter.ItemTemplateSelector = new MvxDefaultTemplateSelector(value);
                }
            }
        }

        public IMvxTemplateSelector ItemTemplateSelector
        {
            get => Adapter?.ItemTemplateSelector;
            set
            {
                var adapter = Adapter;
                if (adapter != null)
                    adapter.ItemTemplateSelector = value;
            }
        }

        public ICommand ItemClick
        {
            get => Adapter?.ItemClick;
            set
            {
                var adapter = Adapter;
                if (adapter != null)
                    adapter.ItemClick = value;
            }
        }

        public ICommand ItemLongClick
        {
            get => Adapter?.ItemLongClick;
            set
            {
                var adapter = Adapter;
                if (adapter != null)
                    adapter.ItemLongClick = value;
            }
        }
    }
}
