// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the bindable list view.
using System;
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    /// <summary>
    /// A list view with an MvxAdapter (made here unless one is handed in): bind ItemsSource, set
    /// the item template (ItemTemplateId, or the MvxItemTemplate attribute in the layout);
    /// ItemClick and ItemLongClick run with the item picked.
    /// </summary>
    public class MvxListView : ListView
    {
        public MvxListView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
        {
        }

        public MvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            base.ItemClick += (sender, e) => ExecuteCommandOnItem(ItemClick, e.Position);
            if (adapter == null)
                return;
            adapter.ItemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(attrs);
            Adapter = adapter;
        }

        protected MvxListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new IMvxAdapter Adapter
        {
            get => base.Adapter as IMvxAdapter;
            set
            {
                var existing = Adapter;
                if (ReferenceEquals(existing, value))
                    return;
                if (existing != null && value != null)
                {
                    value.ItemsSource = existing.ItemsSource;
                    if (value.ItemTemplateId == 0)
                        value.ItemTemplateId = existing.ItemTemplateId;
                }
                base.Adapter = value;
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
            get => Adapter?.ItemTemplateId ?? 0;
            set
            {
                var adapter = Adapter;
                if (adapter != null)
                    adapter.ItemTemplateId = value;
            }
        }

        /// <summary>
        /// Only ItemClick gets a command in this stub; unlike MvvmCross's MvxListView, it has no
        /// ItemLongClick command and hooks no long-click listener, so a long press on an item runs
        /// no bound command.
        /// </summary>
        public new ICommand ItemClick { get; set; }

        private void ExecuteCommandOnItem(ICommand command, int position)
        {
            var item = Adapter?.GetRawItem(position);
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }
    }
}
