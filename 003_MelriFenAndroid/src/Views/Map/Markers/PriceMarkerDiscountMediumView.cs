/*
 * Map-marker view for a discounted price at medium size. Each constructor inflates
 * price_marker_discount_medium_layout into the view and keeps the price label and background
 * image, which callers then fill through SetPriceText and SetBackground.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MelriFen.Android.Views.Map.Markers
{
    public class PriceMarkerDiscountMediumView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        private TextView _priceTextView;
        private FFImageLoading.Cross.MvxCachedImageView _backgroundImage;

        public PriceMarkerDiscountMediumView(Context context) : base(context)
        {
            Initialize(context);
        }

        public PriceMarkerDiscountMediumView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public PriceMarkerDiscountMediumView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public PriceMarkerDiscountMediumView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        /// <summary>
        /// imageId is used as an Android resource id and passed straight to SetImageResource on the
        /// cached image view.
        /// </summary>
        public void SetBackground(int imageId)
        {
            _backgroundImage.SetImageResource(imageId);
        }

        public void SetPriceText(string priceText)
        {
            _priceTextView.Text = priceText;
        }

        /// <summary>
        /// Inflating with this as the root attaches the layout's views to the marker itself, so
        /// FindViewById on the returned view finds the children. All four constructors call this,
        /// so both fields are set once construction ends.
        /// </summary>
        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.price_marker_discount_medium_layout, this);

            _priceTextView = view.FindViewById<TextView>(Resource.Id.priceTextView);
            _backgroundImage = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.backgroundImage);
        }
    }
}
