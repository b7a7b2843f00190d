/*
 * List view whose adapter builds item views that bind each row to an ItemAction in code. The
 * constructor passes in the custom adapter and hides the list's own dividers. Each item view binds
 * its title text, its tap command and the alpha of its own divider.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Api.Models;
using MelriFen.Core.Converters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Utils
{
    public class IntercomCollectionsListView : MvxListView
    {
        public IntercomCollectionsListView(Context context, IAttributeSet attrs) : base(context, attrs, new IntercomCollectionsListItemViewAdapter(context))
        {
            // Alpha zero hides the list's built-in dividers, since each row draws its own.
            Divider.Alpha = 0;
        }

        private class IntercomCollectionsListItemViewAdapter : MvxAdapterWithChangedEvent
        {
            private readonly Context _context;

            public IntercomCollectionsListItemViewAdapter(Context context) : base(context)
            {
                // Kept because CreateBindableView must pass a Context to every item view it
                // builds.
                _context = context;
            }

            protected override IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId)
            {
                return new CollectionstListItemView(_context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return base.GetView(position, convertView, parent);
            }
        }

        private class CollectionstListItemView : MvxListItemView
        {
            public CollectionstListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId) : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
                // Bindings are created once per item view; rows that are reused rebind when the
                // adapter assigns a new data context.
                var bindingSet = this.CreateBindingSet<CollectionstListItemView, ItemAction>();

                var title = Content.FindViewById<TextView>(Resource.Id.title);
                bindingSet.Bind(title).For(t => t.Text).To(vm => vm.Title);

                var container = Content.FindViewById<ConstraintLayout>(Resource.Id.container);

                // Tapping anywhere in the container runs the item's Command; OneWay because the
                // command only flows from the view model to the view.
                bindingSet.Bind(container).For(t => t.BindClick()).To(vm => vm.Command).OneWay();

                var divider = Content.FindViewById<FrameLayout>(Resource.Id.divider);
                // Divider alpha is driven by IsLastItem inverted through NotValueConverter.
                bindingSet.Bind(divider).For(t => t.Alpha).To(vm => vm.IsLastItem).WithConversion<NotValueConverter>();

                bindingSet.Apply();
            }
        }
    }
}
