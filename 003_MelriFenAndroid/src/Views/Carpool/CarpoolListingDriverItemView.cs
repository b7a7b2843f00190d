/*
 * Draws one carpool listing of the driver kind. Each constructor inflates the driver item layout
 * into this view and caches its child views. UpdateData then fills the date, price, time, From and
 * To texts from a listing view model and chooses the enabled or disabled route icon, and
 * SetOnClickAction attaches a tap handler to the card's main layout.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Api.Dto;
using MelriFen.Core.ViewModels.Carpool;
using MvvmCross.Commands;

namespace MelriFen.Android.Views.Carpool
{
    public class CarpoolListingDriverItemView : ConstraintLayout
    {
        /// <summary>
        /// Used to look up the route icon by its resource name at runtime.
        /// </summary>
        private string _packageName;
        private ConstraintLayout _driverMainView;      
        private CachedImage? _carpoolIcon;
        private TextView _carpoolDate;
        private TextView _carpoolPrice;
        private TextView _carpoolTime;
        private TextView _carpoolFrom;
        private TextView _carpoolTo;
        
        public CarpoolListingDriverItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public CarpoolListingDriverItemView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public CarpoolListingDriverItemView(Context context, IAttributeSet? attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void SetOnClickAction(System.Action action)
        {
            // Every call adds another handler and none are removed, so two calls run both actions
            // on each tap.
            _driverMainView.Click += (_, __) =>
            {
                action.Invoke();
            };
        }
        
        /// <summary>
        /// A past listing gets the disabled icon and the disabled background; otherwise the
        /// background stays as the layout set it.
        /// </summary>
        public void UpdateData(CarpoolListingItemViewModel? item, IMvxCommand<CarpoolListingItemViewModel> openItemCommand, bool isPast = false)
        {
            // GetIdentifier finds the mipmap by name in this app's package and returns 0 when no
            // resource has that name.
            int resourceId = Resources.GetIdentifier(isPast ? "carpool_from_to_disabled" : "carpool_from_to_enabled", "mipmap", _packageName);

            if (isPast)
            {
                _driverMainView.Background = Context.GetDrawable(Resource.Drawable.bg_carpool_listing_disabled);
            }
            
            _carpoolIcon.SetImageResource(resourceId);
            
            _carpoolDate.Text = item.CarpoolDate;
            _carpoolPrice.Text = item.CarpoolPrice;
            _carpoolTime.Text = item.CarpoolTime;
            _carpoolFrom.Text = item.CarpoolFrom;
            _carpoolTo.Text = item.CarpoolTo;
        }
        
        private void Initialize(Context context)
        {   
            // With this view as the root, the layout is attached as its child and the returned
            // root is this view itself.
            View? root = View.Inflate(context, Resource.Layout.view_carpool_find_listings_driver_item, this);
            _packageName = context.PackageName;
            // This inner layout, not the outer view, is the tap target that SetOnClickAction uses.
            _driverMainView = root.FindViewById<ConstraintLayout>(2131362176);
            _carpoolIcon = root.FindViewById<CachedImage>(2131362364);

            _carpoolDate = root.FindViewById<TextView>(Resource.Id.carpool_listing_date);
            _carpoolPrice = root.FindViewById<TextView>(Resource.Id.carpool_listing_price);
            _carpoolTime = root.FindViewById<TextView>(Resource.Id.carpool_listing_time);
            _carpoolFrom = root.FindViewById<TextView>(Resource.Id.carpool_listing_from);
            _carpoolTo = root.FindViewById<TextView>(Resource.Id.carpool_listing_to);
        }
    }
}
