/*
 * Medium-size map marker for an unselected asset, with a service icon, a brand icon, a
 * service-colour card and a discount badge. The constructor inflates the layout and caches these
 * children, and the public methods forward them to the base helpers. A missing service URL
 * therefore gives the fallback drawable, while a missing brand URL gives an empty brand icon. The
 * two icon loads are separate tasks that can be awaited in either order.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using MelriFen.Android.Utils;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using JetBrains.Annotations;

namespace MelriFen.Android.Views.Map.Markers
{
    public class MapMarkerAssetMediumView : BaseMapMarkerAssetView
    {
        private ImageView _discountIcon;
        private ImageView _serviceIcon;
        private ImageView _serviceBrandIcon;
        private CardView _serviceColorBackground;

        public MapMarkerAssetMediumView([NotNull] Context context)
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

        public async Task SetServiceBrandIcon(string iconUrl)
        {
            await SetServiceBrandIcon(_serviceBrandIcon, iconUrl);
        }

        public void SetDiscountIcon(AssetDiscountType discountType)
        {
            _discountIcon.SetImageResourceByAssetDiscount(discountType);
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.map_marker_asset_view_medium, this);
            if (view == null) return;

            _discountIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetMedium_imageDiscount);
            _serviceIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetMedium_imageServiceIcon);

            // The brand icon is the one child here that none of the other marker views has.
            // SetServiceBrandIcon clears it when no URL is given.
            _serviceBrandIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetMedium_imageBrandIcon);
            _serviceColorBackground = view.FindViewById<CardView>(Resource.Id.mapMarkerAssetMedium_viewServiceColor);
        }
    }
}
