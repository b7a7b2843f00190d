/*
 * Shows language entries as child rows of a linear layout, with one bound view per item and no
 * recycling. The layout passes a private adapter to its base constructor. The adapter creates a
 * LanguageItemView for each item, and that view binds its template's header, icon, caption, check
 * mark and tap area to a LanguageItemViewModel.
 */
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.ItemViewModels;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MelriFen.Android.Views.Misc.Language
{
    public class LanguageItemLinearLayout : MvxLinearLayout
    {
        public LanguageItemLinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs, new LanguageItemListAdapter(context))
        {
        }

        private sealed class LanguageItemListAdapter : MvxAdapterWithChangedEvent
        {
            private readonly Context _context;

            public LanguageItemListAdapter(Context context)
            : base(context)
            {
                // Kept because CreateBindableView gets no context of its own, and each row view
                // needs one to be built.
                _context = context;
            }
            protected override IMvxListItemView CreateBindableView(
                object dataContext,
                ViewGroup parent,
                int templateId)
            {
                // Each call builds a new row from the template id, with the item as its data
                // context, using the inflater held by the adapter's binding context.
                return new LanguageItemView(_context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
            }
        }


        private sealed class LanguageItemView : MvxListItemView
        {
            public LanguageItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId)
                : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
                // Bindings added to the set take effect only when Apply runs at the end of the
                // constructor, so every binding must be added before that call.
                var set = this.CreateBindingSet<LanguageItemView, LanguageItemViewModel>();

                var headerLayout = Content.FindViewById<FrameLayout>(Resource.Id.header_layout);
                set.Bind(headerLayout)
                    .For(t => t.Visibility)
                    .To(vm => vm.FirstItem)
                    .WithConversion<BooleanToVisibiltyValueConverter>(true);

                var icon = Content.FindViewById<MainCachedImage>(Resource.Id.language_icon);
                set.Bind(icon).For(t => t.ImagePath).To(vm => vm.IconName).OneWay();

                var caption = Content.FindViewById<TextView>(Resource.Id.caption);
                set.Bind(caption).For(t => t.Text).To(vm => vm.DisplayName).OneWay();

                var check = Content.FindViewById<MvxCachedImageView>(Resource.Id.check);
                // Uses the named Visibility converter, so the check mark follows IsSelected.
                set.Bind(check).For("Visibility").To(vm => vm.IsSelected).WithConversion("Visibility").OneWay();

                var content = Content.FindViewById<RelativeLayout>(Resource.Id.content);
                // Tapping anywhere in the content area runs the item's Command.
                set.Bind(content).For("Click").To(vm => vm.Command).OneWay();

                set.Apply();
            }
        }
    }
}
