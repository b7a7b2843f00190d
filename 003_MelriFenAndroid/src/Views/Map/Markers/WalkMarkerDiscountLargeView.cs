/*
 * Map-marker view for a discounted price at large size, with a walk label and icon beside the
 * price. Construction inflates walk_marker_discount_large_layout and stores the child views and
 * the context. Callers set the background, the price text and the walk text. SetOnlyPriceMode
 * switches between showing the walk info and showing the price alone, and moves the price label's
 * top margin to suit each case.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;

namespace MelriFen.Android.Views.Map.Markers
{
    public class WalkMarkerDiscountLargeView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        /// <summary>
        /// Top margins in dp for the price label: 7 when the walk info is shown, 15 when the price
        /// stands alone.
        /// </summary>
        private const float PriceLabelPaddingTopWithWalkInfo = 7;
        private const float PriceLabelPaddingTopWithoutWalkInfo = 15;

        /// <summary>
        /// Kept so that SetOnlyPriceMode can turn dp values into pixels later through
        /// DensityHelper.DpToPx.
        /// </summary>
        private Context _context;
        private TextView _priceTextView;
        private TextView _walkTextView;
        private FFImageLoading.Cross.MvxCachedImageView _walkIcon;
        private FFImageLoading.Cross.MvxCachedImageView _backgroundImage;
        public WalkMarkerDiscountLargeView(Context context) : base(context)
        {
            Initialize(context);
        }

        public WalkMarkerDiscountLargeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public WalkMarkerDiscountLargeView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public WalkMarkerDiscountLargeView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        public void SetBackground(int imageId)
        {
            _backgroundImage.SetImageResource(imageId);
        }

        public void SetPriceText(string priceText)
        {
            _priceTextView.Text = priceText;
        }

        public void SetWalkText(string walkText)
        {
            _walkTextView.Text = walkText;
        }

        /// <summary>
        /// With true, the walk text and icon are hidden and the price margin comes from 15; with
        /// false, both are shown and the margin comes from 7. Invisible keeps the hidden views'
        /// space in the layout, unlike Gone.
        /// </summary>
        public void SetOnlyPriceMode(bool isOnlyPrice)
        {
            _walkTextView.Visibility = isOnlyPrice ? ViewStates.Invisible : ViewStates.Visible;
            _walkIcon.Visibility = isOnlyPrice ? ViewStates.Invisible : ViewStates.Visible;

            ViewGroup.MarginLayoutParams priceParams
                = (ViewGroup.MarginLayoutParams)_priceTextView.LayoutParameters;
            priceParams.TopMargin = DensityHelper.DpToPx(isOnlyPrice ? PriceLabelPaddingTopWithoutWalkInfo : PriceLabelPaddingTopWithWalkInfo, _context);
            // Assigning the params back makes the view request a new layout with the changed
            // margin. Editing the params object alone does not.
            _priceTextView.LayoutParameters = priceParams;
        }

        private void Initialize(Context context)
        {
            _context = context;            
            var view = Inflate(context, Resource.Layout.walk_marker_discount_large_layout, this);

            _priceTextView = view.FindViewById<TextView>(Resource.Id.priceTextView);
            _walkTextView = view.FindViewById<TextView>(Resource.Id.walkTextView);
            _walkIcon = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.walkIconImageView);
            _backgroundImage = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.backgroundImage);
        }
    }
}
