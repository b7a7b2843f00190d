/*
 * Draws one carpool listing of the passenger kind. It has the same date, price, time and route
 * fields as the driver row, plus the driver's name, the vehicle and the remaining seats. Each
 * constructor inflates the passenger item layout into this view and caches every child view.
 * UpdateData then fills them from a listing view model, and for a past listing it switches to the
 * disabled background and icon. SetOnClickAction attaches a tap handler to the main layout.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.Carpool;
using MvvmCross.Commands;
using Object = Java.Lang.Object;

namespace MelriFen.Android.Views.Carpool
{
    public class CarpoolListingPassengerItemView : ConstraintLayout
    {
        private string _packageName;
        /// <summary>
        /// The main layout is both the tap target and the view whose background changes for a past
        /// listing.
        /// </summary>
        private ConstraintLayout _mainView;
        /// <summary>
        /// The card inside the row; its foreground is removed when the listing is past.
        /// </summary>
        private CardView _whiteCard;
        private CachedImage? _carpoolIcon;
        private TextView _carpoolDate;
        private TextView _carpoolPrice;
        private TextView _carpoolTime;
        private TextView _carpoolFrom;
        private TextView _carpoolTo;

        private TextView _carpoolDriverName;
        private TextView _carpoolVehicle;
        /// <summary>
        /// Shows the remaining seats, or nothing when the listing reports none left.
        /// </summary>
        private TextView _seatCount;
        
        public CarpoolListingPassengerItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public CarpoolListingPassengerItemView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public CarpoolListingPassengerItemView(Context context, IAttributeSet? attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void SetOnClickAction(System.Action action)
        {
            // Handlers pile up: each call adds one more, and none are removed.
            _mainView.Click += (_, __) =>
            {
                action.Invoke();
            };
        }

        /// <summary>
        /// The same item can be shown again in this row by calling UpdateData again, but a past
        /// call leaves the disabled background and cleared card foreground in place.
        /// </summary>
        public void UpdateData(CarpoolListingItemViewModel? item, IMvxCommand<CarpoolListingItemViewModel> openItemsDetailCommand, bool isPast = false)
        {
            // Chooses the disabled or enabled route icon by name; GetIdentifier returns 0 if that
            // name is missing from the mipmap resources.
            int resourceId = Resources.GetIdentifier(isPast ? "carpool_from_to_disabled" : "carpool_from_to_enabled", "mipmap", _packageName);
            
            if (isPast)
            {
                _mainView.Background = Context.GetDrawable(Resource.Drawable.bg_carpool_listing_disabled);
                // Removes whatever foreground the card has in the layout, so the disabled card
                // draws without it.
                _whiteCard.Foreground = null;
            }
            
            _carpoolIcon.SetImageResource(resourceId);
            
            _carpoolDate.Text = item.CarpoolDate;
            _carpoolPrice.Text = item.CarpoolPrice;
            _carpoolTime.Text = item.CarpoolTime;
            _carpoolFrom.Text = item.CarpoolFrom;
            _carpoolTo.Text = item.CarpoolTo;
            
            _carpoolDriverName.Text = item.DriverName;
            _carpoolVehicle.Text = item.VehicleDescription;
            // When HasRemainingSeats is false the text is cleared rather than hidden, so the view
            // keeps its place in the layout.
            _seatCount.Text = item.HasRemainingSeats ? item.RemainingSeats : String.Empty;
        }
        
        private void Initialize(Context context)
        {   
            // Inflating with this view as the root attaches the layout to it, and every lookup
            // below searches inside it.
            View? root = View.Inflate(context, Resource.Layout.view_carpool_find_listings_passenger_item, this);
            _packageName = context.PackageName;
            _mainView = root.FindViewById<ConstraintLayout>(2131362653);
            _whiteCard = root.FindViewById<CardView>(2131362654);
            _carpoolIcon = root.FindViewById<CachedImage>(2131362364);

            _carpoolDate = root.FindViewById<TextView>(Resource.Id.carpool_listing_date);
            _carpoolPrice = root.FindViewById<TextView>(Resource.Id.carpool_listing_price);
            _carpoolTime = root.FindViewById<TextView>(Resource.Id.carpool_listing_time);
            _carpoolFrom = root.FindViewById<TextView>(Resource.Id.carpool_listing_from);
            _carpoolTo = root.FindViewById<TextView>(Resource.Id.carpool_listing_to);
            
            _carpoolDriverName = root.FindViewById<TextView>(Resource.Id.carpool_listing_driver_name);
            _carpoolVehicle = root.FindViewById<TextView>(Resource.Id.carpool_listing_vehicle);
            _seatCount = root.FindViewById<TextView>(2131362874);
        }
    }
}
