// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the Android binding context.
using Android.Content;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Binders;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public interface IMvxAndroidBindingContext : IMvxBindingContext, IMvxLayoutInflaterHolder
    {
        IMvxLayoutInflaterHolder LayoutInflaterHolder { get; set; }

        /// <summary>
        /// Inflates the layout, binding each view's MvxBind attribute to this context's data
        /// context; attached to the group when one is given.
        /// </summary>
        View BindingInflate(int resourceId, ViewGroup viewGroup);

        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    /// <summary>
    /// A binding context whose BindingInflate reads MvxBind from each inflated view's attributes
    /// and keeps those bindings with the fluent ones: a new data context rebinds them all.
    /// </summary>
    public class MvxAndroidBindingContext : MvvmCross.Binding.BindingContext.MvxBindingContext, IMvxAndroidBindingContext
    {
        private readonly Context _droidContext;

        public MvxAndroidBindingContext(Context droidContext, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null)
            : base(source)
        {
            _droidContext = droidContext;
            LayoutInflaterHolder = layoutInflaterHolder;
        }

        /// <summary>
        /// The context itself hands out the inflater: its own when it holds one (an activity),
        /// else the one the host makes for it.
        /// </summary>
        public MvxAndroidBindingContext(Context droidContext, Context layoutInflaterHolder, object source = null)
            : this(droidContext, layoutInflaterHolder as IMvxLayoutInflaterHolder ?? new MvxContextLayoutInflaterHolder(layoutInflaterHolder), source)
        {
        }

        public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; set; }

        public LayoutInflater LayoutInflater =>
            LayoutInflaterHolder?.LayoutInflater ?? (_droidContext != null ? LayoutInflater.From(_droidContext) : null);

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup) =>
            BindingInflate(resourceId, viewGroup, viewGroup != null);

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = LayoutInflater;
            var context = inflater.Context ?? _droidContext;
            var bindingInflater = inflater.CloneInContext(context);
            bindingInflater.Factory2 = new MvxBindingLayoutInflaterFactory(bindingInflater, this, inflater.Factory2, inflater.Factory);
            return bindingInflater.Inflate(resourceId, viewGroup, attachToRoot);
        }

        private sealed class MvxContextLayoutInflaterHolder : IMvxLayoutInflaterHolder
        {
            private readonly Context _context;

            public MvxContextLayoutInflaterHolder(Context context)
            {
                _context = context;
            }

            public LayoutInflater LayoutInflater => LayoutInflater.From(_context);
        }
    }
}
