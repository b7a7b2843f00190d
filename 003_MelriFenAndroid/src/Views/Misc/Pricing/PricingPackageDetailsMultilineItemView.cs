/*
 * Builds one pricing-package detail row that shows a title and three prices, per minute, per hour
 * and per day, taken from a row view model. Only the constructor that receives a view model
 * inflates the row layout into this ConstraintLayout; the other constructors leave it without
 * child views.
 */
using Android.Content;
using Android.Util;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages;

namespace MelriFen.Android.Views.Misc.Pricing
{
    public class PricingPackageDetailsMultilineItemView : ConstraintLayout
    {
        public PricingPackageDetailsMultilineItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        /// <summary>
        /// Used when rows are built in code; the view model supplies all text and decides whether
        /// the separator shows.
        /// </summary>
        public PricingPackageDetailsMultilineItemView(Context context, PricingPackageDetailsRowItemViewModel viewModel) : base(context)
        {
            Initialize(context, viewModel);
        }

        public PricingPackageDetailsMultilineItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public PricingPackageDetailsMultilineItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        private void Initialize(Context context, PricingPackageDetailsRowItemViewModel viewModel = null)
        {
            // Constructors without a view model end here, so nothing is inflated for them.
            if (viewModel == null) return;

            // View inflation
            var view = Inflate(context, Resource.Layout.ListItemPricingPackageDetailMultiline, this);

            // Setup text
            view.FindViewById<global::Android.Widget.TextView>(Resource.Id.TitleLabel).Text = viewModel.Title;
            // Values is read by key with no fallback, so it has to hold PricePerMinute,
            // PricePerHour and PricePerDay entries.
            view.FindViewById<global::Android.Widget.TextView>(Resource.Id.PricePerMinuteLabel).Text = viewModel.Values["PricePerMinute"];
            view.FindViewById<global::Android.Widget.TextView>(Resource.Id.PricePerHourLabel).Text = viewModel.Values["PricePerHour"];
            view.FindViewById<global::Android.Widget.TextView>(Resource.Id.PricePerDayLabel).Text = viewModel.Values["PricePerDay"];

            var sectionBottomSeperator = view.FindViewById<global::Android.Widget.FrameLayout>(Resource.Id.SectionBottomSeperatorView);
            // The last row sets its separator to Gone, which also removes the separator's space,
            // so no divider trails the final row.
            sectionBottomSeperator.Visibility = viewModel.IsLast ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;
        }
    }
}
