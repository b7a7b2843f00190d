/*
 * Medium-size map marker for a selected asset, showing only a service icon, a service-colour card
 * and a discount badge. The constructor inflates the layout and caches these three children. The
 * public methods hand them to the matching base helpers, which skip a null child. The class has no
 * setter for the discount type, so it can change only the badge's visibility.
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

namespace MelriFen.Android.Views.Map.Markers
{
    public class MapMarkerAssetMediumSelectedView : BaseMapMarkerAssetView
    {
        private ImageView _discountIcon;
        private ImageView _serviceIcon;
        private CardView _serviceColorBackground;

        public MapMarkerAssetMediumSelectedView([NotNull] Context context)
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

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.map_marker_asset_view_selected_medium, this);
            // If Inflate returns null, the fields stay null. All three public methods then do
            // nothing, because of the base helpers' null checks.
            if (view == null) return;

            _discountIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetMediumSelected_imageDiscount);
            _serviceIcon = view.FindViewById<ImageView>(Resource.Id.mapMarkerAssetMediumSelected_imageServiceIcon);
            _serviceColorBackground = view.FindViewById<CardView>(Resource.Id.mapMarkerAssetMediumSelected_viewServiceColor);
        }
    }
}
