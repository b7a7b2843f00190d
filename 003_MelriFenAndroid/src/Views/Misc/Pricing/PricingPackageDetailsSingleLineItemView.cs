/*
 * Builds one single-line pricing-package detail row from a row view model: a title, a value shown
 * either as plain text or as a clickable label, an optional info button, an optional subtitle and
 * a bottom separator. As in the multiline row, only the constructor that receives a view model
 * inflates anything. Whether each command on the view model is set picks which controls are
 * visible, and clicks on those controls run the matching command.
 */
using Android.Content;
using Android.Util;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages;

namespace MelriFen.Android.Views.Misc.Pricing
{
    public class PricingPackageDetailsSingleLineItemView : ConstraintLayout
    {
        public PricingPackageDetailsSingleLineItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public PricingPackageDetailsSingleLineItemView(Context context, PricingPackageDetailsRowItemViewModel viewModel) : base(context)
        {
            Initialize(context, viewModel);
        }

        public PricingPackageDetailsSingleLineItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public PricingPackageDetailsSingleLineItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        private void Initialize(Context context, PricingPackageDetailsRowItemViewModel viewModel = null)
        {
            // Constructors without a view model stop here, leaving the row without child views.
            if (viewModel == null) return;

            // View inflation
            var view = Inflate(context, Resource.Layout.ListItemPricingPackageDetailSingleLine, this);

            // Setup text
            view.FindViewById<global::Android.Widget.TextView>(Resource.Id.TitleLabel).Text = viewModel.Title;

            var valueTextView = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.ValueTextView);
            valueTextView.Text = viewModel.Values["Value"];
            // When a clickable value command exists, the plain value is Invisible rather than
            // Gone, so it keeps its place in the layout while the clickable label shows the same
            // text.
            valueTextView.Visibility = viewModel.ClickableValueCommand == null ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Invisible;

            var valueInfoView = view.FindViewById<global::Android.Widget.ImageButton>(2131362380);
            // The info button is Gone when there is no row info command, so it then takes no
            // space.
            valueInfoView.Visibility = viewModel.ClickableRowInfoCommand != null ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
            valueInfoView.Click += (s, e) =>
            {
                // The null-conditional call makes a click do nothing if the command is null.
                viewModel.ClickableRowInfoCommand?.Execute();
            };

            var clickableValueView = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.ClickableValueView);
            clickableValueView.Visibility = viewModel.ClickableValueCommand != null ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
            clickableValueView.Click += (s, e) =>
            {
                viewModel.ClickableValueCommand?.Execute();
            };
            // Both value views get the same Values entry under the key Value, so only their
            // visibility tells them apart.
            clickableValueView.Text = viewModel.Values["Value"];

            var subtitleLabel = view.FindViewById<global::Android.Widget.TextView>(2131362126);
            subtitleLabel.Text = viewModel.SubTitle;
            // A null or empty subtitle collapses the label with Gone.
            subtitleLabel.Visibility = string.IsNullOrEmpty(viewModel.SubTitle) ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;

            var sectionBottomSeperator = view.FindViewById<global::Android.Widget.FrameLayout>(Resource.Id.SectionBottomSeperatorView);
            // Unlike the multiline row, the last row's separator is Invisible, which hides the
            // line but keeps its space.
            sectionBottomSeperator.Visibility = viewModel.IsLast ? global::Android.Views.ViewStates.Invisible : global::Android.Views.ViewStates.Visible;
        }
    }
}
