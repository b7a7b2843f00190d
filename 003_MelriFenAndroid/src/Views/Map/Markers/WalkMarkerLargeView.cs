/*
 * Large map-marker view that can show a price, a walk label with icon, or both. Construction
 * inflates walk_marker_large_layout and stores the child views and the context. SetVisibilityMode
 * then decides which parts show and restyles the rest. The walk label's margin, color, size, font
 * and icon, and the icon's left margin, follow whether the price is visible. The price label's top
 * margin follows whether the walk info is visible.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;

namespace MelriFen.Android.Views.Map.Markers
{
    public class WalkMarkerLargeView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        /// <summary>
        /// The float constants are dp values that DensityHelper.DpToPx turns into pixels. Each pair
        /// holds the value for one case of SetVisibilityMode.
        /// </summary>
        private const float PriceLabelPaddingTopWithWalkInfo = 7;
        private const float PriceLabelPaddingTopWithoutWalkInfo = 15;
        private const float WalkLabelTopConstraintWithPriceInfo = 25;
        private const float WalkLabelTopConstraintWithoutPriceInfo = 14;
        private const float WalkIconLeftConstraintWithPrice = 54;
        private const float WalkIconLeftConstraintWithoutPrice = 50;

        /// <summary>
        /// Walk label text sizes in dip units. The larger size is used when the walk label shows
        /// without the price.
        /// </summary>
        private const int WalkTextViewSizeWithPrice = 13;
        private const int WalkTextViewSizeWithoutPrice = 15;

        private Context _context;
        private TextView _priceTextView;
        private TextView _walkTextView;
        private FFImageLoading.Cross.MvxCachedImageView _walkIcon;
        private FFImageLoading.Cross.MvxCachedImageView _backgroundImage;

        public WalkMarkerLargeView(Context context) : base(context)
        {
            Initialize(context);
        }

        public WalkMarkerLargeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public WalkMarkerLargeView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public WalkMarkerLargeView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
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
        /// With priceIsVisible false and walkIsVisible true, the walk top margin is 14 and the
        /// price top margin is 7. The walk text is white, 15 dip and sans-serif-medium, and the
        /// icon is ico_walk_white with a left margin of 50. With both true, the walk label uses 25,
        /// the secondary color, 13 dip and plain sans-serif, and the icon is ico_walk with a margin
        /// of 54. With both false, every label and the icon are invisible.
        /// </summary>
        public void SetVisibilityMode(bool priceIsVisible, bool walkIsVisible)
        {
            _walkTextView.Visibility = walkIsVisible ? ViewStates.Visible : ViewStates.Invisible;
            _walkIcon.Visibility = walkIsVisible ? ViewStates.Visible : ViewStates.Invisible;
            _priceTextView.Visibility = priceIsVisible ? ViewStates.Visible : ViewStates.Invisible;

            // Each margin change is written back through LayoutParameters so that the view
            // requests a new layout. Invisible views keep their space, so these margins still
            // affect the layout.
            ViewGroup.MarginLayoutParams walkParams = (ViewGroup.MarginLayoutParams) _walkTextView.LayoutParameters;
            walkParams.TopMargin = DensityHelper.DpToPx(priceIsVisible ? WalkLabelTopConstraintWithPriceInfo : WalkLabelTopConstraintWithoutPriceInfo, _context);
            _walkTextView.LayoutParameters = walkParams;

            ViewGroup.MarginLayoutParams priceParams = (ViewGroup.MarginLayoutParams)_priceTextView.LayoutParameters;
            priceParams.TopMargin = DensityHelper.DpToPx(walkIsVisible ? PriceLabelPaddingTopWithWalkInfo : PriceLabelPaddingTopWithoutWalkInfo, _context);
            _priceTextView.LayoutParameters = priceParams;

            _walkTextView.SetTextColor(Color.ParseColor(Resources.GetString(priceIsVisible ? Resource.Color.secondary : Resource.Color.white)));
            _walkTextView.SetTextSize(ComplexUnitType.Dip, priceIsVisible ? WalkTextViewSizeWithPrice : WalkTextViewSizeWithoutPrice);
            _walkTextView.SetTypeface(Typeface.Create(priceIsVisible ? "sans-serif" : "sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);

            // The icon is looked up by name in the mipmap resources of this app's package at run
            // time, rather than through a generated Resource id.
            _walkIcon.SetImageResource(Resources.GetIdentifier(priceIsVisible ? "ico_walk" : "ico_walk_white", "mipmap", _context.PackageName));

            ViewGroup.MarginLayoutParams walkIconParams = (ViewGroup.MarginLayoutParams)_walkIcon.LayoutParameters;
            walkIconParams.LeftMargin = DensityHelper.DpToPx(priceIsVisible ? WalkIconLeftConstraintWithPrice : WalkIconLeftConstraintWithoutPrice, _context);
            _walkIcon.LayoutParameters = walkIconParams;
        }

        /// <summary>
        /// Every constructor runs this, so all the view fields and _context are set before
        /// SetVisibilityMode can use them.
        /// </summary>
        private void Initialize(Context context)
        {
            _context = context;
            var view = Inflate(context, Resource.Layout.walk_marker_large_layout, this);

            _priceTextView = view.FindViewById<TextView>(Resource.Id.priceTextView);
            _walkTextView = view.FindViewById<TextView>(Resource.Id.walkTextView);
            _walkIcon = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.walkIconImageView);
            _backgroundImage = view.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.backgroundImage);
        }
    }
}
