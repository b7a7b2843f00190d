/*
 * A reusable row that shows a carpool detail's title and value. Each constructor inflates the row
 * layout into the view itself and keeps references to its parts. `UpdateData` then fills them from
 * a view model, tints the value text and hides the separator on the last row.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.Carpool;

namespace MelriFen.Android.Views.Carpool
{
    public class CarpoolDetailsItemView : ConstraintLayout
    {
        private TextView _title;
        private TextView _value;
        private FrameLayout _separator;

        public CarpoolDetailsItemView(Context context) : base(context)
        {
            this.Initialize(context);
        }

        public CarpoolDetailsItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.Initialize(context);
        }

        public CarpoolDetailsItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.Initialize(context);
        }

        public void UpdateData(CarpoolDetailsItemViewModel item)
        {
            _title.Text = item.Title;
            _value.Text = item.Value;
            _separator.Visibility = item.IsLast ? ViewStates.Gone : ViewStates.Visible;
            // `Color.ParseColor` throws for a string it cannot parse, so `ValueTextColor` must be
            // a color such as "#FF0000".
            _value.SetTextColor(Color.ParseColor(item.ValueTextColor));
        }

        private void Initialize(Context context)
        {
            // Passing `this` as the root attaches the layout as children of this view, so the
            // lookups below find the title, value and separator.
            var view = Inflate(context, Resource.Layout.carpool_details_item, this);
            _title = view.FindViewById<TextView>(Resource.Id.carpool_details_item_title);
            _value = view.FindViewById<TextView>(Resource.Id.carpool_details_item_value);
            _separator = view.FindViewById<FrameLayout>(Resource.Id.carpool_details_item_separator);
        }
    }
}
