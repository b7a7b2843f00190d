/*
 * Shows one pricing line of a trip as a row with a title and a value, inflated into the view
 * itself from a single constructor that takes the item.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using R = Android.Resource;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    public class TripHistoryPricingsItemView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        public TripHistoryPricingsItemView(Context context, TripHistoryPricingItemViewModel item) : base(context)
        {
            Initialize(context, item);
        }

        void Initialize(Context context, TripHistoryPricingItemViewModel item = null)
        {
            // A null item leaves the row as an empty ConstraintLayout with no children.
            if (item == null)
            {
                return;
            }

            // The layout is attached to this view, so its text views become children of the row.
            var view = Inflate(context, Resource.Layout.listview_titlevalueitem_pricing, this);

            var title = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.titleTextView);
            title.Text = item.Title;

            var value = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.valueTextView);
            value.Text = item.PricingValue;
        }
    }
}
