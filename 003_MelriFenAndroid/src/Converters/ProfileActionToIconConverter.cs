/*
 * Converts a ProfileAction into an icon name string for MvvmCross bindings, and returns null when
 * there is nothing to show.
 */
using System;
using System.Globalization;
using MelriFen.Api.Models;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    /// <summary>
    /// The icon of a profile action: the action's own icon when it has one, else the app's icon
    /// for its type.
    /// </summary>
    public class ProfileActionToIconConverter : MvxValueConverter<ProfileAction, string>
    {
        protected override string Convert(ProfileAction value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null action gives null rather than throwing, so binding to an absent action yields
            // no icon.
            if (value == null)
            {
                return null;
            }

            // IsNullOrEmpty does not trim, so an Icon made only of spaces counts as set and is
            // returned unchanged.
            if (!string.IsNullOrEmpty(value.Icon))
            {
                return value.Icon;
            }

            // Some types share one name: DiscountCoupons and Discounts both give ico_discount. Any
            // type not listed falls through to the discard arm and yields null.
            return value.Type switch
            {
                ProfileActionType.MyTrips => "icon_trips",
                ProfileActionType.Wallet => "icon_wallet",
                ProfileActionType.Payments => "ico_walletpayment",
                ProfileActionType.DiscountCoupons or ProfileActionType.Discounts => "ico_discount",
                ProfileActionType.DriveForFree => "ico_discount_refferal",
                ProfileActionType.Gifts => "icon_gift",
                ProfileActionType.MyProfile => "icon_person",
                ProfileActionType.About => "icon_info",
                ProfileActionType.Help => "ico_help",
                ProfileActionType.Subscriptions or ProfileActionType.SubscriptionPlans => "ico_subscription_plans",
                ProfileActionType.Carpooling => "carpool_fromto",
                _ => null
            };
        }
    }
}
