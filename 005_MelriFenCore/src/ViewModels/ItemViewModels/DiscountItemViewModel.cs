/*
 * Adapts a UserDiscountDto to the coupon row contract, computing every label on read from the DTO.
 * The icon comes from a fixed source-to-icon map with a general fallback. The info label depends
 * on the voucher flag and the coupon type. The remaining-time label depends on ValidTo compared
 * with the local clock.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class DiscountItemViewModel : ICouponItemViewModel
{
    private const string BackgroundColorHexCode = "#FAF9FA";
    private const string GeneralDiscountIconPath = "ico_discount_general";

    /// <summary>
    /// Built per instance; it maps only four discount sources.
    /// </summary>
    private readonly Dictionary<DiscountSource, string> _iconNames;

    private readonly UserDiscountDto _discount;

    public DiscountItemViewModel(UserDiscountDto userDiscountDto)
    {
        _discount = userDiscountDto;

        _iconNames = new Dictionary<DiscountSource, string>
        {
            { DiscountSource.Referral, "ico_discount_refferal" },
            { DiscountSource.ParkingZone, "ico_discount_parking" },
            { DiscountSource.IdleCar, "ico_discount_idlecar" },
            { DiscountSource.Refuel, "ico_discount_refuel" }
        };
    }

    /// <summary>
    /// Passes the value, free minutes and free kilometres to the helper, each null when the DTO is
    /// null.
    /// </summary>
    public string ValueLabel => CouponGiftHelper.GetFormattedTotalValue(_discount?.Value, _discount?.FreeMinutes, _discount?.FreeKm);

    public string DurationLeftLabel => GetRemainingTimeLabel();

    public string InfoLabel => GetInfoLabel();

    public string IconPath => GetIconPath();

    public string BackgroundColorHex => BackgroundColorHexCode;

    private string GetIconPath()
    {
        // Any discount source missing from the map uses the general discount icon.
        return _iconNames.TryGetValue(_discount.DiscountSource, out var iconPath) ? iconPath : GeneralDiscountIconPath;
    }

    private string GetInfoLabel()
    {
        // Vouchers and coupons use separate keys for single-use and multi-use; any other coupon
        // type falls back to the generic discount text.
        if (_discount.IsVoucher)
        {
            return _discount.CouponType switch
            {
                MobileCouponTypes.SingleUse => LanguageExtensions.GetTranslated("DiscountsViewModel.SingleUseVoucher"),
                MobileCouponTypes.MultiUse => LanguageExtensions.GetTranslated("DiscountsViewModel.MultiUseVoucher"),
                _ => LanguageExtensions.GetTranslated("DiscountsViewModel.Discount")
            };
        }

        return _discount.CouponType switch
        {
            MobileCouponTypes.SingleUse => LanguageExtensions.GetTranslated("DiscountsViewModel.SingleUseCoupon"),
            MobileCouponTypes.MultiUse => LanguageExtensions.GetTranslated("DiscountsViewModel.MultiUseCoupon"),
            _ => LanguageExtensions.GetTranslated("DiscountsViewModel.Discount")
        };
    }

    private string GetRemainingTimeLabel()
    {
        // Compares against local time, so a ValidTo stored in a different time kind shifts the
        // result.
        var timeSpan = _discount.ValidTo - DateTime.Now;

        // With up to 10 whole days left, the label counts down in the largest nonzero unit; beyond
        // that it shows the expiry date. For example, 2 days 5 hours gives 2 days, 0 days 3 hours
        // gives 3 hours, and 11 days gives the date. A past ValidTo gives negative parts and
        // reaches the minutes branch.
        if (timeSpan.Days <= 10)
        {
            if (timeSpan.Days > 0)
            {
                return string.Format(LanguageExtensions.GetTranslated("LoyaltyGiftItemViewModel.RemainingTimeDay"), timeSpan.Days);
            }
            else if (timeSpan.Hours > 0)
            {
                return string.Format(LanguageExtensions.GetTranslated("LoyaltyGiftItemViewModel.RemainingTimeHour"), timeSpan.Hours);
            }
            else
            {
                return string.Format(LanguageExtensions.GetTranslated("LoyaltyGiftItemViewModel.RemainingTimeMin"), timeSpan.Minutes);
            }
        }
        else
        {
            return string.Format(LanguageExtensions.GetTranslated("LoyaltyGiftItemViewModel.TimeExpiresOn"), _discount.ValidTo.MakeShortFormatWithHour());
        }
    }
}
