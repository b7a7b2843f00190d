/*
 * Profile menu actions, numbered 0 to 9 implicitly, then Discounts, Payments and SubscriptionPlans
 * pinned at 10 to 12.
 */
namespace MelriFen.Api.Models
{
    public enum ProfileActionType
    {
        MyTrips,
        Wallet,
        DiscountCoupons,
        DriveForFree,
        Gifts,
        MyProfile,
        About,
        Help,
        Subscriptions,
        Carpooling,
        Discounts = 10,
        Payments = 11,
        SubscriptionPlans = 12,
    }
}
