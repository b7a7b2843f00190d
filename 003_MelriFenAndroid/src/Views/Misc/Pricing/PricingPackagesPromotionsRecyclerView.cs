/*
 * Shows promotion cards in a horizontal list, with its adapter and divider decoration installed in
 * the constructor. The adapter maps each item's view model type to one of two layouts and creates
 * the matching holder. After the base binding sets a holder's DataContext, Bind copies the title,
 * the price and the included duration and distance into the card's text views. Tapping a card
 * awaits the bound view model's ClickCommand with that view model as the argument, and a list
 * holding a single item widens its card to the screen width minus 40 dp.
 */
using Android.Content;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Misc.PricingPackages.PromotionalItems;
using MvvmCross.DroidX.RecyclerView;
using System;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.Misc.Pricing
{
    public class PricingPackagesPromotionsRecyclerView : MvxRecyclerView
    {
        private const float HorizontalPadding = 20;

        public PricingPackagesPromotionsRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The cast throws InvalidCastException unless the context also implements
            // IMvxLayoutInflaterHolder, so this view can only be created from such a context.
            Adapter = new PricingPackagesPromotionsRecyclerAdapter(new MvxAndroidBindingContext(context,
                (IMvxLayoutInflaterHolder)context));

            var dividerItemDecoration = new MelrifenDividerItemDecorator(context, DividerItemDecoration.Horizontal);
            var divider = context.GetDrawable(Resource.Drawable.line_divider);
            dividerItemDecoration.Drawable = divider;

            AddItemDecoration(dividerItemDecoration);
        }

        private sealed class PricingPackagesPromotionsRecyclerAdapter : MvxRecyclerAdapter
        {
            /// <summary>
            /// The values also serve as RecyclerView view type ids: Promotion is 0 and
            /// DriveOverPromotion is 1.
            /// </summary>
            private enum ItemViewType
            {
                Promotion,
                DriveOverPromotion
            }

            public PricingPackagesPromotionsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(
                bindingContext)
            {
            }

            /// <summary>
            /// Any other item gets the base adapter's view type; unless that happens to be 0 or 1,
            /// OnCreateViewHolder throws ArgumentException for it.
            /// </summary>
            public override int GetItemViewType(int position)
            {
                var item = GetItem(position);

                if (item is PricingPackagesPromotionItemViewModel)
                    return (int)ItemViewType.Promotion;

                if (item is PricingPackagesDriveOverPromotionItemViewModel)
                    return (int)ItemViewType.DriveOverPromotion;

                return base.GetItemViewType(position);
            }

            public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent,
                int viewType)
            {
                // Each holder gets its own binding context, built from the parent's context and
                // the adapter's inflater holder.
                MvxAndroidBindingContext bindingContext = new MvxAndroidBindingContext(parent.Context,
                    BindingContext.LayoutInflaterHolder);

                switch (viewType)
                {
                    case (int)ItemViewType.Promotion:
                        {
                            var itemView =
                                InflateViewForHolder(parent, Resource.Layout.pricingpackages_promotion_item, bindingContext);

                            // ItemCount is read when the holder is created: with exactly one item
                            // the card fills the screen width minus 40 dp, so if 40 dp converts to
                            // 110 px on a 1080 px wide screen, the card is 970 px wide.
                            if (ItemCount == 1)
                            {
                                itemView.LayoutParameters.Width = parent.Context.Resources.DisplayMetrics.WidthPixels - DensityHelper.DpToPx(40, parent.Context);
                            }

                            return new PricingPackagesPromotionItemViewHolder(itemView, bindingContext);
                        }

                    case (int)ItemViewType.DriveOverPromotion:
                        {
                            var itemView =
                                InflateViewForHolder(parent, Resource.Layout.pricingpackages_driveover_promotion_item, bindingContext);

                            if (ItemCount == 1)
                            {
                                itemView.LayoutParameters.Width = parent.Context.Resources.DisplayMetrics.WidthPixels - DensityHelper.DpToPx(40, parent.Context);
                            }

                            return new PricingPackagesDriveOverPromotionItemViewHolder(itemView, bindingContext);
                        }
                }

                throw new ArgumentException($"Unrecognized viewType: {viewType}");
            }

            public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder,
                int position)
            {
                // The base call binds the item to the holder's DataContext, which Bind then reads.
                base.OnBindViewHolder(holder, position);

                // Each holder was created for this same view type, so the cast matches; the
                // null-forgiving operator only silences the compiler, and a mismatch would throw
                // NullReferenceException.
                switch (GetItemViewType(position))
                {
                    case (int)ItemViewType.Promotion:
                        ((holder as PricingPackagesPromotionItemViewHolder)!).Bind();
                        break;

                    case (int)ItemViewType.DriveOverPromotion:
                        ((holder as PricingPackagesDriveOverPromotionItemViewHolder)!).Bind();
                        break;
                }
            }
        }

        /// <summary>
        /// Shared by both card kinds: the three text views are looked up once per holder and filled
        /// again on every Bind.
        /// </summary>
        private class BasePricingPackagesPromotionItemViewHolder : MvxRecyclerViewHolder
        {
            private readonly TextView _titleText;
            private readonly TextView _priceText;
            private readonly TextView _detailsText;
            private IPricingPackagesPromotionItemViewModel _viewModel;

            public BasePricingPackagesPromotionItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(
                itemView, context)
            {
                _titleText = itemView.FindViewById<TextView>(Resource.Id.titleText);
                _priceText = itemView.FindViewById<TextView>(Resource.Id.priceText);
                _detailsText = itemView.FindViewById<TextView>(Resource.Id.detailsText);

                // Subscribed once per holder; the handler uses whatever view model the latest Bind
                // stored, so a holder reused for another item acts on that item.
                itemView.Click += async (_, _) => await ItemViewClick();
            }

            public void Bind()
            {
                // If DataContext is not a promotion item view model, the texts keep their previous
                // values.
                _viewModel = DataContext as IPricingPackagesPromotionItemViewModel;

                if (_viewModel == null)
                    return;

                _titleText.Text = _viewModel.PricingPackage.PromotionTitle;
                _priceText.Text = GetFormattedPrice(_viewModel);
                _detailsText.Text = GetFormattedDetails(_viewModel);
            }

            private string GetFormattedPrice(IPricingPackagesPromotionItemViewModel viewModel)
            {
                // A missing price shows a dash before the currency symbol; otherwise the price
                // uses two decimals in the current culture, so 12.5 with symbol € gives "12.50 €",
                // or "12,50 €" where the comma is the decimal separator.
                if (viewModel?.PricingPackage?.PurchasePrice == null)
                    return $"- {viewModel?.CurrencySymbol}";

                return $"{viewModel.PricingPackage.PurchasePrice:F2} {viewModel.CurrencySymbol}";
            }

            private string GetFormattedDetails(IPricingPackagesPromotionItemViewModel viewModel)
            {
                // Joins the readable duration, the translated "and" in lower case and the
                // translated kilometre format; missing minutes or kilometres count as 0, and
                // IncludedMinutes 90 becomes a TimeSpan of 1 hour 30 minutes before formatting.
                var separatorText = "PricingPackageViewModel.And".GetTranslated().ToLower();
                var fromDurationText = TimeSpanExtensions.MakeReadableFormat(
                    new TimeSpan(0, viewModel.PricingPackage.IncludedMinutes ?? 0, 0));
                var formattedDistance =
                    string.Format("PricingPackageViewModel.DistanceFormattingKm".GetTranslated(),
                        viewModel.PricingPackage?.IncludedKm ?? 0);
                return $"{fromDurationText} {separatorText} {formattedDistance}";
            }

            private async Task ItemViewClick()
            {
                // Without a command a tap does nothing; otherwise the view model itself is passed
                // as the command parameter.
                if (_viewModel?.ClickCommand == null)
                    return;

                await _viewModel.ClickCommand.ExecuteAsync(_viewModel);
            }
        }

        /// <summary>
        /// Adds nothing to the base holder; the separate type only gives OnBindViewHolder's cast a
        /// distinct target for drive-over cards.
        /// </summary>
        private sealed class PricingPackagesDriveOverPromotionItemViewHolder : BasePricingPackagesPromotionItemViewHolder
        {
            public PricingPackagesDriveOverPromotionItemViewHolder(View itemView, IMvxAndroidBindingContext context)
                : base(itemView, context)
            {
            }
        }

        private sealed class PricingPackagesPromotionItemViewHolder : BasePricingPackagesPromotionItemViewHolder
        {
            public PricingPackagesPromotionItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(
                itemView, context)
            {
            }
        }
    }
}
