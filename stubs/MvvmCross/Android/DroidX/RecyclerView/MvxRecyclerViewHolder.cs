// Stand-in for MvvmCross.DroidX.RecyclerView (package MvvmCross.DroidX.RecyclerView): the bindable view holder.
using System;
using System.Windows.Input;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.DroidX.RecyclerView
{
    public interface IMvxRecyclerViewHolder : IMvxBindingContextOwner
    {
        object DataContext { get; set; }

        ICommand Click { get; set; }

        ICommand LongClick { get; set; }

        int Id { get; set; }

        void OnAttachedToWindow();

        void OnDetachedFromWindow();

        void OnViewRecycled();
    }

    /// <summary>
    /// Keeps the binding context of its item view; the adapter sets its data context to the
    /// item it shows. A click (long click) on the item view runs Click (LongClick) with the item.
    /// Taken off the list, it keeps its item aside and clears its data context until it is back.
    /// </summary>
    public class MvxRecyclerViewHolder : global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, IMvxRecyclerViewHolder
    {
        private object _cachedDataContext;

        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            BindingContext = context;
            itemView.Click += OnItemViewClick;
            itemView.LongClick += OnItemViewLongClick;
        }

        protected MvxRecyclerViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public ICommand Click { get; set; }

        public ICommand LongClick { get; set; }

        public int Id { get; set; } = -1;

        private void OnItemViewClick(object sender, EventArgs e) => Execute(Click);

        private void OnItemViewLongClick(object sender, View.LongClickEventArgs e) => e.Handled = Execute(LongClick);

        private bool Execute(ICommand command)
        {
            var item = DataContext;
            if (command == null || !command.CanExecute(item))
                return false;
            command.Execute(item);
            return true;
        }

        public virtual void OnAttachedToWindow()
        {
            if (_cachedDataContext != null && DataContext == null)
                DataContext = _cachedDataContext;
        }

        public virtual void OnDetachedFromWindow()
        {
            _cachedDataContext = DataContext;
            DataContext = null;
        }

        public virtual void OnViewRecycled()
        {
            _cachedDataContext = null;
            DataContext = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ItemView.Click -= OnItemViewClick;
                ItemView.LongClick -= OnItemViewLongClick;
                BindingContext?.ClearAllBindings();
            }
            base.Dispose(disposing);
        }
    }
}
