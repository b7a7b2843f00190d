/*
 * Map-marker view showing a price at medium size. Each constructor inflates
 * price_marker_medium_layout into the view and keeps references to its price label and background
 * image, which SetPriceText and SetBackground update.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MelriFen.Android.Views.Map.Markers
{
    public class PriceMarkerMediumView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        private TextView _priceTextView;
        private FFImageLoading.Cross.MvxCachedImageView _backgroundImage;

        public PriceMarkerMediumView(Context context) : base(context)
        {
            Initialize(context);
        }

        public PriceMarkerMediumView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public PriceMarkerMediumView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public PriceMarkerMediumView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        /// <summary>
        /// The id is treated as an Android resource id and applied unchanged to the cached image
        /// view.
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
        /// Every constructor ends here, so both fields are set before any setter can run. Passing
        /// this as the root attaches the inflated children to this view rather than to a separate
        /// one.
        /// </summary>
        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.price_marker_medium_layout, this);

            _priceTextView = view.FindViewById<TextView>(Resource.Id.priceTextView);
            _backgroundImage = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.backgroundImage);
        }
    }
}
