/*
 * ImageView helpers that read a drawable resource's pixel size without loading it, and set
 * discount icons from an AssetDiscountType.
 */
using Android.Graphics;
using Android.Widget;
using MelriFen.Core.Enum;

namespace MelriFen.Android.Utils
{
    public static class ImageViewExtensions
    {
        /// <summary>
        /// InJustDecodeBounds fills OutWidth and OutHeight without allocating the bitmap. The image
        /// view is used only for its Context.
        /// </summary>
        public static int GetWidthInPixels(this ImageView imageView, int resourceId)
        {
            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            BitmapFactory.DecodeResource(imageView.Context.Resources, resourceId, options);
            return options.OutWidth;
        }

        public static int GetHeightInPixels(this ImageView imageView, int resourceId)
        {
            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            BitmapFactory.DecodeResource(imageView.Context.Resources, resourceId, options);
            return options.OutHeight;
        }
        
        /// <summary>
        /// Resolves the icon through GetResourceIdByAssetDiscount and applies it in one call.
        /// </summary>
        public static void SetImageResourceByAssetDiscount(this ImageView imageView, AssetDiscountType discountType) => imageView.SetImageResource(GetResourceIdByAssetDiscount(discountType));

        private static int GetResourceIdByAssetDiscount(AssetDiscountType discountType)
        {
            switch (discountType)
            {
                case AssetDiscountType.Parking:
                    return Resource.Mipmap.ico_discount_parking;
                case AssetDiscountType.Refueling:
                    return Resource.Mipmap.ico_discount_refuel;
                case AssetDiscountType.IdleCar:
                    return Resource.Mipmap.ico_discount_idlecar;
                // Relocation has no dedicated icon and shares the general discount image.
                case AssetDiscountType.Relocation:
                    return Resource.Mipmap.ico_discount_general;
                default:
                    // Any value not listed falls back to the app icon, which is taken from
                    // Drawable rather than Mipmap.
                    return Resource.Drawable.app_icon;
            }
        }
    }
}
