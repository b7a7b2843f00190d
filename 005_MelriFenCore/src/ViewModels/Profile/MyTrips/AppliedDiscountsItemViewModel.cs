/*
 * Turns one user discount record into three display strings for a row in the trips list: a
 * formatted value, a translated label for the kind of discount, and an icon name. Each property
 * works these out again from the stored record every time it is read, with no caching and no
 * change notification.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.UI;

namespace MelriFen.Core.ViewModels.Profile.MyTrips
{
    public class AppliedDiscountsItemViewModel 
    {
        private const string GeneralDiscountIconPath = "ico_discount_general";
        
        private readonly UserDiscountDto _discount;
        /// <summary>
        /// Maps each discount source that has its own icon to that icon's name. A new map is built
        /// for each instance, and any source not listed here uses the general icon.
        /// </summary>
        private readonly Dictionary<DiscountSource, string> _iconNames;
        
        public AppliedDiscountsItemViewModel(UserDiscountDto userDiscountDto)
        {
            _discount = userDiscountDto;
            _iconNames = new Dictionary<DiscountSource, string>
            {
                { DiscountSource.Referral, "ico_discount_refferal"},
                { DiscountSource.Parking, "ico_discount_parking"},
                { DiscountSource.IdleCar, "ico_discount_idlecar"},
                { DiscountSource.FuelLevel, "ico_discount_refuel"}
            };
        }

        public string ValueLabel
        {
            // The helper gets the money value, the free minutes and the free kilometres together,
            // so a single label can show any mix of the three.
            get { return CouponGiftHelper.GetFormattedTotalValue(_discount?.Value, _discount?.FreeMinutes, _discount?.FreeKm); }
        }
        
        public string InfoLabel
        {
            get { return GetInfoLabel(); }
        }
        public string IconPath
        {
            get { return GetIconPath(); }
        }

        private string GetIconPath()
        {
            // For example, a Parking discount gets "ico_discount_parking", while a source outside
            // the map, such as any value not listed above, gets "ico_discount_general".
            if (_iconNames.TryGetValue(_discount.DiscountSource, out var iconPath))
                return iconPath;
            
            return GeneralDiscountIconPath;
        }
        
        private string GetInfoLabel()
        {
            // The voucher flag picks voucher wording or coupon wording. In both branches
            // CouponType 1 means single use, 2 means multi use, and any other number falls back to
            // the generic "Discount" key.
            if (_discount.IsVoucher)
                return _discount.CouponType switch
                    {
                        1 => LanguageExtensions.GetTranslated("DiscountsViewModel.SingleUseVoucher"),
                        2 => LanguageExtensions.GetTranslated("DiscountsViewModel.MultiUseVoucher"),
                        _ => LanguageExtensions.GetTranslated("DiscountsViewModel.Discount"),
                    };
            return _discount.CouponType switch
                {
                    1 => LanguageExtensions.GetTranslated("DiscountsViewModel.SingleUseCoupon"),
                    2 => LanguageExtensions.GetTranslated("DiscountsViewModel.MultiUseCoupon"),
                    _ => LanguageExtensions.GetTranslated("DiscountsViewModel.Discount"),
                };
        }
    }
}
