/*
 * Formats one payment line of a trip's history from a PaymentsDto: a card icon, a display name and
 * an amount with a currency symbol. Wallet payments show a translated wallet label in place of the
 * card name.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.ViewModels.Profile.MyTrips;

public class TripHistoryPaymentsItemViewModel
{
    private readonly CreditCardType _creditCard;
    private readonly string _name;
    private readonly double _amount;
    private readonly string _currencySymbol;

    public TripHistoryPaymentsItemViewModel(PaymentsDto dto, string currencySymbol)
    {
        _creditCard = dto.Type;
        _name = dto.Name;
        _amount = dto.Amount;
        _currencySymbol = currencySymbol;
    }

    public string CreditCardIcon => GetCreditCardIcon();

    public string CardName => IsWallet
                                ? "TripHistoryDetailsViewModel.Wallet".GetTranslated()
                                : _name;

    /// <summary>
    /// Two decimal places in the current culture, then a space and the symbol, so 12.5 with "€"
    /// becomes "12.50 €".
    /// </summary>
    public string Amount => $"{_amount:0.00}" + " " + _currencySymbol;
    public bool IsWallet => _creditCard == CreditCardType.MelriFenWallet;

    private string GetCreditCardIcon()
    {
        // Visa, MasterCard, American Express and the wallet have their own icons, and every other
        // type gets the generic card icon.
        return _creditCard switch
        {
            CreditCardType.Visa => "card_visa",
            CreditCardType.MasterCard => "card_mastercard",
            CreditCardType.AmericanExpress => "card_amex",
            CreditCardType.MelriFenWallet => "ico_walletpayment",
            _ => "card_generic",
        };
    }
}
