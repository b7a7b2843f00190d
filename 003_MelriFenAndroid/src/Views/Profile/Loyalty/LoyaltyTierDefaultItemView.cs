/*
 * Shows one non-active loyalty tier row, like the active variant but without an expiration line.
 * Each constructor inflates the default tier layout into this ConstraintLayout and caches its
 * children. UpdateData fills in the title, description, discount and the translated cashback
 * caption, and hides the divider for the last tier.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.Loyalty;

namespace MelriFen.Android.Views.Profile.Loyalty
{
    public class LoyaltyTierDefaultItemView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        private TextView _cashbackTitle;
        private TextView _cashbackDescription;
        private TextView _cashbackTierAmount;
        private TextView _cashbackLabel;
        private FrameLayout _divider;

        public LoyaltyTierDefaultItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public LoyaltyTierDefaultItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public LoyaltyTierDefaultItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void UpdateData(LoyaltyTierItemViewModel tier)
        {
            _cashbackTitle.Text = tier.Title;
            _divider.Visibility = tier.IsLast ? ViewStates.Gone : ViewStates.Visible;
            _cashbackDescription.Text = tier.Description;
            _cashbackTierAmount.Text = tier.Discount;
            _cashbackLabel.Text = "LoyaltyTierItemViewModel.Cashback".GetTranslated();
        }

        private void Initialize(Context context)
        {
            // Inflating with this as the root makes the layout's children direct content of this
            // view.
            var view = Inflate(context, Resource.Layout.view_loyalty_tier_default, this);
            // The default layout reuses the active_item_* IDs, so these lookups match the active
            // item view's, apart from the expiration text.
            _cashbackTitle = view.FindViewById<TextView>(Resource.Id.active_item_cashback_title);
            _cashbackDescription = view.FindViewById<TextView>(Resource.Id.active_item_cashback_description);
            _cashbackTierAmount = view.FindViewById<TextView>(Resource.Id.active_item_cashback_tierAmount);
            _cashbackLabel = view.FindViewById<TextView>(Resource.Id.active_item_cashback_label);
            _divider = view.FindViewById<FrameLayout>(Resource.Id.active_item_cashback_divider);
        }
    }
}
