/*
 * Large map marker for an unselected asset, showing the service name, price, service icon, card
 * colour and discount badge. The constructor inflates the layout and caches the children. The
 * public setters either hand those children to the base helpers or write to them directly, in any
 * order after construction. If Inflate returns null, the fields stay null, and the name and price
 * setters and the base helpers then return without effect.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using MelriFen.Android.Utils;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.ItemViewModels;
using JetBrains.Annotations;
using TextView = Android.Widget.TextView;

namespace MelriFen.Android.Views.Map.Markers
{
    public class MapMarkerAssetLargeView : BaseMapMarkerAssetView
    {
        private TextView _nameTextView;
        private TextView _priceTextView;
        private ImageView _serviceIcon;
        private ImageView _discountIcon;
        private CardView _serviceColorBackground;

        public MapMarkerAssetLargeView([NotNull] Context context)
            : base(context)
        {
            Initialize(context);
        }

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

        /// <summary>
        /// This null check lets callers set the price even when the layout lookup found no price
        /// view.
        /// </summary>
        public void SetServicePrice(string price)
        {
            if (_priceTextView == null) return;
            _priceTextView.Text = price;
        }

        public void SetServiceName(string name)
        {
            if (_nameTextView == null) return;
            _nameTextView.Text = name;
        }

        /// <summary>
        /// Because a root is passed, Inflate returns this view itself, so the lookups below search
        /// the children it just added.
        /// </summary>
        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.map_marker_asset_view_large, this);
            if (view == null) return;

            _nameTextView = view.FindViewById<TextView>(Resource.Id.mapMarkerAssetLarge_textName);
            _priceTextView = view.FindViewById<TextView>(Resource.Id.mapMarkerAssetLarge_textPrice);
            _discountIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetLarge_imageDiscount);
            _serviceIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetLarge_imageServiceIcon);
            _serviceColorBackground = view.FindViewById<CardView>(Resource.Id.mapMarkerAssetLarge_viewServiceColor);
        }
    }
}
