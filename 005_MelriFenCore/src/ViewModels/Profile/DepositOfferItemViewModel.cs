/*
 * Wraps one deposit offer for a selectable list. It formats the amount and the bonus with the
 * current country's currency symbol, and switches colour and image on IsSelected. The discount
 * counts as visible only above a small tolerance.
 */
using System;
using MelriFen.Api.Dto;
using MelriFen.Core.Services.Internal.Country;

namespace MelriFen.Core.ViewModels.Profile
{
    public class DepositOfferItemViewModel
    {
        private readonly ICountryManager _countryManager;
        private readonly DepositOffer _depositOffer;

        public DepositOfferItemViewModel(ICountryManager countryManager, DepositOffer depositOffer)
        {
            _countryManager = countryManager;
            _depositOffer = depositOffer;
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// These getters are computed on each read from IsSelected, which is a plain auto-property.
        /// </summary>
        public string ItemColor => IsSelected ? "#ef4b19" : "#000000";

        public string ImageSource => IsSelected ? "amount_on" : "amount_off";

        public bool IsTopFrameVisible => IsSelected && IsDiscountAmountVisible;

        public int? Id => _depositOffer?.Id;

        /// <summary>
        /// The amount is followed directly by the symbol; for example, 20 with € gives 20€. A null
        /// offer leaves only the symbol.
        /// </summary>
        public string Amount => $"{_depositOffer?.Amount}{_countryManager.CurrentCountryConfig.CurrencySymbol}";

        /// <summary>
        /// The discount is shown only when it has a value and that value's magnitude exceeds 0.01.
        /// A value of 0.005 is hidden, while 5 or -5 is shown.
        /// </summary>
        public bool IsDiscountAmountVisible => _depositOffer?.DiscountAmount != null && Math.Abs(_depositOffer.DiscountAmount.GetValueOrDefault()) > 0.01;

        public string DiscountAmount => "+" + $"{_depositOffer?.DiscountAmount}{_countryManager.CurrentCountryConfig.CurrencySymbol} bonus";

        public double? AmountValue => _depositOffer?.Amount;

        public double? DiscountAmountValue => _depositOffer?.DiscountAmount;
    }
}
