/*
 * Notice that a pricing package was purchased, with an optional untyped parameter.
 */
namespace MelriFen.Core.Messages
{
    public class ReservationPricingPackagePurchasedMessage: BaseMessage
    {
        public ReservationPricingPackagePurchasedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }
    }
}
