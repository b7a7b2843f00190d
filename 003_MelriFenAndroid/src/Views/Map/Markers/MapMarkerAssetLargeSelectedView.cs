/*
 * Large map marker for a selected asset. The constructor inflates the layout and caches its parts,
 * and the public setters then fill the service icon, card colour, discount badge, price and walk
 * time in any order. Two ConstraintLayout Groups switch between a small line with price and walk
 * time and a larger block with walk time only, as chosen by SetVisibleDetails.
 * SetWalkDurationVisibility then controls the small walk icon and its text.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.ItemViewModels;
using JetBrains.Annotations;

namespace MelriFen.Android.Views.Map.Markers
{
    public class MapMarkerAssetLargeSelectedView : BaseMapMarkerAssetView
    {
        private CardView _serviceColorBackground;
        private TextView _priceTextView;
        private TextView _walkDurationSmallTextView;
        private TextView _walkDurationLargeTextView;
        private ImageView _discountIcon;
        private ImageView _serviceIcon;
        private Group _priceAndWalkDurationSmallGroup;
        private Group _walkDurationLargeGroup;
        private ImageView _iconWalkSmall;

        public MapMarkerAssetLargeSelectedView([NotNull] Context context)
            : base(context)
        {
            Initialize(context);
        }

        /// <summary>
        /// This wrapper and the next two pass their cached child to the base helper of the same
        /// name, which returns early if that child is null.
        /// </summary>
        public async Task SetServiceIcon(string iconUrl)
        {
            await SetServiceIcon(_serviceIcon, iconUrl);
        }

        public void SetServiceColorBackground(ServiceType serviceType)
        {
            SetServiceColorBackground(_serviceColorBackground, serviceType);
        }

        public void SetDiscountIconVisibility(bool isVisible)
        {
            SetDiscountIconVisibility(_discountIcon, isVisible);
        }

        public void SetDiscountIcon(AssetDiscountType discountType)
        {
            _discountIcon.SetImageResourceByAssetDiscount(discountType);
        }

        public void SetServicePrice(string price)
        {
            _priceTextView.Text = price;
        }

        /// <summary>
        /// Both walk-time labels are written, so the text is already correct whichever group
        /// SetVisibleDetails shows.
        /// </summary>
        public void SetWalkDuration(string walkDuration)
        {
            _walkDurationSmallTextView.Text = walkDuration;
            _walkDurationLargeTextView.Text = walkDuration;
        }

        /// <summary>
        /// A reservation shows only the large walk-time group, and any other case shows only the
        /// group with price and small walk time. The hidden group is set to Gone, so it takes no
        /// space.
        /// </summary>
        public void SetVisibleDetails(bool isReservation)
        {
            if (isReservation)
            {
                _priceAndWalkDurationSmallGroup.Visibility = ViewStates.Gone;
                _walkDurationLargeGroup.Visibility = ViewStates.Visible;
            }
            else
            {
                _priceAndWalkDurationSmallGroup.Visibility = ViewStates.Visible;
                _walkDurationLargeGroup.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Invisible, rather than Gone, keeps the space these two views occupy, so neighbouring
        /// views in the constraint layout keep their positions when the walk time is hidden.
        /// </summary>
        public void SetWalkDurationVisibility(bool isWalkDurationVisible)
        {
            if (isWalkDurationVisible)
            {
                _iconWalkSmall.Visibility = ViewStates.Visible;
                _walkDurationSmallTextView.Visibility = ViewStates.Visible;
            }
            else
            {
                _iconWalkSmall.Visibility = ViewStates.Invisible;
                _walkDurationSmallTextView.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Looks up every child once. The setters read only these cached fields and never search
        /// the layout again.
        /// </summary>
        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.map_marker_asset_view_selected, this);
            _priceTextView = view.FindViewById<TextView>(Resource.Id.mapMarkerAssetLargeSelected_textPrice);
            _walkDurationSmallTextView = view.FindViewById<TextView>(Resource.Id.mapMarkerAssetLargeSelected_textWalkDurationSmall);
            _walkDurationLargeTextView = view.FindViewById<TextView>(Resource.Id.mapMarkerAssetLargeSelected_textWalkDurationLarge);
            _iconWalkSmall = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetLargeSelected_iconWalkSmall);
            _discountIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetLargeSelected_imageDiscount);
            _serviceIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetLargeSelected_imageServiceIcon);
            _serviceColorBackground = view.FindViewById<CardView>(Resource.Id.mapMarkerAssetLargeSelected_viewServiceColor);
            _priceAndWalkDurationSmallGroup = view.FindViewById<Group>(Resource.Id.mapMarkerAssetLargeSelected_groupPriceWalkDurationSmall);
            _walkDurationLargeGroup = view.FindViewById<Group>(Resource.Id.mapMarkerAssetLargeSelected_groupWalkDurationLarge);
        }
    }
}
