/*
 * Builds a coupon card from an ICouponItemViewModel. It inflates the coupon layout, fills the
 * value, info and remaining-duration labels, loads the icon by path, and tints the card with the
 * view model's hex colour. Only the constructor that takes a view model fills anything. The two
 * attribute-set constructors pass null, and Initialize then returns before inflating, leaving an
 * empty ConstraintLayout.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.ItemViewModels;
using TextView = Android.Widget.TextView;

namespace MelriFen.Android.Views.Items
{
    public class CouponItemView : ConstraintLayout
    {
        public CouponItemView(Context context, ICouponItemViewModel viewModel) : base(context)
        {
            Initialize(context, viewModel);
        }

        public CouponItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, null);
        }

        public CouponItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context, null);
        }
        
        private void Initialize(Context context, ICouponItemViewModel viewModel = null)
        {
            if (viewModel == null) return;

            var couponView = View.Inflate(context, Resource.Layout.coupon_item_layout, this);
            var couponValueLabel = couponView.FindViewById<TextView>(Resource.Id.textViewValue);
            var couponInfoLabel = couponView.FindViewById<TextView>(Resource.Id.textViewInfo);
            var couponDurationLeftLabel = couponView.FindViewById<TextView>(Resource.Id.textViewValidity);
            var couponImage = couponView.FindViewById<Controls.CachedImage>(Resource.Id.imageViewIcon);

            couponDurationLeftLabel.Text = viewModel.DurationLeftLabel;
            couponValueLabel.Text = viewModel.ValueLabel;
            couponInfoLabel.Text = viewModel.InfoLabel;
            couponImage.SetImagePath(viewModel.IconPath);
    
            // Color.ParseColor accepts text such as "#RRGGBB" or "#AARRGGBB" and throws for text
            // it cannot parse, so BackgroundColorHex must be in that form. The tint goes on this
            // view's own background, not on a child.
            var colorStateList = ColorStateList.ValueOf(Color.ParseColor(viewModel.BackgroundColorHex));
            this.BackgroundTintList = colorStateList;
        }
    }
}
