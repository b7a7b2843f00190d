/*
 * Card brands numbered 0 to 9 in order. AmericanExpress, MasterCard and MelriFenWallet are aliases
 * of Amex, Mastercard and Wallet.
 */
using System;

namespace MelriFen.Api.Enum
{
    public enum CreditCardType
    {
        Visa,
        Mastercard,
        Amex,
        Discover,
        JCB,
        Diners,
        Maestro,
        UnionPay,
        Wallet,
        Deleted,
        AmericanExpress = Amex,
        MasterCard = Mastercard,
        MelriFenWallet = Wallet,
    }
}
