/*
 * Builds the rows for a pop-over that lists the discounts applied to an asset, one row per
 * discount type passed in at navigation. Prepare turns each dictionary entry into a row through
 * CreateDiscountItem and drops any type that has no row. It then flags the final row as last and
 * notifies the view once, after the list is complete.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Country;
using System.Collections.Generic;
using System.Linq;

namespace MelriFen.Core.ViewModels.Map.AssetDrawer
{
    public class AssetDiscountsItemViewModel
    {
        public AssetDiscountsItemViewModel(string icon, string title, string description, string totalPrice, bool isLast = false)
        {
            Icon = icon;
            Title = title;
            Description = description;
            TotalPrice = totalPrice;
            IsLast = isLast;
        }

        public string Icon { get; private set; }
        public string Title { get; private set; }
        public string Description { get; private set; }
        public string TotalPrice { get; private set; }
        /// <summary>
        /// This has a public setter because the last row is known only after Prepare has filtered
        /// the entries.
        /// </summary>
        public bool IsLast { get; set; }
    }

    public class AssetDiscountsViewModel : BaseViewModel<AssetDiscountsViewModel.NavParameter>
    {
        private readonly ICountryManager _countryManager;

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModal;

        public AssetDiscountsViewModel(ICountryManager countryManager)
        {
            _countryManager = countryManager;
        }

        public List<AssetDiscountsItemViewModel> AssetDiscounts { get; set; }

        public override void Prepare(NavParameter parameter)
        {
            // Each call to Prepare builds a fresh list that replaces the previous one, and the
            // view is notified only after the list is filled.
            AssetDiscounts = new List<AssetDiscountsItemViewModel>();

            // DiscountTypes must not be null. Rows follow the dictionary's enumeration order.
            foreach(var discountType in parameter.DiscountTypes)
            {
                var item = CreateDiscountItem(discountType.Key, discountType.Value);
                if(item != null)
                {
                    AssetDiscounts.Add(item);
                }
            }

            // The flag is set after filtering, so if the last entry's type is unsupported, the row
            // before it is flagged instead. An empty list leaves nothing to flag.
            var lastItem = AssetDiscounts.LastOrDefault();
            if(lastItem != null)
                lastItem.IsLast = true;

            RaisePropertyChanged(nameof(AssetDiscounts));

            base.Prepare();
        }

        private AssetDiscountsItemViewModel CreateDiscountItem(AssetDiscountType type, decimal discountValue)
        {
            // The amount uses the current culture with exactly two decimals, and the symbol is
            // appended. For example, 3.5 with symbol € gives "3.50€" in a culture that uses a
            // period.
            var currency = _countryManager.CurrentCountryConfig.CurrencySymbol;

            if (type == AssetDiscountType.IdleCar)
            {
                return new AssetDiscountsItemViewModel(
                    icon: "ico_idle_inverted", 
                    title: "AssetDiscountsViewModel.TitleIdle".GetTranslated(), 
                    description: "AssetDiscountsViewModel.DescriptionIdle".GetTranslated(),
					totalPrice: $"{discountValue:F2}{currency}");
            }
            else if (type == AssetDiscountType.Parking)
            {
                return new AssetDiscountsItemViewModel(
                    icon: "ico_idle_inverted", 
                    title: "AssetDiscountsViewModel.TitleParking".GetTranslated(), 
                    description: "AssetDiscountsViewModel.DescriptionParking".GetTranslated(),
                    totalPrice: $"{discountValue:F2}{currency}");
            }
            else if (type == AssetDiscountType.Refueling)
            {
                return new AssetDiscountsItemViewModel(
                    icon: "ico_fueling_violet", 
                    title: "AssetDiscountsViewModel.TitleRefuel".GetTranslated(), 
                    description: "AssetDiscountsViewModel.DescriptionRefuel".GetTranslated(),
                    totalPrice: $"{discountValue:F2}{currency}");
            }
            // Any other discount type gives no row, and Prepare skips the null.
            return null;
        }

        public class NavParameter
        {
            /// <summary>
            /// Each discount type can appear at most once as a key. Its decimal is the amount shown
            /// in that row.
            /// </summary>
            public Dictionary<AssetDiscountType, decimal> DiscountTypes;
        }
    }
}
