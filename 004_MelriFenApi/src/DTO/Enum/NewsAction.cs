/*
 * Places a news item can lead to, each pinned to an explicit code. The codes skip 1, 5, 8, 9, 14,
 * 19 and 20, so casting one of those numbers gives an undefined value.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum NewsAction
    {
        HelpFAQ = 0,
        HelpOnboardingCars = 2,
        MyTrips = 3,
        PaymentCardsList = 4,
        Wallet = 6,
        DriversLicense = 7,
        DiscountCouponsList = 10,
        DiscountCouponsAddDiscount = 11,
        Referrals = 12,
        Settings = 13,
        SettingsChangePassword = 15,
        SettingsLanguage = 16,
        Radar = 17,
        Url = 18,
        LoyaltyProgramDetails = 21,
        AddDriversLicense = 22,
        ChangeCard = 23,
        ChangeLanguage = 24,
        Discounts = 25,
        DiscountsBusiness = 26,
        DriversLicenses = 27,
        Driving = 28,
        Loyalty = 29,
        /// <summary>
        /// None is 30, not 0, so an unset field defaults to HelpFAQ rather than None.
        /// </summary>
        None = 30,
        PaymentList = 31,
        Referral = 32,
        Route = 33,
        ShowList = 34,
        Statistics = 35,
        Statistics2 = 36,
    }
}
