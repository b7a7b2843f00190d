using Android.Graphics;
using Android.Widget;
using MelriFen.Core.Enum;

namespace MelriFen.Android.Utils
{
    public static class ImageViewExtensions
    {
        /// <summary>
        /// InJustDecodeBounds reads only the dimensions and allocates no bitmap. DecodeResource
        /// reports them scaled to the display density, not the file's own size.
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
        
        public static void SetImageResourceByAssetDiscount(this ImageView imageView, AssetDiscountType discountType) => imageView.SetImageResource(GetResourceIdByAssetDiscount(discountType));

        private static int GetResourceIdByAssetDiscount(AssetDiscountType discountType)
        {
            switch (discountType)
            {
                // The discount icons come from Mipmap, while the fallback comes from Drawable.
                case AssetDiscountType.Business:
                    return Resource.Mipmap.experts;
                case AssetDiscountType.Promotional:
                    return Resource.Mipmap.promotion;
                case AssetDiscountType.Student:
                    return Resource.Mipmap.students;
                // Any type not listed, including values added to the enum later, shows the app
                // icon.
                default:
                    return Resource.Drawable.app_icon;
            }
        }
    }
}
