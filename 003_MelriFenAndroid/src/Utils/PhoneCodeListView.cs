/*
 * Lists phone country codes in an MvvmCross ListView. The list supplies its own adapter, which
 * builds one PhoneCodeItemView per row. Each row binds its template's views to a
 * PhoneCodeItemViewModel: flag, phone code, Country.Native text, check mark and click. MyDivider
 * is a separate RecyclerView divider that reserves no gap after the final item.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MelriFen.Android.Converters;
using FFImageLoading.Cross;
using AndroidX.RecyclerView.Widget;
using Android.Graphics;
using MelriFen.Android.Controls;

namespace MelriFen.Android.Utils
{
    public class PhoneCodeListView : MvxListView
    {
        /// <summary>
        /// The custom adapter is passed to the base constructor, so every row the list creates goes
        /// through PhoneCodeItemListAdapter.
        /// </summary>
        public PhoneCodeListView(Context context, IAttributeSet attrs)
            : base(context, attrs, new PhoneCodeItemListAdapter(context))
        {
            // Makes the ListView's own divider drawable fully transparent. Its height is left as
            // it is.
            Divider.Alpha = 0;
        }

        private sealed class PhoneCodeItemListAdapter : MvxAdapterWithChangedEvent
        {

            /// <summary>
            /// Kept because CreateBindableView needs a Context for each row it builds.
            /// </summary>
            private readonly Context _context;
            public PhoneCodeItemListAdapter(Context context) : base(context)
            {
                _context = context;
            }

            /// <summary>
            /// Called for each row view that is needed. It passes the adapter's inflater holder, so
            /// the row inflates the template given by templateId.
            /// </summary>
            protected override IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId)
                => new PhoneCodeItemView(_context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
        }

        private sealed class PhoneCodeItemView : MvxListItemView
        {
            public PhoneCodeItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId) : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
                // The bindings are built once, in the constructor, against the inflated template
                // Content. The row's data context is the view model they read.
                var set = this.CreateBindingSet<PhoneCodeItemView, PhoneCodeItemViewModel>();

                var titleLayout = Content.FindViewById<FrameLayout>(Resource.Id.title_layout_frame);

                // The true parameter inverts the converter, so the title frame shows on every row
                // but the first, as the language list's header spacer does.
                set.Bind(titleLayout).For(t => t.Visibility).To(vm => vm.FirstItem).WithConversion<BooleanToVisibiltyValueConverter>(true);

                var icon = Content.FindViewById<MainCachedImage>(Resource.Id.icon_image);
                // ImagePath is the cached image's source, so setting it loads the flag.
                set.Bind(icon).For("ImagePath").To(vm => vm.Country.Icon);
                var title = Content.FindViewById<TextView>(Resource.Id.title_textview);
                set.Bind(title).For(t => t.Text).To(vm => vm.Country.Phone).OneWay();
                var native = Content.FindViewById<TextView>(Resource.Id.native_textview);
                set.Bind(native).For(t => t.Text).To(vm => vm.Country.Native).OneWay();
                var check = Content.FindViewById<MvxCachedImageView>(Resource.Id.select_checkmark);
                // Shows the check mark according to IsSelected, through the converter registered
                // under the name Visibility.
                set.Bind(check).For("Visibility").To(vm => vm.IsSelected).WithConversion("Visibility").OneWay();

                var phoneView = Content.FindViewById<RelativeLayout>(Resource.Id.phone_code_layout);
                // The whole row layout is the tap target, so tapping anywhere on the row runs
                // ClickCommand.
                set.Bind(phoneView).For("Click").To(vm => vm.ClickCommand).OneWay();

                // None of the bindings above take effect until Apply runs.
                set.Apply();
            }
        }
    }
    public class MyDivider : DividerItemDecoration
    {
        public MyDivider(Context context, int orientation) : base(context, orientation) { }

        public override void GetItemOffsets(Rect outRect, global::Android.Views.View view, RecyclerView parent, RecyclerView.State state)
        {
            // Only the item at the last adapter position gets zero offsets. With 5 items, position
            // 4 gets an empty rectangle, and positions 0 to 3 get the base divider spacing.
            if (parent.GetChildAdapterPosition(view) == state.ItemCount - 1)
            {
                outRect.SetEmpty();
            }
            else
            {
                base.GetItemOffsets(outRect, view, parent, state);
            }

        }
    }
}
