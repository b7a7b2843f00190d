/*
 * Shows address search suggestions in an MvvmCross list view whose adapter is replaced on
 * construction. For each row, the adapter creates an item view and passes it the list's context,
 * the layout inflater holder, the row's data item and the template id. That item view binds a
 * single text field to the item's Title.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.SearchAddress;
using MelriFen.Core.Models;
using Java.Lang;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Object = Java.Lang.Object;

namespace MelriFen.Android.Views.Misc.SearchAddress
{
    public class SearchAddressSuggestionListView : MvxListView
    {
        public SearchAddressSuggestionListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Adapter = new SearchAddressSuggestionListAdapter(context);
        }
        private sealed class SearchAddressSuggestionListAdapter : MvxAdapterWithChangedEvent
        {
            private readonly Context _context;

            /// <summary>
            /// Assigned on every constructor call, so it refers to the most recently created
            /// adapter of this type across all instances of the list.
            /// </summary>
            public static SearchAddressSuggestionListAdapter Instance { get; private set; }

            public SearchAddressSuggestionListAdapter(Context context) : base(context)
            {
                _context = context;
                Instance = this;
            }

            /// <summary>
            /// The base adapter calls this when a row needs a new view; the data item and template
            /// id pass straight through to the item view.
            /// </summary>
            protected override IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId)
            {
                return new SearchAddressSuggestionItemView(_context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
            }

            /// <summary>
            /// Only forwards to the base implementation; the rows themselves are built by
            /// CreateBindableView above.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return base.GetView(position, convertView, parent);
            }
        }

        private sealed class SearchAddressSuggestionItemView : MvxListItemView
        {
            public SearchAddressSuggestionItemView(Context context,
                IMvxLayoutInflaterHolder layoutInflaterHolder,
                object dataContext, ViewGroup parent, int templateId) : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
                // create your list item bindings here
                var set = this.CreateBindingSet<SearchAddressSuggestionItemView, PlacePredictionItem>();

                var tvName = Content.FindViewById<TextView>(Resource.Id.tv_name);
                // Each row shows the Title of the PlacePredictionItem it is bound to.
                set.Bind(tvName).For(t => t.Text).To(item => item.Title);

                set.Apply();
            }
        }
    }
}
