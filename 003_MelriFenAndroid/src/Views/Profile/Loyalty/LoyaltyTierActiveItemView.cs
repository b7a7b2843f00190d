/*
 * Shows one active loyalty tier row as a ConstraintLayout that inflates its own child layout. Each
 * constructor runs Initialize, which inflates the layout into this view and caches the text views
 * and the divider. UpdateData then copies a tier view model's title, active-until label,
 * description and discount into those views. It can be called again to rebind the same instance to
 * another tier.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using Constraint = AndroidX.ConstraintLayout.Widget.ConstraintLayout;

namespace MelriFen.Android.Views.Profile.Loyalty
{
    public class LoyaltyTierActiveItemView : Constraint
    {
        private TextView _cashbackTitle;
        private TextView _cashbackExpiration;
        private TextView _cashbackDescription;
        private TextView _cashbackTierAmount;
        private TextView _cashbackLabel;
        private FrameLayout _divider;

        public LoyaltyTierActiveItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public LoyaltyTierActiveItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public LoyaltyTierActiveItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void UpdateData(LoyaltyTierItemViewModel tier)
        {
            _cashbackTitle.Text = tier.Title;
            _cashbackExpiration.Text = tier.ActiveUntilLabel;
            // Hides the divider under the last tier, so the list has no trailing separator.
            _divider.Visibility = tier.IsLast ? ViewStates.Gone : ViewStates.Visible;
            _cashbackDescription.Text = tier.Description;
            _cashbackTierAmount.Text = tier.Discount;
            // The cashback caption is fixed text, translated again on every update.
            _cashbackLabel.Text = "LoyaltyTierItemViewModel.Cashback".GetTranslated();
        }

        private void Initialize(Context context)
        {
            // Passing this as the root attaches the inflated children to this view, so the
            // returned view is this one and the lookups search its own children.
            var view = Inflate(context, Resource.Layout.view_loyalty_tier_active, this);
            _cashbackTitle = view.FindViewById<TextView>(Resource.Id.active_item_cashback_title);
            _cashbackExpiration = view.FindViewById<TextView>(Resource.Id.active_item_cashback_expiration);
            _cashbackDescription = view.FindViewById<TextView>(Resource.Id.active_item_cashback_description);
            _cashbackTierAmount = view.FindViewById<TextView>(Resource.Id.active_item_cashback_tierAmount);
            _cashbackLabel = view.FindViewById<TextView>(Resource.Id.active_item_cashback_label);
            _divider = view.FindViewById<FrameLayout>(Resource.Id.active_item_cashback_divider);
        }
    }
}
