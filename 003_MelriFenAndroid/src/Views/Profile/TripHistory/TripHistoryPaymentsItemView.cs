/*
 * Shows one payment line of a trip as a row with a card name, an amount and a card icon, inflating
 * its layout into itself. Only the constructor that takes an item fills the row; the two attribute
 * constructors leave it empty. Wallet entries get a 12dp title indent instead of 4dp, and their
 * amount group is hidden.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using R = Android.Resource;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    public class TripHistoryPaymentsItemView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        public TripHistoryPaymentsItemView(Context context, TripHistoryPaymentsItemViewModel item) : base(context)
        {
            Initialize(context, item);
        }

        public TripHistoryPaymentsItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public TripHistoryPaymentsItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        void Initialize(Context context, TripHistoryPaymentsItemViewModel item = null)
        {
            // With no item nothing is inflated, so the view stays an empty ConstraintLayout.
            if (item == null)
            {
                return;
            }

            // Inflate attaches the layout to this view, so the lookups below search the new
            // children.
            var view = Inflate(context, Resource.Layout.listview_titlevalueitem_nobackground, this);

            var title = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.titleTextView);
            // The next statement sets the title's left margin in pixels, converted from 12dp for
            // wallets and from 4dp otherwise.
            title.Text = item.CardName;

            ((ViewGroup.MarginLayoutParams)title.LayoutParameters).LeftMargin = DensityHelper.DpToPx(item.IsWallet ? 12 : 4, view.Context);

            var value = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.valueTextView);
            value.Text = item.Amount;

            var icon = view.FindViewById<global::Android.Widget.ImageView>(Resource.Id.avatarImageView);
            // The icon is found by resource name among mipmap resources; when no resource has that
            // name, GetIdentifier yields 0.
            icon.SetBackgroundResource(icon.Context.Resources.GetIdentifier(item.CreditCardIcon, "mipmap", icon.Context.PackageName));

            var amountGroup = view.FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.amountGroup);
            // Wallet rows hide the whole amount group, while card rows keep it visible.
            amountGroup.Visibility = item.IsWallet ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
